/*
 * A dialog that edits the units kept in dw.ini beside the executable, one unit per line. The
 * constructor loads the file into the list box when the file exists. Each add or delete then
 * rewrites the whole file from the list box, so after every change the file matches the list. When
 * the file is missing and nothing is changed, no file is created.
 */
namespace School
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// 商品单位：维护 dw.ini 中的计量单位，每行一个
    /// </summary>
    public class 商品单位 : Form
    {
        private ListBox listBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private string Path = (Application.StartupPath + @"\dw.ini");

        public 商品单位()
        {
            this.InitializeComponent();
            if (File.Exists(this.Path))
            {
                this.listBox1.Items.AddRange(File.ReadAllLines(this.Path, Encoding.UTF8));
            }
        }

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            base.SuspendLayout();
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(120, 160);
            this.listBox1.TabIndex = 0;
            this.textBox1.Location = new Point(146, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 21);
            this.textBox1.TabIndex = 1;
            this.button1.Location = new Point(146, 45);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "添加";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(146, 80);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "删除";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(146, 149);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "关闭";
            this.button3.Click += new EventHandler(this.button3_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(260, 186);
            base.Controls.Add(this.listBox1);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button3);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "商品单位";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品单位";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is ignored. Duplicates are not checked, so the same
            // unit can be added twice.
            if (this.textBox1.Text.Trim() != "")
            {
                this.listBox1.Items.Add(this.textBox1.Text.Trim());
                this.textBox1.Text = "";
                this.Save_dw();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // With nothing selected the index is -1, and the click does nothing.
            if (this.listBox1.SelectedIndex >= 0)
            {
                this.listBox1.Items.RemoveAt(this.listBox1.SelectedIndex);
                this.Save_dw();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Save_dw()
        {
            string[] lines = new string[this.listBox1.Items.Count];
            this.listBox1.Items.CopyTo(lines, 0);
            // Writes UTF-8 without a byte-order mark, which the constructor reads back with
            // Encoding.UTF8.
            File.WriteAllLines(this.Path, lines, new UTF8Encoding(false));
        }
    }
}
