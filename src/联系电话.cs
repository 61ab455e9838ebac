/*
 * Shows a small fixed-size window with the number passed in, plus the hyxm, yddh and gddh values
 * loaded for that number through MemberInfo.GetModel. The constructor does all the work, so the
 * labels are filled once and never refreshed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using School.BLL;
namespace School
{
	/// <summary>
	/// 联系电话 的摘要说明。
	/// </summary>
	public class 联系电话 : System.Windows.Forms.Form
	{
        private Label lblhyxm;
        private Label lblhykh;
        private Label label4;
        private Label label3;
		private Label lbldh;
		private Label label14;
		School.BLL.MemberInfo bll_hyxx =new School.BLL.MemberInfo ();
		private System.ComponentModel.IContainer components = null;
		public 联系电话(string hykh)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// InitializeComponent must run first, because it creates the labels that are set
			// below.
			bll_hyxx.GetModel(hykh);
			lblhykh.Text =hykh;
			lblhyxm .Text =bll_hyxx.hyxm ;
			// The "\r\n" puts the two phone values on separate lines of the auto-sized label.
			lbldh.Text =bll_hyxx.yddh +"\r\n" +bll_hyxx.gddh ;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblhyxm = new System.Windows.Forms.Label();
			this.lblhykh = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lbldh = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblhyxm
			// 
			this.lblhyxm.AutoSize = true;
			this.lblhyxm.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblhyxm.Location = new System.Drawing.Point(101, 68);
			this.lblhyxm.Name = "lblhyxm";
			this.lblhyxm.Size = new System.Drawing.Size(0, 12);
			this.lblhyxm.TabIndex = 18;
			// 
			// lblhykh
			// 
			this.lblhykh.AutoSize = true;
			this.lblhykh.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lblhykh.Location = new System.Drawing.Point(97, 35);
			this.lblhykh.Name = "lblhykh";
			this.lblhykh.Size = new System.Drawing.Size(0, 12);
			this.lblhykh.TabIndex = 17;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(30, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "学员姓名：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 15;
			this.label3.Text = "学员编号：";
			// 
			// lbldh
			// 
			this.lbldh.AutoSize = true;
			this.lbldh.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lbldh.Location = new System.Drawing.Point(99, 100);
			this.lbldh.Name = "lbldh";
			this.lbldh.Size = new System.Drawing.Size(0, 12);
			this.lbldh.TabIndex = 23;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(32, 100);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 12);
			this.label14.TabIndex = 22;
			this.label14.Text = "联系电话：";
			// 
			// 联系电话
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 151);
			this.Controls.Add(this.lbldh);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.lblhyxm);
			this.Controls.Add(this.lblhykh);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "联系电话";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "联系电话";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
