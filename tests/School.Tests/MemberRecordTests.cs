/*
 * Tests the member-side data classes against the database set up by TestDb.New. Each class is
 * written with Add and read back through its key constructor or GetModel. It is changed with
 * Update or a narrower update method, listed with a raw where clause through GetList and its
 * variants, and deleted by key or by card. Most tests add a second record and check that it is
 * untouched, which shows each statement is limited to its own key. One test checks that a card
 * number change reaches every table that stores the card.
 */
using System;
using System.Data;
using System.Linq;
using School.BLL;
using Xunit;

namespace School.Tests
{
    public class MemberRecordTests
    {
        /// <summary>
        /// A single fixed time with whole seconds, so dates written and read back compare equal.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 4, 10, 20, 30);

        /// <summary>
        /// Gives every field a value different from its default, including true for each flag. A
        /// column that is dropped or swapped on the round trip then shows up in the Fields
        /// comparison.
        /// </summary>
        private static MemberInfo Member(string card, string name)
        {
            MemberInfo m = new MemberInfo();
            m.hykh = card; m.zt = "正常"; m.bj = "一班"; m.lxdz = "北京路1号"; m.bz = "备注"; m.czy = "admin";
            m.zjlx = "身份证"; m.zjhm = "110101"; m.bmtj = "朋友"; m.xxjl = "记录"; m.fby = 12.5m; m.hyxm = name;
            m.sby = "s"; m.dby = Day; m.dkls = "李老师"; m.yxsj = "2027-01-01"; m.yx = true; m.hjgw = "顾问";
            m.tk = true; m.tkxc = true; m.tkcs = 3; m.jsr = "王"; m.xmjm = "ZS"; m.zhsj = Day; m.qkje = 100m;
            m.xb = "男"; m.csrq = "2000-01-01"; m.yxk = true; m.jrrq = "2026-01-01"; m.yddh = "138"; m.gddh = "010";
            m.Add();
            return m;
        }

        private static MemberInfo Load(string card)
        {
            MemberInfo m = new MemberInfo();
            m.GetModel(card);
            return m;
        }

        /// <summary>
        /// Reads every public property of MemberInfo by reflection. Both sides of a comparison use
        /// the same order, so two members compare field by field without naming each one.
        /// </summary>
        private static object[] Fields(MemberInfo m)
        {
            return typeof(MemberInfo).GetProperties().Select(p => p.GetValue(m)).ToArray();
        }

        /// <summary>
        /// Reads the hyye column straight from the first row that GetList returns for the card.
        /// </summary>
        private static decimal Balance(string card)
        {
            return Convert.ToDecimal(new MemberInfo().GetList("hykh='" + card + "'").Tables[0].Rows[0]["hyye"]);
        }

        [Fact]
        public void MembersAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            MemberInfo a = Member("A1", "张三");
            Member("B1", "李四");
            // Every property written by Add must come back unchanged through GetModel.
            Assert.Equal(Fields(a), Fields(Load("A1")));

            // Every flag turns from true to false and several numbers and texts change, so Update
            // must write each of these columns. B1's name is checked afterwards to show that
            // Update touched only A1's row.
            a.hyxm = "张三丰"; a.zt = "挂失"; a.yx = false; a.tk = false; a.tkxc = false; a.yxk = false; a.tkcs = 1; a.fby = 3m; a.yddh = "139";
            a.Update();
            MemberInfo back = Load("A1");
            Assert.Equal(new object[] { "张三丰", "挂失", false, false, false, false, 1, 3m, "139", "李四" },
                new object[] { back.hyxm, back.zt, back.yx, back.tk, back.tkxc, back.yxk, back.tkcs, back.fby, back.yddh, Load("B1").hyxm });

