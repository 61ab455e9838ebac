/*
 * Maps one payment detail row of the jfmx table onto this object and writes or reads such rows
 * through DbHelperSQL. The string constructor runs a parameterised select by serial number and
 * copies the first matching row into the properties. Add inserts the current property values as a
 * new row. GetList returns every column for rows matching a caller-supplied condition, as a
 * DataSet rather than as objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;

namespace School.BLL
{
    /// <summary>
    /// 缴费明细
    /// </summary>
    public class PaymentDetail
    {
        public PaymentDetail()
        {
        }

        #region Model

        /// <summary>
        /// Backing field for SerialNumber, the lsh key used by the lookup constructor; its property
        /// is declared further down with the other model members.
        /// </summary>
        private string _lsh;

        private string _hy_bh;
        /// <summary>
        /// 会员编号
        /// </summary>
        public string MemberCode
        {
            set { _hy_bh = value; }
            get { return _hy_bh; }
        }

        private string _hy_xm;
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string MemberName
        {
            set { _hy_xm = value; }
            get { return _hy_xm; }
        }
        private DateTime _created;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime created
        {
            set { _created = value; }
            get { return _created; }
        }
        private decimal _score;
        public decimal score
        {
            set { _score = value; }
            get { return _score; }
        }
        private string _kind;
        /// <summary>
        /// 类别
        /// </summary>
        public string Kind
        {
            set { _kind = value; }
            get { return _kind; }
        }
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        private string _ins_bh;
        /// <summary>
        /// 单位编号
        /// </summary>
        public string InstitutionCode
        {
            set { _ins_bh = value; }
            get { return _ins_bh; }
        }
        private string _ins_name;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string Ins_name
        {
            set { _ins_name = value; }
            get { return _ins_name; }
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public string SerialNumber
        {
            set { _lsh = value; }
            get { return _lsh; }
        }
        #endregion Model
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PaymentDetail(string lsh)
        {
            StringBuilder strSql = new StringBuilder();
            // The single @lsh parameter is bound to the lsh argument below, so the key value
            // travels as a parameter rather than as SQL text.
            OleDbParameter[] parameters = {
					new OleDbParameter("@lsh", OleDbType.VarChar,50)			};
            strSql.Append("select lsh,Hy_bh,Hy_xm,created,score,kind,Remark,Ins_bh,Ins_name ");
            strSql.Append(" FROM jfmx ");
            strSql.Append(" where lsh=@lsh ");

            parameters[0].Value = lsh;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When no row matches, the object keeps its defaults: null strings, DateTime.MinValue
            // for created and 0 for score, so callers cannot tell a missing row from an empty one
            // except by checking SerialNumber.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.SerialNumber = ds.Tables[0].Rows[0]["lsh"].ToString();
                this.MemberCode = ds.Tables[0].Rows[0]["Hy_bh"].ToString();
                this.MemberName = ds.Tables[0].Rows[0]["Hy_xm"].ToString();
                // A database null turns into an empty string through ToString, so created is
                // parsed only when text is present; otherwise it stays DateTime.MinValue. Parse
                // still throws if the text is not a valid date.
                if (ds.Tables[0].Rows[0]["created"].ToString() != "")
                {
                    this.created = DateTime.Parse(ds.Tables[0].Rows[0]["created"].ToString());
                }
                // Same guard for score: a null column leaves 0, while non-numeric text makes
                // decimal.Parse throw.
                if (ds.Tables[0].Rows[0]["score"].ToString() != "")
                {
                    this.score = decimal.Parse(ds.Tables[0].Rows[0]["score"].ToString());
                }
                this.Kind = ds.Tables[0].Rows[0]["kind"].ToString();
                this.Remark = ds.Tables[0].Rows[0]["Remark"].ToString();
                this.InstitutionCode = ds.Tables[0].Rows[0]["Ins_bh"].ToString();
                this.Ins_name = ds.Tables[0].Rows[0]["Ins_name"].ToString();
            }
        }

        #region  ExtensionMethod

        #region 增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into jfmx(");
            strSql.Append("lsh,Hy_bh,Hy_xm,created,score,kind,Remark,Ins_bh,Ins_name)");
            strSql.Append(" values (");
            strSql.Append("@lsh,@Hy_bh,@Hy_xm,@created,@score,@kind,@Remark,@Ins_bh,@Ins_name)");
            // OleDb binds parameters by position, so this array must stay in the same order as the
            // column and placeholder lists above; reordering either one puts values into the wrong
            // columns.
            OleDbParameter[] parameters = {
					new OleDbParameter("@lsh", OleDbType.VarChar,50),
					new OleDbParameter("@Hy_bh", OleDbType.VarChar,50),
					new OleDbParameter("@Hy_xm", OleDbType.VarChar,50), 
					new OleDbParameter("@created", OleDbType.Date),
					new OleDbParameter("@score", OleDbType.Decimal),
					new OleDbParameter("@kind", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,50),
					new OleDbParameter("@Ins_bh", OleDbType.VarChar,50),
					new OleDbParameter("@Ins_name", OleDbType.VarChar,50)};
            parameters[0].Value = SerialNumber;
            parameters[1].Value = MemberCode;
            parameters[2].Value = MemberName;
            // An unset created is sent as DateTime.MinValue, not as a database null.
            parameters[3].Value = created;
            parameters[4].Value = score;
            parameters[5].Value = Kind;
            parameters[6].Value = Remark;
            parameters[7].Value = InstitutionCode;
            parameters[8].Value = Ins_name;

            // Any error from the insert, such as a duplicate key if lsh is constrained, comes back
            // from ExecuteSql; this method neither returns a result nor catches anything.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        #endregion

        #region  Method

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [created],[Hy_bh],[Hy_xm],[Ins_bh],[Ins_name],[kind],[lsh],[Remark],[score] ");
            strSql.Append(" FROM jfmx ");
            // strWhere is appended as raw SQL after "where", for example "kind='x'" yields "...
            // FROM jfmx  where kind='x'". Blank or whitespace-only text returns all rows. A null
            // argument throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion


        #endregion

    }
}
