/*
 * Drives the goods form 商品信息管理 through its controls, found by name. Each test starts from
 * TestDb.New, seeds two product types and optionally some items, and opens the form either blank
 * or on an existing code. It then sets field text, presses the save button, and collects the
 * message boxes raised through Ui.Answering. Finally it checks the stored rows through ProductItem
 * and TestDb. The tests cover adding, editing, validation messages, the trial item limit and the
 * unit dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using School.BLL;
using Xunit;

namespace School.Tests
{
    public class GoodsWindowTests
    {
        /// <summary>
        /// Order matters here. The types 饮料 (code 01) and 文具 (code 02), the optional items and
        /// Ui.DwIni all come before the form is built, so its combo boxes are filled from them.
        /// When a code is given, an item with that code is stored first and the form opens on it
        /// for editing. locksoft is applied before Show, in the same order as Main.
        /// </summary>
        private static 商品信息管理 Open(string code = null, int items = 0)
        {
            TestDb.New();
            for (int i = 0; i < items; i++)
            {
                ProductItem item = new ProductItem();
                item.Code = "T" + i;
                item.Add();
            }
            Ui.DwIni();
            foreach (string name in new[] { "饮料", "文具" })
            {
                ProductType type = new ProductType();
                type.Code = name == "饮料" ? "01" : "02";
                type.Name = name;
                type.Add();
            }
            if (code != null)
            {
                ProductItem item = new ProductItem();
                item.Code = code; item.Name = "铅笔"; item.Unit = "盒"; item.ListPrice = 3.5m; item.CostPrice = 2m;
                item.MinDiscount = 0.9m; item.TypeCode = "文具"; item.SpecName = "HB"; item.Quantity = 7m;
                item.DeductedPoints = 5m; item.Cpxm_calc = true; item.Cpxm_orkc = true;
                item.Add();
            }
            商品信息管理 form = code == null ? new 商品信息管理() : new 商品信息管理(code);
            softkey.locksoft(form);
            form.Show();
            return form;
        }

        private static void Type(Form form, string name, string text)
        {
            // Sets Text directly, so no keystroke events are raised for the control.
            Ui.Find<Control>(form, name).Text = text;
        }

        private static void Save(Form form)
        {
            // "button2" is the form's save button.
            Ui.Find<Button>(form, "button2").PerformClick();
        }

        [Fact]
        public void NewItemIsWrittenWithTheTypedValues()
        {
            商品信息管理 form = Open();
            ComboBox types = Ui.Find<ComboBox>(form, "txtCpxm_lxbm");
            ComboBox units = Ui.Find<ComboBox>(form, "txtCpxm_dw");
            Assert.Equal(new[] { "饮料", "文具" }, types.Items.Cast<string>());
            // The unit list must match dw.ini line for line.
            Assert.Equal(File.ReadAllLines(Ui.DwIni()), units.Items.Cast<string>());
            Type(form, "txtCpxm_bm", "SP01");
            Type(form, "txtCpxm_mc", "可乐");
            // Index 3 picks the fourth unit in dw.ini. The expected Unit below reads that same
            // item back, so the test does not depend on what the file holds.
            units.SelectedIndex = 3;
            types.SelectedIndex = 0;
            Type(form, "txtCpxm_ysdj", "3.5");
            Type(form, "txtCpxm_cbdj", "2");
            Type(form, "txtCpxm_zdzk", "0.9");
            Type(form, "txtCpxm_kybm", "330ml");
            Ui.Find<CheckBox>(form, "checkBox1").Checked = true;
            Type(form, "txtCpxm_sl", "24");
            Ui.Find<CheckBox>(form, "checkBox3").Checked = true;
            Type(form, "textBox2", "1.5");
            // An empty list of messages means the save passed validation. The form disposing
            // itself shows that a successful add closes the window.
            Assert.Empty(Ui.Answering(() => Save(form)));
            Assert.True(form.IsDisposed);

            Assert.Equal(1, TestDb.Rows("select * from Cpxm").Rows.Count);
            ProductItem item = new ProductItem();
            item.GetModel("SP01");
            // The last five expected values are what the form stores for fields the test never
            // sets. The typed text "3.5" comes back as 3.5m, and "24" comes back as 24m.
            Assert.Equal(new object[] { "可乐", (string)units.Items[3], "饮料", 3.5m, 2m, 0.9m, "330ml", true, 24m, true, 1.5m, "CK000", "fd000", "0.0", false, 0m },
                new object[] { item.Name, item.Unit, item.TypeCode, item.ListPrice, item.CostPrice, item.MinDiscount, item.SpecName, item.Cpxm_calc, item.Quantity, item.Cpxm_orkc, item.DeductedPoints, item.WarehouseCode, item.BranchCode, item.ShortCode, item.GivesPoints, item.GiftPoints });
        }

        [Fact]
        public void EditShowsTheItemAndUpdatesIt()
        {
            商品信息管理 form = Open("SP02");
            // In edit mode the code box is disabled, so the key cannot change. Decimals are shown
            // without trailing zeros: 3.5m shows as "3.5" and 2m shows as "2".
            Assert.False(Ui.Find<TextBox>(form, "txtCpxm_bm").Enabled);
            Assert.Equal(new[] { "SP02", "铅笔", "盒", "文具", "3.5", "2", "0.9", "HB", "7", "5" },
                new[] { "txtCpxm_bm", "txtCpxm_mc", "txtCpxm_dw", "txtCpxm_lxbm", "txtCpxm_ysdj", "txtCpxm_cbdj", "txtCpxm_zdzk", "txtCpxm_kybm", "txtCpxm_sl", "textBox2" }
                    .Select(n => Ui.Find<Control>(form, n).Text));
            Assert.True(Ui.Find<CheckBox>(form, "checkBox1").Checked);
            Assert.True(Ui.Find<CheckBox>(form, "checkBox3").Checked);
            Type(form, "txtCpxm_ysdj", "4.0");
            Type(form, "txtCpxm_sl", "9");
            Assert.Empty(Ui.Answering(() => Save(form)));

            // Still one row after saving, so an edit updates the existing item instead of adding a
            // second one.
            Assert.Equal(1, TestDb.Rows("select * from Cpxm").Rows.Count);
            ProductItem item = new ProductItem();
            item.GetModel("SP02");
            Assert.Equal(new object[] { 4m, 9m, "盒", "铅笔" }, new object[] { item.ListPrice, item.Quantity, item.Unit, item.Name });
        }

        [Fact]
        public void WrongInputNamesEveryProblemAndWritesNothing()
        {
            商品信息管理 form = Open();
            Ui.Find<ComboBox>(form, "txtCpxm_dw").Text = "";
            Type(form, "txtCpxm_ysdj", "1.2.3");
            Type(form, "txtCpxm_cbdj", "");
            Type(form, "txtCpxm_zdzk", "八折");
            Type(form, "textBox2", "1.");
            // Every problem is reported in a single message box, which must contain all eight
            // phrases. The form stays open and nothing is written.
            string message = Ui.Answering(() => Save(form)).Single();
            foreach (string problem in new[] { "商品编码不能为空", "商品名称不能为空", "单位不能为空", "商品售价不是数字", "成本单价不是数字", "最低折扣不是数字", "类型不能为空", "扣除积分必须是数字" })
            {
                Assert.Contains(problem, message);
            }
            Assert.False(form.IsDisposed);

            Type(form, "txtCpxm_bm", "SP03");
            Type(form, "txtCpxm_mc", "橡皮");
            Ui.Find<ComboBox>(form, "txtCpxm_dw").Text = "块";
            Ui.Find<ComboBox>(form, "txtCpxm_lxbm").Text = "文具";
            Type(form, "txtCpxm_ysdj", "1.0");
            Type(form, "txtCpxm_cbdj", "1");
            Type(form, "txtCpxm_zdzk", "1");
            Type(form, "textBox2", "0");
            // With every other field now valid, a negative discount gives only the discount
            // message.
            Assert.Equal("最低折扣不是数字！", Ui.Answering(() => { Type(form, "txtCpxm_zdzk", "-1"); Save(form); }).Single());
            Type(form, "txtCpxm_zdzk", "1");
            Ui.Find<CheckBox>(form, "checkBox1").Checked = true;
            Type(form, "txtCpxm_sl", "很多");
            // Once checkBox1 is checked, a non-numeric quantity gives the general message "数据格式错误"
            // instead of naming a field, and the table stays empty.
            Assert.Equal("数据格式错误", Ui.Answering(() => Save(form)).Single());
            Assert.Equal(0, TestDb.Rows("select * from Cpxm").Rows.Count);
            form.Close();
        }

        [Fact]
        public void TrialRefusesTheTwentySecondItem()
        {
            // With StaticIni._key set and 21 items seeded, saving one more is refused with the
            // trial message, and the count stays at 21.
            StaticIni._key = true;
            商品信息管理 form = Open(null, 21);
            Type(form, "txtCpxm_bm", "T99");
            Assert.Equal("超过试用版商品数,请注册", Ui.Answering(() => Save(form)).Single());
            Assert.Equal(21, TestDb.Rows("select * from Cpxm").Rows.Count);
            form.Close();
        }

        [Fact]
        public void UnitsAddedAndDeletedInTheDialogReachTheFileAndTheList()
        {
            商品信息管理 form = Open();
            string dwIni = Application.StartupPath + "/dw.ini";
            ComboBox units = Ui.Find<ComboBox>(form, "txtCpxm_dw");
            Button small = Ui.Find<Button>(form, "button1");
            // The goods form's button1 opens the 商品单位 dialog. The second delegate receives that
            // dialog and works its controls before the dialog closes.
            Ui.Answering(() => small.PerformClick(), dialog =>
            {
                Assert.Equal("商品单位", dialog.Text);
                Ui.Find<TextBox>(dialog, "textBox1").Text = "箱";
                Ui.Find<Button>(dialog, "button1").PerformClick();
                dialog.Close();
            });
            // A new unit is appended as the last line of dw.ini. The form's unit list already
            // contains it once the dialog closes.
            Assert.Equal("箱", File.ReadAllLines(dwIni).Last());
            Assert.Contains("箱", units.Items.Cast<string>());

            Ui.Answering(() => small.PerformClick(), dialog =>
            {
                ListBox list = Ui.Find<ListBox>(dialog, "listBox1");
                list.SelectedItem = "箱";
                Ui.Find<Button>(dialog, "button2").PerformClick();
                Ui.Find<Button>(dialog, "button3").PerformClick();
            });
            Assert.DoesNotContain("箱", File.ReadAllLines(dwIni));
            Assert.DoesNotContain("箱", units.Items.Cast<string>());
            // After the delete, the combo box again equals the file line for line, so the form
            // reloads its units from dw.ini instead of only adding new entries.
            Assert.Equal(File.ReadAllLines(dwIni), units.Items.Cast<string>());
            form.Close();
        }
    }
}