            // GetList takes a where clause on the table's own columns. Here it matches by name and
            // must return exactly the one card B1.
            Assert.Equal("B1", new MemberInfo().GetList("hyxm='李四'").Tables[0].Rows.Cast<DataRow>().Single()["hykh"]);
            MemberCourse course = new MemberCourse();
            course.id = "C1"; course.MemberCardNo = "A1"; course.CourseName = "钢琴";
            course.Add();
            // GetList2 joins members to their courses. A1 gets its course name in kcmc. B1 has no
            // course but still returns a row, with kcmc set to DBNull, so members without courses
            // are kept.
            DataTable joined = new MemberInfo().GetList2("hyxx.hykh='A1'").Tables[0];
            Assert.Equal("钢琴", joined.Rows.Cast<DataRow>().Single()["kcmc"]);
            Assert.Equal(DBNull.Value, new MemberInfo().GetList2("hyxx.hykh='B1'").Tables[0].Rows[0]["kcmc"]);

            new MemberInfo().Delete("A1");
            // An empty condition lists all members, and only B1 is left after A1 is deleted.
            Assert.Equal(new[] { "B1" }, new MemberInfo().GetList("").Tables[0].Rows.Cast<DataRow>().Select(r => r["hykh"]));
        }

        [Fact]
        public void AccountChangesTouchOnlyTheirCard()
        {
            TestDb.New();
            Member("A2", "甲");
            object[] other = Fields(Member("B2", "乙"));
            // Both balances are set to 50 with plain SQL, so the JzUpdate change and the untouched
            // B2 can be measured.
            DbHelperSQL.ExecuteSql("update hyxx set hyye=50");
            MemberInfo a = new MemberInfo();
            a.hykh = "A2";
            // AddArrears adds qkje to the stored amount and replaces zhsj. The 100 set by Member
            // plus 20 gives 120.
            a.zhsj = Day.AddDays(1); a.qkje = 20m; a.AddArrears();
            Assert.Equal(new object[] { 120m, Day.AddDays(1) }, new object[] { Load("A2").qkje, Load("A2").zhsj });
            // SetArrears replaces the amount instead of adding to it, so the result is 7 and not
            // 127.
            a.qkje = 7m; a.SetArrears();
            Assert.Equal(7m, Load("A2").qkje);
            // JzUpdate subtracts the given amount from the card's balance: 50 − 15 = 35.
            a.JzUpdate(15m, "A2");
            Assert.Equal(35m, Balance("A2"));
            // AddPoints adds fby to the stored value: 12.5 + 2.5 = 15.
            a.fby = 2.5m; a.AddPoints();
            Assert.Equal(15m, Load("A2").fby);
            // The stored count is 3 from Member and the object holds 2. After the call the stored
            // count is 1.
            a.tkcs = 2; a.DecrementReturnCount();
            Assert.Equal(1, Load("A2").tkcs);
            // RenewMembership writes both tkcs and yxsj from the object.
            a.tkcs = 9; a.yxsj = "2028-01-01"; a.RenewMembership();
            Assert.Equal(new object[] { 9, "2028-01-01" }, new object[] { Load("A2").tkcs, Load("A2").yxsj });
            a.yxsj = "2029-01-01"; a.UpdateExpiry();
            Assert.Equal("2029-01-01", Load("A2").yxsj);
            a.zt = "停用"; a.UpdateCardStatus();
            Assert.Equal("停用", Load("A2").zt);
            // yxk is cleared with SQL first, so ReissueCard can be seen setting it back to true
            // along with jrrq and yxsj.
            DbHelperSQL.ExecuteSql("update hyxx set yxk=0 where hykh='A2'");
            a.jrrq = "2026-06-01"; a.yxsj = "2030-01-01"; a.ReissueCard();
            Assert.Equal(new object[] { "2026-06-01", "2030-01-01", true }, new object[] { Load("A2").jrrq, Load("A2").yxsj, Load("A2").yxk });
            a.xxjl = "换了班级"; a.UpdateInfoLog();
            Assert.Equal("换了班级", Load("A2").xxjl);

            // B2 keeps every field and its balance of 50, so each account method filters on the
            // card it is given.
            Assert.Equal(other, Fields(Load("B2")));
            Assert.Equal(50m, Balance("B2"));
        }

