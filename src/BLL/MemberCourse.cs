/*
 * Maps one row of the hykc table, which ties a member card (hykh) to a course, onto a mutable
 * object, and sends every read and write for that table through the static DbHelperSQL helper.
 * Add, Update, SetRemainingTimes, UpdateCourse and DeductTimes take their parameters from the
 * object's current properties, so the properties, above all id, must be set or loaded by GetModel
 * before those calls. Delete, DeleteK, AddTimes and ChangeCardNo take their keys as arguments and
 * ignore the object's state. GetList and GetList2 return DataSets joined to kcxx or hyxx and
 * filtered by a SQL fragment the caller supplies.
 */
namespace School.BLL
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;

    /// <summary>
    /// The class keeps no connection of its own; each method builds one statement and hands it to
    /// DbHelperSQL.
    /// </summary>
    public class MemberCourse
    {
        /// <summary>
        /// Backing fields, each matching one hykc column: _registrationTime bmsj, _remark bz,
        /// _remainingTimes cs, _hours ks, _memberCardNo hykh, _id id, _endTime jssj, _courseTimes
        /// kccs, _courseId kcid, _courseName kcmc, _startTime kksj and _credits xf. Times are kept
        /// as strings, not DateTime.
        /// </summary>
        private string _registrationTime;
        private string _remark;
        private int _remainingTimes;
        private int _hours;
        private string _memberCardNo;
        private string _id;
        private string _endTime;
        private int _courseTimes;
        private string _courseId;
        private string _courseName;
        private string _startTime;
        private decimal _credits;

        public MemberCourse()
        {
        }

        /// <summary>
        /// Loads the row whose id matches. If no row exists, the object keeps its default values
        /// (null strings and zero numbers) and no error is raised.
        /// </summary>
        public MemberCourse(string id)
        {
            this.GetModel(id);
        }

        /// <summary>
        /// Inserts the current property values as a new row. This method does not check whether the
        /// id already exists.
        /// </summary>
        public void Add()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into hykc(");
            builder.Append("id,jssj,bmsj,kccs,hykh,kcid,kcmc,ks,kksj,xf,bz,cs)");
            builder.Append(" values (");
            builder.Append("@id,@jssj,@bmsj,@kccs,@hykh,@kcid,@kcmc,@ks,@kksj,@xf,@bz,@cs)");
            // The array order mirrors the column list. OleDb binds parameters by position rather
            // than by name, so reordering one without the other writes values into the wrong
            // columns.
            OleDbParameter[] parameterArray = new OleDbParameter[12];
            // Declared sizes are 50 characters for most text, 250 for the remark in bz, and 4
            // bytes for the integer columns.
            parameterArray[0] = new OleDbParameter("@id", OleDbType.VarChar, 50);
            parameterArray[1] = new OleDbParameter("@jssj", OleDbType.VarChar, 50);
            parameterArray[2] = new OleDbParameter("@bmsj", OleDbType.VarChar, 50);
            parameterArray[3] = new OleDbParameter("@kccs", OleDbType.Integer, 4);
            parameterArray[4] = new OleDbParameter("@hykh", OleDbType.VarChar, 50);
            parameterArray[5] = new OleDbParameter("@kcid", OleDbType.VarChar, 50);
            parameterArray[6] = new OleDbParameter("@kcmc", OleDbType.VarChar, 50);
            parameterArray[7] = new OleDbParameter("@ks", OleDbType.Integer, 4);
            parameterArray[8] = new OleDbParameter("@kksj", OleDbType.VarChar, 50);
            parameterArray[9] = new OleDbParameter("@xf", OleDbType.Decimal);
            parameterArray[10] = new OleDbParameter("@bz", OleDbType.VarChar, 250);
            parameterArray[11] = new OleDbParameter("@cs", OleDbType.Integer, 4);
            parameterArray[0].Value = this.id;
            parameterArray[1].Value = this.EndTime;
            parameterArray[2].Value = this.RegistrationTime;
            parameterArray[3].Value = this.CourseTimes;
            parameterArray[4].Value = this.MemberCardNo;
            parameterArray[5].Value = this.CourseId;
            parameterArray[6].Value = this.CourseName;
            parameterArray[7].Value = this.Hours;
            parameterArray[8].Value = this.StartTime;
            parameterArray[9].Value = this.Credits;
            parameterArray[10].Value = this.Remark;
            parameterArray[11].Value = this.RemainingTimes;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Removes only the row with this id. An unknown id deletes nothing.
        /// </summary>
        public void Delete(string id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from hykc ");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = id;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Removes every course row that belongs to the card, so all of one member's enrolments go
        /// at once.
        /// </summary>
        public void DeleteK(string cardNo)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from hykc ");
            builder.Append(" where hykh=@hykh ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@hykh", OleDbType.VarChar, 50) };
            parameterArray[0].Value = cardNo;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Copies the first row found for the id into the properties. When nothing matches, no
        /// property changes, so a reused instance keeps its earlier values.
        /// </summary>
        public void GetModel(string id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,jssj,bmsj,kccs,hykh,kcid,kcmc,ks,kksj,xf,bz,cs ");
            builder.Append(" FROM hykc ");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = id;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterArray);
            if (set.Tables[0].Rows.Count > 0)
            {
                this.id = set.Tables[0].Rows[0]["id"].ToString();
                this.EndTime = set.Tables[0].Rows[0]["jssj"].ToString();
                this.RegistrationTime = set.Tables[0].Rows[0]["bmsj"].ToString();
                // A null database value becomes "" through ToString. The numeric columns are
                // therefore parsed only when non-empty and otherwise keep their current value.
                // Text that is not numeric makes int.Parse throw FormatException.
                if (set.Tables[0].Rows[0]["kccs"].ToString() != "")
                {
                    this.CourseTimes = int.Parse(set.Tables[0].Rows[0]["kccs"].ToString());
                }
                this.MemberCardNo = set.Tables[0].Rows[0]["hykh"].ToString();
                this.CourseId = set.Tables[0].Rows[0]["kcid"].ToString();
                this.CourseName = set.Tables[0].Rows[0]["kcmc"].ToString();
                if (set.Tables[0].Rows[0]["ks"].ToString() != "")
                {
                    this.Hours = int.Parse(set.Tables[0].Rows[0]["ks"].ToString());
                }
                this.StartTime = set.Tables[0].Rows[0]["kksj"].ToString();
                if (set.Tables[0].Rows[0]["xf"].ToString() != "")
                {
                    // decimal.Parse reads the text using the current culture's number separators.
                    this.Credits = decimal.Parse(set.Tables[0].Rows[0]["xf"].ToString());
                }
                this.Remark = set.Tables[0].Rows[0]["bz"].ToString();
                if (set.Tables[0].Rows[0]["cs"].ToString() != "")
                {
                    this.RemainingTimes = int.Parse(set.Tables[0].Rows[0]["cs"].ToString());
                }
            }
        }

        /// <summary>
        /// Inner-joins each enrolment with its kcxx row on kcid, so enrolments whose kcid has no
        /// match are left out. The fields zt, jssj, kksj, ks, xf and bz come from kcxx. b.cs is
        /// renamed kccs, while a.cs stays cs.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select a.bmsj,b.bz,b.zt,a.cs,b.cs as kccs, a.hykh,a.id,b.jssj,a.kcid,b.mc,b.kksj,b.ks,b.xf ");
            builder.Append(" FROM hykc a,kcxx b where a.kcid= b.id ");
            // strWhere is appended verbatim after " and ", so it must be a valid SQL condition
            // written against the aliases a and b. An empty or whitespace-only string adds no
            // filter, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                builder.Append(" and " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Left-joins hyxx on the card number, so every hykc row is returned even when no member
        /// row matches. select * returns the columns of both tables, and both tables have a hykh
        /// column.
        /// </summary>
        public DataSet GetList2(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * FROM hykc Left JOIN hyxx on hyxx.hykh=hykc.hykh ");
            // Here the fragment follows " where ", unlike in GetList, so it must not begin with
            // "and".
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Overwrites cs with RemainingTimes for the row with the current id, so id must be set
        /// first.
        /// </summary>
        public void SetRemainingTimes()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update hykc set ");
            builder.Append("cs=@cs");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@cs", OleDbType.Integer, 4), new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = this.RemainingTimes;
            parameterArray[1].Value = this.id;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Changes only kcid and kcmc of the current row and leaves its counts and dates as stored.
        /// </summary>
        public void UpdateCourse()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update hykc set ");
            builder.Append("kcid=@kcid,");
            builder.Append("kcmc=@kcmc");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@kcid", OleDbType.VarChar, 50), new OleDbParameter("@kcmc", OleDbType.VarChar, 50), new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = this.CourseId;
            parameterArray[1].Value = this.CourseName;
            parameterArray[2].Value = this.id;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        public void DeductTimes()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update hykc set ");
            builder.Append("cs=cs-@cs");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@cs", OleDbType.Integer, 4), new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = this.RemainingTimes;
            parameterArray[1].Value = this.id;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Adds times to cs on every row that matches both the card and the course name. If several
        /// enrolments match, all are raised; if none match, nothing changes. For example, a cs of 3
        /// plus times 5 gives 8.
        /// </summary>
        public void AddTimes(int times, string cardNo, string courseName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update hykc set ");
            builder.Append("cs=cs+@cs");
            builder.Append(" where hykh=@hykh and kcmc=@kcmc ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@cs", OleDbType.Integer, 4), new OleDbParameter("@hykh", OleDbType.VarChar, 50), new OleDbParameter("@kcmc", OleDbType.VarChar, 50) };
            parameterArray[0].Value = times;
            parameterArray[1].Value = cardNo;
            parameterArray[2].Value = courseName;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Writes all twelve properties over the row with the current id. Every property must be
        /// loaded or set first, because each one is written.
        /// </summary>
        public void Update()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update hykc set ");
            builder.Append("id=@id,");
            builder.Append("jssj=@jssj,");
            builder.Append("bmsj=@bmsj,");
            builder.Append("kccs=@kccs,");
            builder.Append("hykh=@hykh,");
            builder.Append("kcid=@kcid,");
            builder.Append("kcmc=@kcmc,");
            builder.Append("ks=@ks,");
            builder.Append("kksj=@kksj,");
            builder.Append("xf=@xf,");
            builder.Append("bz=@bz,");
            builder.Append("cs=@cs");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[12];
            parameterArray[0] = new OleDbParameter("@id", OleDbType.VarChar, 50);
            parameterArray[1] = new OleDbParameter("@jssj", OleDbType.VarChar, 50);
            parameterArray[2] = new OleDbParameter("@bmsj", OleDbType.VarChar, 50);
            parameterArray[3] = new OleDbParameter("@kccs", OleDbType.Integer, 4);
            parameterArray[4] = new OleDbParameter("@hykh", OleDbType.VarChar, 50);
            parameterArray[5] = new OleDbParameter("@kcid", OleDbType.VarChar, 50);
            parameterArray[6] = new OleDbParameter("@kcmc", OleDbType.VarChar, 50);
            parameterArray[7] = new OleDbParameter("@ks", OleDbType.Integer, 4);
            parameterArray[8] = new OleDbParameter("@kksj", OleDbType.VarChar, 50);
            parameterArray[9] = new OleDbParameter("@xf", OleDbType.Decimal);
            parameterArray[10] = new OleDbParameter("@bz", OleDbType.VarChar, 250);
            parameterArray[11] = new OleDbParameter("@cs", OleDbType.Integer, 4);
            parameterArray[0].Value = this.id;
            parameterArray[1].Value = this.EndTime;
            parameterArray[2].Value = this.RegistrationTime;
            parameterArray[3].Value = this.CourseTimes;
            parameterArray[4].Value = this.MemberCardNo;
            parameterArray[5].Value = this.CourseId;
            parameterArray[6].Value = this.CourseName;
            parameterArray[7].Value = this.Hours;
            parameterArray[8].Value = this.StartTime;
            parameterArray[9].Value = this.Credits;
            parameterArray[10].Value = this.Remark;
            parameterArray[11].Value = this.RemainingTimes;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Moves every enrolment from the old card number to the new one. The new value comes first
        /// in the array because its placeholder comes first in the SQL.
        /// </summary>
        public void ChangeCardNo(string oldCardNo, string newCardNo)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update hykc set ");
            builder.Append("hykh=@xkh");
            builder.Append(" where hykh=@ykh ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@xkh", OleDbType.VarChar, 50), new OleDbParameter("@ykh", OleDbType.VarChar, 50) };
            parameterArray[0].Value = newCardNo;
            parameterArray[1].Value = oldCardNo;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        public string RegistrationTime
        {
            get
            {
                return this._registrationTime;
            }
            set
            {
                this._registrationTime = value;
            }
        }

        public string Remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }

        /// <summary>
        /// Stored in cs. DeductTimes reads this value as an amount to subtract, not as a remaining
        /// count.
        /// </summary>
        public int RemainingTimes
        {
            get
            {
                return this._remainingTimes;
            }
            set
            {
                this._remainingTimes = value;
            }
        }

        public int Hours
        {
            get
            {
                return this._hours;
            }
            set
            {
                this._hours = value;
            }
        }

        public string MemberCardNo
        {
            get
            {
                return this._memberCardNo;
            }
            set
            {
                this._memberCardNo = value;
            }
        }

        /// <summary>
        /// Lower-case key property that GetModel fills and that SetRemainingTimes, UpdateCourse,
        /// DeductTimes and Update use to locate the row.
        /// </summary>
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string EndTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                this._endTime = value;
            }
        }

        public int CourseTimes
        {
            get
            {
                return this._courseTimes;
            }
            set
            {
                this._courseTimes = value;
            }
        }

        public string CourseId
        {
            get
            {
                return this._courseId;
            }
            set
            {
                this._courseId = value;
            }
        }

        public string CourseName
        {
            get
            {
                return this._courseName;
            }
            set
            {
                this._courseName = value;
            }
        }

        public string StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                this._startTime = value;
            }
        }

        public decimal Credits
        {
            get
            {
                return this._credits;
            }
            set
            {
                this._credits = value;
            }
        }
    }
}
