/*
 * Exercises the business-layer record classes against a fresh database per test. Rows are written
 * through each class's Add and read back through GetModel, key constructors, or GetList with a raw
 * filter, where an empty filter lists everything. The Goods and Stock helpers write and read goods
 * quantities so several tests can watch stock move. Column flattens the first returned table into
 * strings in row order. Each test starts with TestDb.New so no rows carry over, and the last test
 * repoints StaticIni.ConnString so that Region works on a different database from the one
 * DbHelperSQL queries.
 */
using System;
using System.Data;
using System.Linq;
using School.BLL;
using Xunit;

namespace School.Tests
{
    public class SalesAndSettingsTests
    {
        /// <summary>
        /// A fixed moment whose time of day is not midnight, so SettleTime and SettleDate (its Date
        /// part) read back as distinct values.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 6, 7, 8, 9);

        /// <summary>
        /// Yields the named column of each row of the first table as text; assertions compare these
        /// arrays in row order, so they also check the order GetList returns rows in.
        /// </summary>
        private static string[] Column(DataSet ds, string column)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>
        /// Names each goods row by prefixing its code with 商品, which the Cpxm_mc filter in the
        /// first test relies on.
        /// </summary>
        private static void Goods(string code, decimal quantity)
        {
            ProductItem item = new ProductItem();
            item.Code = code; item.Name = "商品" + code; item.Quantity = quantity;
            item.Add();
        }

        /// <summary>
        /// Loads the goods row by code into a fresh object and returns its Quantity, so stock is
        /// read from the database rather than from a cached object.
        /// </summary>
        private static decimal Stock(string code)
        {
            ProductItem item = new ProductItem();
            item.GetModel(code);
            return item.Quantity;
        }

        [Fact]
        public void GoodsStockGrowsForOneItemListsAndDeletes()
        {
            TestDb.New();
            Goods("G1", 5m);
            Goods("G2", 5m);
            ProductItem item = new ProductItem();
            item.Code = "G1"; item.Quantity = 2.5m;
            // UpdateSl adds Quantity to the stored stock instead of replacing it: G1 goes 5 + 2.5
            // = 7.5 while G2 stays at 5.
            item.UpdateSl();
            Assert.Equal(new[] { 7.5m, 5m }, new[] { Stock("G1"), Stock("G2") });
            // The filter is a condition on stored columns, so matching on the generated name picks
            // out G2 alone.
            Assert.Equal(new[] { "G2" }, Column(item.GetList("Cpxm_mc='商品G2'"), "Cpxm_bm"));
            item.Delete("G1");
            Assert.Equal(new[] { "G2" }, Column(item.GetList(""), "Cpxm_bm"));
        }

        [Fact]
        public void GoodsTypesAreAddedReadRenamedListedAndDeletedByName()
        {
            TestDb.New();
            ProductType t = new ProductType();
            t.Code = "01"; t.Name = "饮料"; t.TypeCode = "A"; t.Add();
            ProductType other = new ProductType(); other.Code = "02"; other.Name = "文具"; other.TypeCode = "B"; other.Add();
            ProductType back = new ProductType();
            back.GetModel("01");
            Assert.Equal(new[] { "01", "饮料", "A" }, new[] { back.Code, back.Name, back.TypeCode });
            // Only the row t was added as is renamed; row 02 keeps its name.
            t.Name = "酒水"; t.Update();
            Assert.Equal(new[] { "酒水", "文具" }, Column(t.GetList(""), "Cplx_mc"));
            Assert.Equal(new[] { "02" }, Column(t.GetList("Cplx_lxbm='B'"), "Cplx_bm"));
            // Delete takes a name, and the padded name still removes the renamed row, leaving only
            // 文具.
            t.Delete(" 酒水 ");
            Assert.Equal(new[] { "文具" }, Column(t.GetList(""), "Cplx_mc"));
        }