        [Fact]
        public void CardChangeMovesEveryRecordOfTheOldCard()
        {
            TestDb.New();
            // Each of the five tables gets one row for OLD and one for KEEP. Each row uses its
            // card as its key, so the rows can be told apart afterwards.
            foreach (string card in new[] { "OLD", "KEEP" })
            {
                Member(card, card);
                MemberCourse c = new MemberCourse(); c.id = card; c.MemberCardNo = card; c.Add();
                MemberPointsRecord p = new MemberPointsRecord(); p.Id = card; p.MemberCardNo = card; p.Add();
                MemberSwipe s = new MemberSwipe(); s.Id = card; s.CardNo = card; s.Add();
                Syjz z = new Syjz(); z.Syjz_lsh = card; z.Syjz_hybh = card; z.Add();
            }
            // Each class changes the card column of its own table only. A full card change
            // therefore needs all five calls, and leaving one out leaves that table's rows on OLD.
            new MemberInfo().ChangeCardNumber("OLD", "NEW");
            new MemberCourse().ChangeCardNo("OLD", "NEW");
            new MemberPointsRecord().ChangeCardNo("OLD", "NEW");
            new MemberSwipe().ReassignCard("OLD", "NEW");
            new Syjz().ReplaceMemberNo("OLD", "NEW");
            foreach (string sql in new[] { "select hyxm as k, hykh as c from hyxx", "select id as k, hykh as c from hykc", "select id as k, hykh as c from hyjfjl", "select id as k, hykh as c from hysk", "select Syjz_lsh as k, Syjz_hybh as c from Syjz" })
            {
                // Each query pairs a key with its card. Only the OLD rows move to NEW, and the
                // rows are expected in the order they were added.
                Assert.Equal(new[] { "OLD=NEW", "KEEP=KEEP" }, TestDb.Rows(sql).Rows.Cast<DataRow>().Select(r => r["k"] + "=" + r["c"]));
            }
        }

