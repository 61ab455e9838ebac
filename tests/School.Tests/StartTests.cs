/*
 * Checks that a new folder gets a database whose tables all exist and start empty, then writes a
 * goods item with every field set and reads it back whole.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using School.BLL;
using Xunit;

namespace School.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewFolderGetsEveryTableAndAGoodsItemComesBack()
        {
            string folder = TestDb.New();
            Assert.True(File.Exists(Path.Combine(folder, "school.db")));
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            MatchCollection tables = Regex.Matches(schema, @"CREATE TABLE (\w+)");
            // schema.sql beside the test binaries declares 25 tables; counting each one shows it
            // was created and holds no rows.
            Assert.Equal(25, tables.Count);
            foreach (Match table in tables)
            {
                Assert.Equal(0L, TestDb.Rows("select count(*) from " + table.Groups[1].Value).Rows[0][0]);
            }

            ProductItem item = new ProductItem();
            item.Code = "SP001"; item.WarehouseCode = "CK000"; item.BranchCode = "fd000"; item.Cpxm_calc = true;
            item.SpecCode = "c1"; item.SpecName = "500ml"; item.GivesPoints = true; item.GiftPoints = 1.5m;
            item.Cpxm_orkc = true; item.DeductedPoints = 20m; item.IsBundle = true; item.Name = "矿泉水";
            item.BundlePrice = 9.9m; item.ShortCode = "KQS"; item.Unit = "瓶"; item.ListPrice = 2.5m;
            item.CostPrice = 1.2m; item.Quantity = 100m; item.MinDiscount = 0.8m; item.TypeCode = "饮料";
            item.Add();

            ProductItem back = new ProductItem();
            back.GetModel("SP001");
            // Every public property must match, so GetModel has to fill each field Add wrote.
            TestDb.SameProperties(item, back);
            // The filter reaches the query as written, so an unknown column surfaces as an
            // exception.
            Assert.ThrowsAny<Exception>(() => back.GetList("Cpxm_none=1"));
        }
    }
}