        [Fact]
        public void SalesLinesAreKeptChangedAndListed()
        {
            TestDb.New();
            ConsumptionDetail line = null;
            // Both lines carry identical values apart from SerialNo, so later asserts can show
            // which row an update touched; afterwards line still holds the object used for X2.
            foreach (string no in new[] { "X1", "X2" })
            {
                line = new ConsumptionDetail();
                line.SerialNo = no; line.PayableAmount = 30m; line.ProductCode = "G1"; line.CardNo = "A1"; line.MemberName = "甲";
                line.SettleTime = Day; line.SettleDate = Day.Date; line.OperatorName = "王"; line.WaiterName = "李"; line.BranchCode = "fd000";
                line.Remark = "r"; line.BillNo = "Z1"; line.PointsQty = 3; line.DeductedPoints = 1.5m; line.CustomerCode = "C1";
                line.ItemCode = "G1"; line.ItemName = "可乐"; line.Unit = "瓶"; line.UnitPrice = 3m; line.ConsumeQty = 10m; line.DiscountRate = 1m;
                line.Add();
            }
            // Reads X2 back and checks the round trip: amounts as decimal, SettleTime with its
            // time, SettleDate as the bare date, points as a whole number.
            DataRow row = line.GetList("Xfmx_lsh='X2'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 30m, "甲", Day, Day.Date, 3L, "瓶", "Z1" },
                new object[] { Convert.ToDecimal(row["Xfmx_ysje"]), row["Xfmx_hyxm"], row["Xfmx_jzsj"], row["Xfmx_jzrq"], Convert.ToInt64(row["xfmx_jfsl"]), row["Xfmx_jldw"], row["Xfmx_zdh"] });

            // The object last used for X2 is repointed at X1 by SerialNo; UpdateXG then rewrites
            // amount, unit price and quantity of that row only, here kept consistent as 2.5 × 5 =
            // 12.5.
            line.SerialNo = "X1"; line.PayableAmount = 12.5m; line.UnitPrice = 2.5m; line.ConsumeQty = 5m;
            line.UpdateXG();
            row = line.GetList("Xfmx_lsh='X1'").Tables[0].Rows[0];
            Assert.Equal(new[] { 12.5m, 2.5m, 5m }, new[] { "Xfmx_ysje", "Xfmx_xmdj", "Xfmx_xfsl" }.Select(c => Convert.ToDecimal(row[c])));
            line.Remark = "退货"; line.BillNo = "Z9";
            // UpdateMx changes remark and bill number of X1 alone; X2 keeps r and Z1, and X1 is
            // listed first.
            line.UpdateMx();
            Assert.Equal(new[] { "退货", "r" }, Column(line.GetList(""), "xfmx_bz"));
            Assert.Equal(new[] { "Z9", "Z1" }, Column(line.GetList(""), "Xfmx_zdh"));
            // Update rewrites the item name of X1; X2 keeps 可乐.
            line.ItemName = "雪碧"; line.Update();
            Assert.Equal(new[] { "雪碧", "可乐" }, Column(line.GetList(""), "Xfmx_xmmc"));
            // Delete takes a serial number.
            line.Delete("X1");
            Assert.Equal(new[] { "X2" }, Column(line.GetList(""), "Xfmx_lsh"));

            Goods("G7", 1m);
            // GetList_Cpxm lists goods rows, so G7 comes back even though no sales line names it.
            Assert.Equal(new[] { "G7" }, Column(line.GetList_Cpxm(""), "Cpxm_bm"));
            DbHelperSQL.ExecuteSql("insert into yglb(lb_mc, fw) values ('服务员', 1), ('会计', 0)");
            DbHelperSQL.ExecuteSql("insert into yg(yg_bh, yg_xm, yg_gzgw) values ('Y1', '李', '服务员'), ('Y2', '赵', '会计'), ('Y3', '钱', '服务员')");
            // Only staff whose yg_gzgw matches a yglb row with fw 1 are listed, so Y2, in the
            // category with fw 0, is left out; a filter on yg_bh narrows the list further.
            Assert.Equal(new[] { "李", "钱" }, Column(line.GetList_ygxx(""), "yg_xm"));
            Assert.Equal(new[] { "钱" }, Column(line.GetList_ygxx("yg_bh='Y3'"), "yg_xm"));
        }