        [Fact]
        public void CoursesAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            CourseInfo c = new CourseInfo();
            c.Id = "K1"; c.Remark = "基础"; c.CourseName = "钢琴"; c.CourseTimes = 20; c.RequiresTiming = true;
            c.EndTime = "2026-12-31"; c.Credits = 2.5m; c.StartTime = "2026-01-01"; c.Hours = 40; c.Status = "开课";
            c.Add();
            CourseInfo other = new CourseInfo(); other.Id = "K2"; other.CourseName = "吉他"; other.Add();
            // The constructor that takes an id loads the record. SameProperties then compares each
            // property of the loaded course with the one written.
            CourseInfo back = new CourseInfo("K1");
            TestDb.SameProperties(c, back);
            c.CourseName = "钢琴提高"; c.RequiresTiming = false; c.CourseTimes = 30;
            c.Update();
            back = new CourseInfo("K1");
            // K2's name is checked to show that Update changed only K1.
            Assert.Equal(new object[] { "钢琴提高", false, 30, "吉他" }, new object[] { back.CourseName, back.RequiresTiming, back.CourseTimes, new CourseInfo("K2").CourseName });
            // GetList filters on table columns, here mc for the name, and returns the key in the
            // id column.
            Assert.Equal("K2", new CourseInfo().GetList("mc='吉他'").Tables[0].Rows.Cast<DataRow>().Single()["id"]);
            c.Delete("K1");
            Assert.Equal(new[] { "K2" }, new CourseInfo().GetList("").Tables[0].Rows.Cast<DataRow>().Select(r => r["id"]));
        }

        [Fact]
        public void MemberCoursesAreKeptCountedAndJoined()
        {
            TestDb.New();
            Member("A5", "甲");
            CourseInfo k = new CourseInfo(); k.Id = "K5"; k.CourseName = "钢琴"; k.CourseTimes = 24; k.Add();
            MemberCourse c = new MemberCourse();
            c.id = "H1"; c.EndTime = "2026-12-31"; c.RegistrationTime = "2026-01-01"; c.CourseTimes = 24; c.MemberCardNo = "A5";
            c.CourseId = "K5"; c.CourseName = "钢琴"; c.Hours = 2; c.StartTime = "2026-02-01"; c.Credits = 1.5m; c.Remark = "r"; c.RemainingTimes = 10;
            c.Add();
            MemberCourse other = new MemberCourse(); other.id = "H2"; other.MemberCardNo = "B5"; other.CourseId = "K5"; other.CourseName = "钢琴"; other.RemainingTimes = 4; other.Add();
            MemberCourse back = new MemberCourse("H1");
            TestDb.SameProperties(c, back);

            DataRow row = new MemberCourse().GetList("a.hykh='A5'").Tables[0].Rows.Cast<DataRow>().Single();
            // The joined row for A5 carries the course name mc, kccs 24 and the remaining count cs
            // 10. Both numbers go through Convert.ToInt64, so the boxed integer type read from the
            // table does not affect the comparison.
            Assert.Equal(new object[] { "钢琴", 24L, 10L }, new object[] { row["mc"], Convert.ToInt64(row["kccs"]), Convert.ToInt64(row["cs"]) });
            // GetList2 adds the member's name hyxm to the course row.
            Assert.Equal("甲", new MemberCourse().GetList2("hykc.id='H1'").Tables[0].Rows[0]["hyxm"]);

            // SetRemainingTimes stores the object's value, 8.
            c.RemainingTimes = 8; c.SetRemainingTimes();
            Assert.Equal(8, new MemberCourse("H1").RemainingTimes);
            // DeductTimes subtracts the object's value from the stored count: 8 − 3 = 5.
            c.RemainingTimes = 3; c.DeductTimes();
            Assert.Equal(5, new MemberCourse("H1").RemainingTimes);
            // AddTimes adds to the row found by card and course name: 5 + 6 = 11.
            c.AddTimes(6, "A5", "钢琴");
            Assert.Equal(11, new MemberCourse("H1").RemainingTimes);
            // UpdateCourse changes the course id and name of H1.
            c.CourseId = "K6"; c.CourseName = "声乐"; c.UpdateCourse();
            Assert.Equal(new[] { "K6", "声乐" }, new[] { new MemberCourse("H1").CourseId, new MemberCourse("H1").CourseName });
            c.Remark = "改"; c.Hours = 3; c.Update();
            // H2 still has 4 remaining times, so Update changed only H1.
            Assert.Equal(new object[] { "改", 3, 4 }, new object[] { new MemberCourse("H1").Remark, new MemberCourse("H1").Hours, new MemberCourse("H2").RemainingTimes });

            // Delete removes one row by id. DeleteK removes every row for a card, which clears H2
            // because it belongs to B5.
            c.Delete("H1");
            Assert.Equal(new[] { "H2" }, TestDb.Rows("select id from hykc").Rows.Cast<DataRow>().Select(r => r["id"]));
            c.DeleteK("B5");
            Assert.Empty(TestDb.Rows("select id from hykc").Rows);
        }

        [Fact]
        public void SwipesAreKeptCountedAndMissedCardsFound()
        {
            TestDb.New();
            Member("A6", "甲");
            Member("B6", "乙");
            // A6 has two swipes in March. B6 has two in February and none on or after 2026-03-01.
            string[][] swipes = { new[] { "S1", "A6", "2026-03-01" }, new[] { "S2", "A6", "2026-03-02" }, new[] { "S3", "B6", "2026-02-01" }, new[] { "S4", "B6", "2026-02-05" } };
            foreach (string[] x in swipes)
            {
                MemberSwipe s = new MemberSwipe();
                s.Id = x[0]; s.CardNo = x[1]; s.SwipeDate = x[2]; s.OperatorName = "王"; s.CourseId = "K1"; s.CourseName = "钢琴";
                s.Add();
            }
            MemberSwipe back = new MemberSwipe("S1");
            Assert.Equal(new[] { "S1", "A6", "2026-03-01", "王", "K1", "钢琴" }, new[] { back.Id, back.CardNo, back.SwipeDate, back.OperatorName, back.CourseId, back.CourseName });
            back.CourseName = "声乐"; back.Update();
            // Update renamed only S1's course, and S2 keeps 钢琴.
            Assert.Equal(new[] { "声乐", "钢琴" }, new[] { new MemberSwipe("S1").CourseName, new MemberSwipe("S2").CourseName });

            Assert.Equal(new[] { "S3", "S4" }, new MemberSwipe().GetList("hykh='B6'").Tables[0].Rows.Cast<DataRow>().Select(r => r["id"]));
            Assert.Equal("乙", new MemberSwipe().GetListSk("hykh='B6'").Tables[0].Rows.Cast<DataRow>().Single()["hyxm"]);
            // GetListZ counts swipes per card and course in skcs. After S1 was renamed, A6 has one
            // swipe each for 声乐 and 钢琴, and B6 has two for 钢琴. The test sorts the rows itself, so
            // the query's row order does not matter.
            Assert.Equal(new[] { "A6 声乐 1", "A6 钢琴 1", "B6 钢琴 2" },
                new MemberSwipe().GetListZ("").Tables[0].Rows.Cast<DataRow>().Select(r => r["hykh"] + " " + r["kcmc"] + " " + r["skcs"]).OrderBy(t => t, StringComparer.Ordinal));
            // GetMembersNotIn returns only the members with no swipe matching the condition. Here
            // that is B6, with its later date 2026-02-05.
            DataRow missed = new MemberSwipe().GetMembersNotIn("rq>='2026-03-01'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { "B6", "2026-02-05" }, new[] { missed["hykh"], missed["rq"] });

            back.Delete("S1");
            // Delete removes S1 by id and DeleteK removes both of B6's swipes, leaving only S2.
            back.DeleteK("B6");
            Assert.Equal(new[] { "S2" }, TestDb.Rows("select id from hysk").Rows.Cast<DataRow>().Select(r => r["id"]));
        }

        [Fact]
        public void GradesAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            MemberGrade g = new MemberGrade();
            g.GradeCode = "G1"; g.Name = "金卡"; g.DiscountRatio = 0.8m; g.Hydj_rate = 1.5m; g.Amount = 1000m; g.ValidCount = 50; g.ValidDays = 365;
            g.Add();
            MemberGrade other = new MemberGrade(); other.GradeCode = "G2"; other.Name = "银卡"; other.Add();
            MemberGrade back = new MemberGrade("G1");
            MemberGrade model = new MemberGrade();
            model.GetModel("G1");
            // The record loaded through the constructor and the one loaded through GetModel must
            // both match the grade that was written.
            TestDb.SameProperties(g, back, model);
            g.Name = "钻石卡"; g.ValidDays = 30; g.Update();
            Assert.Equal(new object[] { "钻石卡", 30, "银卡" }, new object[] { new MemberGrade("G1").Name, new MemberGrade("G1").ValidDays, new MemberGrade("G2").Name });
            // GetList filters on the table's own column Hydj_mc and returns the code in Hydj_bm.
            Assert.Equal("G2", g.GetList("Hydj_mc='银卡'").Tables[0].Rows.Cast<DataRow>().Single()["Hydj_bm"]);
            g.Delete("G1");
            Assert.Equal(new[] { "G2" }, g.GetList("").Tables[0].Rows.Cast<DataRow>().Select(r => r["Hydj_bm"]));
        }

        [Fact]
        public void PaymentRecordsAreKeptSummedAndNamed()
        {
            TestDb.New();
            Member("A8", "甲");
            Member("B8", "乙");
            MemberPointsRecord r = null, first = null;
            foreach (string card in new[] { "A8", "B8" })
            {
                r = new MemberPointsRecord();
                r.Id = "P" + card; r.ArrearsAmount = 10m; r.RecordDate = Day; r.Operator = "王"; r.Remark = "学费"; r.MemberCardNo = card;
                r.TotalAmount = 100m; r.PaidAmount = 90m; r.PaymentMethod = "现金"; r.Subtotal = 80m; r.DiscountFee = 5m; r.DiscountAmount = 4m; r.ServiceFee = 1m;
                r.Add();
                // first keeps the A8 record, and r ends as the B8 record.
                first = first ?? r;
            }
            MemberPointsRecord back = new MemberPointsRecord("PA8");
            TestDb.SameProperties(first, back);
            back.PaidAmount = 70m; back.Update();
            // Only PA8 changes, and PB8 keeps 90.
            Assert.Equal(new[] { 70m, 90m }, new[] { new MemberPointsRecord("PA8").PaidAmount, new MemberPointsRecord("PB8").PaidAmount });

            Assert.Equal(new[] { "PB8" }, r.GetList("hykh='B8'").Tables[0].Rows.Cast<DataRow>().Select(x => x["id"]));
            DataRow sum = r.GetSum("").Tables[0].Rows[0];
            // GetSum with an empty condition totals both records. hjje is 100 + 100 = 200 and qkje
            // is 10 + 10 = 20. After the update the paid amounts give 70 + 90 = 160. The remaining
            // totals are read through Convert.ToDecimal, so the stored numeric type does not
            // matter.
            Assert.Equal(new[] { 200m, 20m, 160m, 160m, 10m, 2m, 8m },
                new[] { "hjje", "qkje", "ssje", "xj", "yhk", "sxf", "yhje" }.Select(c => Convert.ToDecimal(sum[c])));
            // GetListG joins the member name hyxm to B8's record.
            Assert.Equal("乙", r.GetListG("a.hykh='B8'").Tables[0].Rows.Cast<DataRow>().Single()["hyxm"]);

            r.Delete("PA8");
            r.DeleteK("B8");
            // Delete by id removes PA8 and DeleteK by card removes B8's record, leaving nothing to
            // list.
            Assert.Empty(r.GetList("").Tables[0].Rows);
        }

        [Fact]
        public void PaymentDetailsAreAddedReadAndListed()
        {
            TestDb.New();
            PaymentDetail d = new PaymentDetail();
            d.SerialNumber = "L1"; d.MemberCode = "A9"; d.MemberName = "甲"; d.created = Day; d.score = 88.5m;
            d.Kind = "学费"; d.Remark = "r"; d.InstitutionCode = "I1"; d.Ins_name = "总校";
            d.Add();
            PaymentDetail other = new PaymentDetail(); other.SerialNumber = "L2"; other.Kind = "书费"; other.Add();
            PaymentDetail back = new PaymentDetail("L1");
            // Every property written by Add must come back through the key constructor.
            TestDb.SameProperties(d, back);
            // GetList filters on the kind column and returns the key in lsh.
            Assert.Equal("L2", d.GetList("kind='书费'").Tables[0].Rows.Cast<DataRow>().Single()["lsh"]);
        }

        [Fact]
        public void CardRecordsAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            hykk k = new hykk();
            k.id = "R1"; k.hykh = "A10"; k.hyxm = "甲"; k.kc = "钢琴"; k.sj = Day; k.dby = Day.AddDays(2); k.fby = 9.5m; k.sby = "s";
            k.Add();
            hykk other = new hykk(); other.id = "R2"; other.hykh = "B10"; other.Add();
            hykk back = new hykk("R1");
            hykk model = new hykk();
            model.GetModel("R1");
            // hykk must read back the same through both its constructor and GetModel, including
            // both dates and fby.
            TestDb.SameProperties(k, back, model);
            k.kc = "声乐"; k.Update();
            // Only R1's kc changes, and R2 keeps its card.
            Assert.Equal(new[] { "声乐", "B10" }, new[] { new hykk("R1").kc, new hykk("R2").hykh });
            Assert.Equal("R2", k.GetList("hykh='B10'").Tables[0].Rows.Cast<DataRow>().Single()["id"]);
            k.Delete("R1");
            Assert.Equal(new[] { "R2" }, k.GetList("").Tables[0].Rows.Cast<DataRow>().Select(r => r["id"]));
        }

        [Fact]
        public void ProspectsAreAddedReadUpdatedListedAndDeleted()
        {
            TestDb.New();
            temphy t = new temphy();
            t.bz = "试听"; t.id = 1; t.jrrq = "2026-05-01"; t.lxdh = "138"; t.lxdz = "北京"; t.xm = "甲";
            t.Add();
            temphy other = new temphy(); other.id = 2; other.xm = "乙"; other.Add();
            // temphy is keyed by an integer, so both the constructor and GetModel take a number.
            temphy back = new temphy(1);
            temphy model = new temphy();
            model.GetModel(1);
            TestDb.SameProperties(t, back, model);
            t.xm = "甲甲"; t.Update();
            Assert.Equal(new[] { "甲甲", "乙" }, new[] { new temphy(1).xm, new temphy(2).xm });
            // GetList returns id as a number, which is converted to long before the comparison.
            Assert.Equal(2L, Convert.ToInt64(t.GetList("xm='乙'").Tables[0].Rows.Cast<DataRow>().Single()["id"]));
            t.Delete(1);
            Assert.Equal(new[] { "乙" }, t.GetList("").Tables[0].Rows.Cast<DataRow>().Select(r => r["xm"]));
        }

        [Fact]
        public void ComplaintsAreAddedReadHandledListedAndDeleted()
        {
            TestDb.New();
            ts c = new ts();
            c.ts_bh = "T1"; c.ts_dby = Day; c.ts_fby = 1.5m; c.ts_hybh = "A12"; c.ts_hyxm = "甲"; c.ts_hydj = "金卡";
            c.ts_tssj = "2026-04-01"; c.ts_tsnr = "太吵"; c.ts_czy = "王"; c.ts_cljg = "未处理"; c.ts_sby = "s";
            c.Add();
            ts other = new ts(); other.ts_bh = "T2"; other.ts_cljg = "未处理"; other.Add();
            ts back = new ts("T1");
            ts model = new ts();
            model.GetModel("T1");
            TestDb.SameProperties(c, back, model);
            // Exists checks by ts_bh and is false for a code that was never added.
            Assert.True(c.Exists("T1"));
            Assert.False(c.Exists("T9"));
            c.ts_tsnr = "很吵"; c.Update();
            Assert.Equal("很吵", new ts("T1").ts_tsnr);
            // A new object holding only the key and a result is used. Update_clts must write only
            // ts_cljg, so the stored content and name stay the same and T2 is untouched.
            ts handled = new ts(); handled.ts_bh = "T1"; handled.ts_cljg = "已道歉"; handled.Update_clts();
            back = new ts("T1");
            Assert.Equal(new[] { "已道歉", "很吵", "甲", "未处理" }, new[] { back.ts_cljg, back.ts_tsnr, back.ts_hyxm, new ts("T2").ts_cljg });
            // GetList accepts any where clause, here excluding T1 by its code.
            Assert.Equal("T2", c.GetList("ts_bh<>'T1'").Tables[0].Rows.Cast<DataRow>().Single()["ts_bh"]);
            c.Delete("T1");
            // After the delete, T1 no longer exists while T2 still does.
            Assert.False(c.Exists("T1"));
            Assert.True(c.Exists("T2"));
        }
    }
}
