/*
 * Dialog that creates or edits one product record held in a ProductItem object. The parameterless
 * constructor opens an empty form, while the constructor taking a code loads that product and
 * copies its fields into the controls. On Load, a non-empty code box is disabled, and that Enabled
 * flag later tells the save handler whether to Add or Update, and tells Load_dw whether to
 * preselect a unit. Units come from a text file beside the executable, one per line, and the type
 * list comes from ProductType. Saving validates the text boxes, copies them back into the
 * ProductItem, writes it and closes the form.
 */
namespace School
{
    using School.BLL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class 商品信息管理 : ImeForm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox txtCpxm_bm;
        private TextBox txtCpxm_ysdj;
        private TextBox txtCpxm_zdzk;
        private ComboBox txtCpxm_lxbm;
        private ComboBox txtCpxm_dw;
        private TextBox txtCpxm_cbdj;
        private TextBox txtCpxm_mc;
        private Button button1;
        private Button button2;
        private Button button3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private TextBox textBox1;
        private CheckBox checkBox3;
        private TextBox textBox2;
        private Label label9;
        private Label label10;
        private TextBox txtCpxm_sl;
        private TextBox txtCpxm_kybm;

        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// checkBox2, textBox1 and label9 are created hidden, and the quantity and both points
        /// boxes start disabled until their check boxes enable them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(商品信息管理));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtCpxm_bm = new TextBox();
            this.txtCpxm_ysdj = new TextBox();
            this.txtCpxm_zdzk = new TextBox();
            this.txtCpxm_lxbm = new ComboBox();
            this.txtCpxm_dw = new ComboBox();
            this.txtCpxm_cbdj = new TextBox();
            this.txtCpxm_mc = new TextBox();
            this.button2 = new Button();
            this.button3 = new Button();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.textBox1 = new TextBox();
            this.checkBox3 = new CheckBox();
            this.textBox2 = new TextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.txtCpxm_sl = new TextBox();
            this.button1 = new Button();
            this.txtCpxm_kybm = new TextBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "商品编号：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "商品类别：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "商品售价：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 112);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "最低折扣：";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(207, 112);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "商品规格：";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(207, 81);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "成本单价：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(207, 50);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "计量单位：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(207, 19);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "商品名称：";
            this.txtCpxm_bm.Location = new Point(83, 15);
            this.txtCpxm_bm.Name = "txtCpxm_bm";
            this.txtCpxm_bm.Size = new Size(118, 21);
            this.txtCpxm_bm.TabIndex = 8;
            this.txtCpxm_ysdj.Location = new Point(83, 78);
            this.txtCpxm_ysdj.Name = "txtCpxm_ysdj";
            this.txtCpxm_ysdj.Size = new Size(118, 21);
            this.txtCpxm_ysdj.TabIndex = 10;
            this.txtCpxm_zdzk.Location = new Point(83, 110);
            this.txtCpxm_zdzk.Name = "txtCpxm_zdzk";
            this.txtCpxm_zdzk.Size = new Size(118, 21);
            this.txtCpxm_zdzk.TabIndex = 11;
            this.txtCpxm_lxbm.Location = new Point(83, 47);
            this.txtCpxm_lxbm.Name = "txtCpxm_lxbm";
            this.txtCpxm_lxbm.Size = new Size(118, 20);
            this.txtCpxm_lxbm.TabIndex = 12;
            this.txtCpxm_dw.Location = new Point(278, 47);
            this.txtCpxm_dw.Name = "txtCpxm_dw";
            this.txtCpxm_dw.Size = new Size(118, 20);
            this.txtCpxm_dw.TabIndex = 16;
            this.txtCpxm_cbdj.Location = new Point(278, 78);
            this.txtCpxm_cbdj.Name = "txtCpxm_cbdj";
            this.txtCpxm_cbdj.Size = new Size(118, 21);
            this.txtCpxm_cbdj.TabIndex = 14;
            this.txtCpxm_mc.Location = new Point(278, 15);
            this.txtCpxm_mc.Name = "txtCpxm_mc";
            this.txtCpxm_mc.Size = new Size(118, 21);
            this.txtCpxm_mc.TabIndex = 13;
            this.button2.Location = new Point(83, 237);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 19;
            this.button2.Text = "保存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(278, 237);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 20;
            this.button3.Text = "关闭";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(14, 147);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(264, 16);
            this.checkBox1.TabIndex = 21;
            this.checkBox1.Text = "该商品参与库存计算并设置销售前初始库存：";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(14, 187);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(132, 16);
            this.checkBox2.TabIndex = 22;
            this.checkBox2.Text = "消费此商品可积分：";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(142, 182);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(59, 21);
            this.textBox1.TabIndex = 23;
            this.textBox1.Text = "0.0";
            this.textBox1.Visible = false;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(14, 190);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(132, 16);
            this.checkBox3.TabIndex = 24;
            this.checkBox3.Text = "送礼时应扣除积分：";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(142, 187);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(59, 21);
            this.textBox2.TabIndex = 25;
            this.textBox2.Text = "0";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(211, 191);
            this.label9.Name = "label9";
            this.label9.Size = new Size(197, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "->勾选后，会员消费增加相应积分。";
            this.label9.Visible = false;
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(211, 185);
            this.label10.Name = "label10";
            this.label10.Size = new Size(197, 24);
            this.label10.TabIndex = 27;
            this.label10.Text = "->勾选后，此商品参与积分送礼物。\r\n  送出该商品，会员扣除相应积分。";
            this.label10.Click += new EventHandler(this.label10_Click);
            this.txtCpxm_sl.Enabled = false;
            this.txtCpxm_sl.Location = new Point(278, 142);
            this.txtCpxm_sl.Name = "txtCpxm_sl";
            this.txtCpxm_sl.Size = new Size(118, 21);
            this.txtCpxm_sl.TabIndex = 28;
            this.txtCpxm_sl.Text = "0";
            this.button1.BackColor = Color.White;
            this.button1.BackgroundImage = (Image) manager.GetObject("button1.BackgroundImage");
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(402, 48);
            this.button1.Name = "button1";
            this.button1.Size = new Size(16, 16);
            this.button1.TabIndex = 18;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.txtCpxm_kybm.Location = new Point(278, 110);
            this.txtCpxm_kybm.Name = "txtCpxm_kybm";
            this.txtCpxm_kybm.Size = new Size(118, 21);
            this.txtCpxm_kybm.TabIndex = 29;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(441, 276);
            base.Controls.Add(this.txtCpxm_kybm);
            base.Controls.Add(this.txtCpxm_sl);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.checkBox3);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.checkBox2);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.txtCpxm_dw);
            base.Controls.Add(this.txtCpxm_cbdj);
            base.Controls.Add(this.txtCpxm_mc);
            base.Controls.Add(this.txtCpxm_lxbm);
            base.Controls.Add(this.txtCpxm_zdzk);
            base.Controls.Add(this.txtCpxm_ysdj);
            base.Controls.Add(this.txtCpxm_bm);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "商品信息管理";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品信息管理";
            base.Load += new EventHandler(this.商品信息管理_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public 商品信息管理()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Field initializers run before this body, so bll_cpxm already exists here. Setting a
        /// check box to true raises its CheckedChanged handler, which enables the matching box but
        /// keeps the text loaded just above; setting false raises nothing, because the boxes start
        /// unchecked.
        /// </summary>
        public 商品信息管理(string Cpxm_bm)
        {
            this.InitializeComponent();
            this.bll_cpxm.GetModel(Cpxm_bm);
            this.txtCpxm_bm.Text = Cpxm_bm;
            this.txtCpxm_kybm.Text = this.bll_cpxm.SpecName;
            this.txtCpxm_mc.Text = this.bll_cpxm.Name;
            this.txtCpxm_dw.Text = this.bll_cpxm.Unit;
            this.txtCpxm_ysdj.Text = Convert.ToString(this.bll_cpxm.ListPrice);
            this.txtCpxm_cbdj.Text = Convert.ToString(this.bll_cpxm.CostPrice);
            this.txtCpxm_zdzk.Text = Convert.ToString(this.bll_cpxm.MinDiscount);
            this.txtCpxm_lxbm.Text = this.bll_cpxm.TypeCode;
            this.textBox1.Text = Convert.ToString(this.bll_cpxm.GiftPoints);
            this.textBox2.Text = Convert.ToString(this.bll_cpxm.DeductedPoints);
            this.txtCpxm_sl.Text = Convert.ToString(this.bll_cpxm.Quantity);
            this.checkBox2.Checked = this.bll_cpxm.GivesPoints;
            this.checkBox3.Checked = this.bll_cpxm.Cpxm_orkc;
            this.checkBox1.Checked = this.bll_cpxm.Cpxm_calc;
        }

        /// <summary>
        /// Opens the unit editor modally and reloads the list afterwards, so units added there show
        /// up in the combo without reopening this form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            new 商品单位().ShowDialog();
            this.Load_dw();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Without the registration flag, saving is refused once the table holds more than
                // 20 products: with 20 rows a 21st can still be saved, while 21 rows block it. The
                // check runs before the Add/Update choice, so edits are blocked as well.
                if (!StaticIni._key && (this.bll_cpxm.GetList("").Tables[0].Rows.Count > 20))
                {
                    MessageBox.Show("超过试用版商品数,请注册", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                else
                {
                    // Messages are collected so the user sees every problem at once; any text in
                    // strErr stops the save.
                    string strErr = "";
                    if (this.txtCpxm_bm.Text == "")
                    {
                        strErr = strErr + "商品编码不能为空！\r\n";
                    }
                    if (this.txtCpxm_mc.Text == "")
                    {
                        strErr = strErr + "商品名称不能为空！\r\n";
                    }
                    if (this.txtCpxm_dw.Text == "")
                    {
                        strErr = strErr + "单位不能为空！\r\n";
                    }
                    // A value passes when either PageValidate check accepts it.
                    if (!PageValidate.IsDecimal(this.txtCpxm_ysdj.Text) && !PageValidate.IsNumber(this.txtCpxm_ysdj.Text))
                    {
                        strErr = strErr + "商品售价不是数字！\r\n";
                    }
                    if (!PageValidate.IsDecimal(this.txtCpxm_cbdj.Text) && !PageValidate.IsNumber(this.txtCpxm_cbdj.Text))
                    {
                        strErr = strErr + "成本单价不是数字！\r\n";
                    }
                    if (!PageValidate.IsDecimal(this.txtCpxm_zdzk.Text) && !PageValidate.IsNumber(this.txtCpxm_zdzk.Text))
                    {
                        strErr = strErr + "最低折扣不是数字！";
                    }
                    if (this.txtCpxm_lxbm.Text == "")
                    {
                        strErr = strErr + "类型不能为空！\r\n";
                    }
                    if (!PageValidate.IsDecimal(this.textBox2.Text) && !PageValidate.IsNumber(this.textBox2.Text))
                    {
                        strErr = strErr + "扣除积分必须是数字！例如 1.0";
                    }
                    if (strErr != "")
                    {
                        MessageBox.Show(this, strErr);
                    }
                    else
                    {
                        // The quantity and gift-points boxes are not validated above, so bad text
                        // there makes decimal.Parse throw, which ends in the catch below.
                        this.bll_cpxm.Code = this.txtCpxm_bm.Text;
                        // Warehouse code, branch code and short code get these fixed values on
                        // every save, replacing anything GetModel loaded.
                        this.bll_cpxm.WarehouseCode = "CK000";
                        this.bll_cpxm.BranchCode = "fd000";
                        this.bll_cpxm.ShortCode = "0.0";
                        this.bll_cpxm.Quantity = decimal.Parse(this.txtCpxm_sl.Text);
                        // The spec box feeds both SpecName and SpecCode.
                        this.bll_cpxm.SpecName = this.txtCpxm_kybm.Text;
                        this.bll_cpxm.Name = this.txtCpxm_mc.Text;
                        this.bll_cpxm.Unit = this.txtCpxm_dw.Text;
                        this.bll_cpxm.ListPrice = decimal.Parse(this.txtCpxm_ysdj.Text);
                        this.bll_cpxm.CostPrice = decimal.Parse(this.txtCpxm_cbdj.Text);
                        this.bll_cpxm.MinDiscount = decimal.Parse(this.txtCpxm_zdzk.Text);
                        this.bll_cpxm.SpecCode = this.txtCpxm_kybm.Text;
                        this.bll_cpxm.TypeCode = this.txtCpxm_lxbm.Text;
                        this.bll_cpxm.Cpxm_calc = this.checkBox1.Checked;
                        this.bll_cpxm.GivesPoints = this.checkBox2.Checked;
                        this.bll_cpxm.GiftPoints = decimal.Parse(this.textBox1.Text);
                        this.bll_cpxm.DeductedPoints = decimal.Parse(this.textBox2.Text);
                        this.bll_cpxm.Cpxm_orkc = this.checkBox3.Checked;
                        // A disabled code box means the form was opened for an existing product,
                        // so Update is used; an enabled one means a new product.
                        if (this.txtCpxm_bm.Enabled)
                        {
                            this.bll_cpxm.Add();
                        }
                        else
                        {
                            this.bll_cpxm.Update();
                        }
                        base.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Parse failures become one generic data-format message; other exceptions, such as
                // database errors, show their own text.
                MessageBox.Show(((exception is FormatException) || (exception is OverflowException)) ? "数据格式错误" : exception.Message);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Unchecking resets the quantity to 0, so a product left out of stock counting is saved
        /// with zero quantity.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                this.txtCpxm_sl.Enabled = true;
                this.txtCpxm_sl.Focus();
                this.txtCpxm_sl.SelectAll();
            }
            else
            {
                this.txtCpxm_sl.Enabled = false;
                this.txtCpxm_sl.Text = "0";
            }
        }

        /// <summary>
        /// Same pattern for the hidden gift-points box, which is reset to 0 when unchecked.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                this.textBox1.Enabled = true;
                this.textBox1.Focus();
                this.textBox1.SelectAll();
            }
            else
            {
                this.textBox1.Enabled = false;
                this.textBox1.Text = "0";
            }
        }

        /// <summary>
        /// Same pattern for the deducted-points box, which is saved as 0 when unchecked.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox3.Checked)
            {
                this.textBox2.Enabled = true;
                this.textBox2.Focus();
                this.textBox2.SelectAll();
            }
            else
            {
                this.textBox2.Enabled = false;
                this.textBox2.Text = "0";
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the unit list from Path, read as UTF-8 with one item per line, blank lines
        /// included; a missing file throws from the StreamReader constructor, and nothing here
        /// catches it.
        /// </summary>
        private void Load_dw()
        {
            using (StreamReader reader = new StreamReader(this.Path, Encoding.UTF8))
            {
                this.txtCpxm_dw.Items.Clear();
                string line = reader.ReadLine();
                while (line != null)
                {
                    this.txtCpxm_dw.Items.Add(line);
                    line = reader.ReadLine();
                }
                // Preselects the first unit only for a new product; when editing, SelectedIndex is
                // left unchanged.
                if ((this.txtCpxm_dw.Items.Count > 0) && this.txtCpxm_bm.Enabled)
                {
                    this.txtCpxm_dw.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Order matters: the code box must be disabled before Load_dw runs, because Load_dw reads
        /// its Enabled state. The type combo is filled through UserHind.ComBoxBD from the Cplx_mc
        /// column of the product-type list.
        /// </summary>
        private void 商品信息管理_Load(object sender, EventArgs e)
        {
            if (this.txtCpxm_bm.Text != string.Empty)
            {
                this.txtCpxm_bm.Enabled = false;
            }
            UserHind.ComBoxBD(this.bll_cplx.GetList("").Tables[0], this.txtCpxm_lxbm, "Cplx_mc");
            this.Load_dw();
        }

        private IContainer components = null;
        private ProductType bll_cplx = new ProductType();
        private Unit bll_dw = new Unit();
        private ProductItem bll_cpxm = new ProductItem();
        /// <summary>
        /// Unit list file in the application's startup folder, read by Load_dw.
        /// </summary>
        private string Path = (Application.StartupPath + @"\dw.ini");
    }
}