        [Fact]
        public void SettlementsAreSummedTakeStockAndDelete()
        {
            TestDb.New();
            Syjz s = null;
            // Both settlements carry identical amounts, so each summed column is twice one row's
            // value.
            foreach (string bill in new[] { "Z1", "Z2" })
            {
                s = new Syjz();
                s.Syjz_lsh = "L" + bill; s.Syjz_zdh = bill; s.Syjz_jzsj = Day; s.Syjz_jzrq = Day.Date; s.Syjz_hybh = "A1";
                s.Syjz_czk = 10m; s.Syjz_xjje = 20m; s.Syjz_ssje = 30m; s.Syjz_yhk = 4m; s.Syjz_xfje = 34m;
                s.Add();
            }
            Assert.Equal(new[] { "LZ2" }, Column(s.GetList("Syjz_zdh='Z2'"), "Syjz_lsh"));
            // GetSum with an empty filter totals each column over both rows: 10+10=20, 20+20=40,
            // 30+30=60, 4+4=8.
            DataRow sum = s.GetSum("").Tables[0].Rows[0];
            Assert.Equal(new[] { 20m, 40m, 60m, 8m }, new[] { "Syjz_czk", "Syjz_xjje", "Syjz_ssje", "Syjz_yhk" }.Select(c => Convert.ToDecimal(sum[c])));

            Goods("G1", 10m);
            Goods("G2", 10m);
            s.Cpxm_bm = "G1"; s.CPxm_sl = 3m;
            // UpdateCpsl subtracts CPxm_sl from the stock of Cpxm_bm, the opposite direction to
            // ProductItem.UpdateSl: G1 goes 10 − 3 = 7 and G2 keeps 10.
            s.UpdateCpsl();
            Assert.Equal(new[] { 7m, 10m }, new[] { Stock("G1"), Stock("G2") });
            // Delete takes a bill number, not a serial number; removing Z1 leaves the row of LZ2.
            s.Delete("Z1");
            Assert.Equal(new[] { "Z2" }, Column(s.GetList(""), "Syjz_zdh"));
        }

        [Fact]
        public void GiftExchangesAreAddedListedAndDeleted()
        {
            TestDb.New();
            jthw g = null;
            foreach (string bill in new[] { "Z1", "Z2" })
            {
                g = new jthw();
                g.zdh = bill; g.jxckind = "兑换"; g.dw = "个"; g.created = Day; g.code = "G1"; g.name = "笔"; g.price = 2m;
                g.sale = 1.5m; g.weight = 3; g.kindcode = "02"; g.kindname = "文具"; g.users = "王";
                g.Add();
            }
            // Reads Z2 back: created keeps its time, sale stays decimal and weight comes back as a
            // whole number.
            DataRow row = g.GetList("zdh='Z2'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { Day, 1.5m, 3L, "文具" }, new object[] { row["created"], Convert.ToDecimal(row["sale"]), Convert.ToInt64(row["weight"]), row["kindname"] });
            // Delete takes zdh.
            g.Delete("Z1");
            Assert.Equal(new[] { "Z2" }, Column(g.GetList(""), "zdh"));
        }

        [Fact]
        public void StaffAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            Employee e = new Employee();
            e.EmployeeNo = "E1"; e.Remark = "r"; e.BirthDate = Day; e.Phone = "138"; e.Address = "北京"; e.Salary = 3000.5m;
            e.JobTitle = "教师"; e.Name = "王"; e.SocialInsurance = "有"; e.Gender = "女"; e.Position = "组长";
            e.Add();
            Employee other = new Employee(); other.EmployeeNo = "E2"; other.Name = "李"; other.Add();
            Employee model = new Employee();
            model.GetModel("E1");
            // SameProperties compares every public property, so both the constructor taking an
            // employee number and GetModel must fill every field Add wrote.
            TestDb.SameProperties(e, new Employee("E1"), model);
            e.Salary = 3500m; e.Update();
            // Update touches only E1; E2 was added without a salary and reads back 0, not null.
            Assert.Equal(new[] { 3500m, 0m }, new[] { new Employee("E1").Salary, new Employee("E2").Salary });
            Assert.Equal(new[] { "E2" }, Column(e.GetList("ygxx_mc='李'"), "ygxx_bh"));
            e.Delete("E1");
            Assert.Equal(new[] { "E2" }, Column(e.GetList(""), "ygxx_bh"));
        }

        [Fact]
        public void OperatorsAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            Operator o = new Operator();
            o.id = "O1"; o.Name = "王"; o.Position = "店长"; o.Password = "123";
            o.Add();
            Operator other = new Operator(); other.id = "O2"; other.Name = "李"; other.Add();
            // The constructor taking an id loads that row.
            Operator back = new Operator("O1");
            Assert.Equal(new[] { "O1", "王", "店长", "123" }, new[] { back.id, back.Name, back.Position, back.Password });
            o.Password = "456"; o.Update();
            // O2 was added without a password and reads back an empty string.
            Assert.Equal(new[] { "456", "" }, new[] { new Operator("O1").Password, new Operator("O2").Password });
            Assert.Equal(new[] { "O2" }, Column(o.GetList("mc='李'"), "id"));
            o.Delete("O1");
            Assert.Equal(new[] { "O2" }, Column(o.GetList(""), "id"));
        }

        [Fact]
        public void UsersAreAddedReadUpdatedAndTheirPasswordChanged()
        {
            TestDb.New();
            Users u = new Users();
            u.user_bh = "U1"; u.user_mc = "王"; u.user_pass = "p1"; u.user_srzw = "店长"; u.user_djsj = Day; u.user_dqqx = "全部";
            u.Add();
            Users other = new Users(); other.user_bh = "U2"; other.user_mc = "李"; other.user_pass = "p2"; other.Add();
            Users model = new Users();
            model.GetModel("U1");
            TestDb.SameProperties(u, new Users("U1"), model);
            u.user_srzw = "经理"; u.Update();
            // UpdatePwd runs on a fresh object holding only user_bh and user_pass, yet U1 keeps
            // its user_srzw and user_mc, so only the password is written; U2 keeps p2.
            Users pwd = new Users(); pwd.user_bh = "U1"; pwd.user_pass = "new"; pwd.UpdatePwd();
            Users back = new Users("U1");
            Assert.Equal(new[] { "new", "经理", "王", "p2" }, new[] { back.user_pass, back.user_srzw, back.user_mc, new Users("U2").user_pass });
            Assert.Equal(new[] { "U2" }, Column(u.GetList("user_mc='李'"), "user_bh"));
            u.Delete("U1");
            Assert.Equal(new[] { "U2" }, Column(u.GetList(""), "user_bh"));
        }

        [Fact]
        public void PermissionsRowIsAddedReadUpdatedAndDeleted()
        {
            TestDb.New();
            qx q = new qx();
            q.czyid = "O1"; q.hygl = "1"; q.hyxf = "0"; q.id = 1; q.tjbb = "1"; q.xtsz = "0";
            q.Add();
            qx other = new qx(); other.czyid = "O2"; other.hygl = "0"; other.id = 2; other.xtsz = "0"; other.Add();
            qx back = new qx();
            // GetModel takes no key; it reads the row whose czyid was set on the object
            // beforehand, and the same object can then be repointed at O2.
            back.czyid = "O1"; back.GetModel();
            Assert.Equal(new object[] { "O1", "1", "0", 1, "1", "0" }, new object[] { back.czyid, back.hygl, back.hyxf, back.id, back.tjbb, back.xtsz });
            back.czyid = "O2"; back.GetModel();
            Assert.Equal(new object[] { "O2", "0", 2 }, new object[] { back.czyid, back.hygl, back.id });
            // Update writes through q's czyid, so only O1 gets xtsz 1.
            q.xtsz = "1"; q.Update();
            Assert.Equal(new[] { "1", "0" }, Column(q.GetList(""), "xtsz"));
            // A filter that matches nothing yields an empty table, not an error.
            Assert.Empty(q.GetList("czyid='O9'").Tables[0].Rows);
            // Delete takes no key and removes the O1 row that q holds.
            q.Delete();
            Assert.Equal(new[] { "O2" }, Column(q.GetList(""), "czyid"));
        }

        [Fact]
        public void SystemSettingsAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            Settings s = new Settings();
            s.SettingCode = "S1"; s.AllowOverdraft = true; s.AlertEnabled = true; s.AlertIncomeLimit = 1m; s.AlertBalanceLimit = 2m;
            s.AlertStockLimit = 3m; s.ReceiptPrintEnabled = true; s.ReportPrintEnabled = true; s.PrinterName = "P"; s.PrinterPort = "COM1";
            s.xtsz_dysize = "58"; s.FooterEnabled = true; s.HeaderLineA = "a"; s.HeaderLineB = "b"; s.FooterLineA = "c"; s.FooterLineB = "d";
            s.AmountLimit = 4m; s.SummaryEnabled = true; s.SummaryLimit = 5m; s.LockAnnouncement = true; s.QuantityEnabled = true;
            s.LockFeeEnabled = true; s.CashDrawerEnabled = true;
            s.Add();
            Settings other = new Settings(); other.SettingCode = "S2"; other.Add();
            Settings model = new Settings();
            model.GetModel("S1");
            Settings first = new Settings();
            // xtszList fills the object with no key; with S1 and S2 present it must yield S1's
            // values for the comparison below to hold.
            first.xtszList();
            // All four objects must agree on every property, which covers the key constructor,
            // GetModel and xtszList.
            TestDb.SameProperties(s, new Settings("S1"), model, first);
            s.CashDrawerEnabled = false; s.SummaryLimit = 9m; s.Update();
            // S2's SummaryLimit was never set and reads back 0.
            Assert.Equal(new object[] { false, 9m, 0m }, new object[] { new Settings("S1").CashDrawerEnabled, new Settings("S1").SummaryLimit, new Settings("S2").SummaryLimit });
            // S2's xtsz_dysize was never set and is stored as null, so the is null filter finds
            // only S2.
            Assert.Equal(new[] { "S2" }, Column(s.GetList("xtsz_dysize is null"), "xtsz_szbh"));
            s.Delete("S1");
            Assert.Equal(new[] { "S2" }, Column(s.GetList(""), "xtsz_szbh"));
        }

        [Fact]
        public void ListDisplaySettingsLandEachInItsOwnColumn()
        {
            TestDb.New();
            ListDisplaySettings l = new ListDisplaySettings();
            l.ShowHeader = true; l.ShowDefault = false; l.SortRank = 7; l.Weight = 11; l.IsSelected = false; l.AllowNotify = true;
            l.Add();
            DataRow row = l.GetList("").Tables[0].Rows.Cast<DataRow>().Single();
            // Each property is read from its own column, ShowHeader through AllowNotify mapping to
            // mhcx, mrtx, srtx, ws, xybh and yyts in order, so two properties sharing a column or
            // swapped would fail here.
            Assert.Equal("True False 7 11 False True", string.Join(" ", new[] { "mhcx", "mrtx", "srtx", "ws", "xybh", "yyts" }.Select(c => row[c].ToString())));
            ListDisplaySettings back = new ListDisplaySettings();
            // GetModel takes no key and reads the single row.
            back.GetModel();
            Assert.Equal(new object[] { true, false, 7, 11, false, true }, new object[] { back.ShowHeader, back.ShowDefault, back.SortRank, back.Weight, back.IsSelected, back.AllowNotify });
            l.ShowDefault = true; l.Weight = 12; l.AllowNotify = false; l.Update();
            back.GetModel();
            Assert.Equal(new object[] { true, true, 7, 12, false, false }, new object[] { back.ShowHeader, back.ShowDefault, back.SortRank, back.Weight, back.IsSelected, back.AllowNotify });
            // No row still has ws 11 after Update, so the row was changed in place rather than a
            // new one added.
            Assert.Empty(l.GetList("ws=11").Tables[0].Rows);
            // Delete with no key empties the table.
            l.Delete();
            Assert.Empty(l.GetList("").Tables[0].Rows);
        }

        [Fact]
        public void MenusAreReadAndFiltered()
        {
            TestDb.New();
            DbHelperSQL.ExecuteSql("insert into Menu(MenuName, Parent) values ('会员管理', '系统'), ('商品管理', '系统'), ('会员刷卡', '会员管理')");
            // The constructor matches on name and parent together.
            Menu m = new Menu("商品管理", "系统");
            Assert.Equal(new[] { "商品管理", "系统" }, new[] { m.MenuName, m.Parent });
            // A name under the wrong parent matches nothing and leaves MenuName null.
            Assert.Null(new Menu("商品管理", "会员管理").MenuName);
            Assert.Equal(new[] { "会员管理", "商品管理" }, Column(m.GetList("Parent='系统'"), "MenuName"));
        }

        [Fact]
        public void RegistrationsGoToTheSecondConnection()
        {
            // The first database is kept as main; the second call's database is the one
            // TestDb.Rows queries.
            string main = TestDb.New();
            TestDb.New();
            // Pointing StaticIni.ConnString at the first database makes Region read and write
            // there.
            StaticIni.ConnString = "Data Source=" + System.IO.Path.Combine(main, "school.db");
            Region r = new Region();
            r.Reg_jqm = "M1"; r.Reg_zcm = "Z1"; r.Reg_time = Day;
            r.Add();
            Region other = new Region(); other.Reg_jqm = "M2"; other.Reg_zcm = "Z2"; other.Reg_time = Day.AddDays(1); other.Add();
            // The constructor matches Reg_jqm, Reg_time and Reg_zcm together; a time one day off
            // finds nothing.
            Region back = new Region("M1", Day, "Z1");
            Assert.Equal(new object[] { "M1", "Z1", Day }, new object[] { back.Reg_jqm, back.Reg_zcm, back.Reg_time });
            Assert.Null(new Region("M1", Day.AddDays(1), "Z1").Reg_jqm);
            Assert.Equal(new[] { "M1", "M2" }, Column(r.GetList(""), "Reg_jqm"));
            // The database TestDb.Rows queries holds no Region rows, so both rows went through
            // ConnString.
            Assert.Empty(TestDb.Rows("select * from Region").Rows);
            // Delete takes no key; the list is empty afterwards, so M2, added by another object,
            // is removed too.
            r.Delete();
            Assert.Empty(r.GetList("").Tables[0].Rows);
        }
    }
}
