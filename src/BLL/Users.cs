/*
 * Maps one row of the Users table onto an object and back through DbHelperSQL, passing values as
 * OleDb parameters. An instance is filled either by the constructor that takes a user_bh or by
 * GetModel, which share the same query and column-to-field copying. Add, Update and UpdatePwd then
 * write the current property values, so callers must set or load the properties before calling
 * them. Delete and GetList act only on their arguments and leave the object's state untouched. The
 * private fields are reached only through the same-named public properties.
 */
namespace School.BLL
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;

    public class Users
    {
        private string _user_bh;
        private string _user_mc;
        private string _user_pass;
        private string _user_srzw;
        /// <summary>
        /// Stays DateTime.MinValue when no row is loaded or the stored date is empty, and that
        /// value is what Add and Update then send.
        /// </summary>
        private DateTime _user_djsj;
        private string _user_dqqx;

        public Users()
        {
        }

        /// <summary>
        /// Runs the same lookup as GetModel; if no row matches, every string field stays null and
        /// user_djsj stays DateTime.MinValue, so the caller gets an empty object rather than an
        /// exception.
        /// </summary>
        public Users(string user_bh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select user_bh,user_mc,user_pass,user_srzw,user_djsj,user_dqqx ");
            strSql.Append(" FROM Users ");
            strSql.Append(" where user_bh=@user_bh ");
            // OleDb binds parameters by position, not by name, so the array order has to follow
            // the order of the @ placeholders in the SQL text.
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@user_bh", OleDbType.VarChar, 50) };
            parms[0].Value = user_bh;
            DataSet set = DbHelperSQL.Query(strSql.ToString(), parms);
            // Only the first row is read; any further rows with the same user_bh are ignored.
            if (set.Tables[0].Rows.Count > 0)
            {
                this.user_bh = set.Tables[0].Rows[0]["user_bh"].ToString();
                this.user_mc = set.Tables[0].Rows[0]["user_mc"].ToString();
                this.user_pass = set.Tables[0].Rows[0]["user_pass"].ToString();
                this.user_srzw = set.Tables[0].Rows[0]["user_srzw"].ToString();
                // A DBNull column becomes an empty string through ToString, so this test skips
                // DateTime.Parse for a missing date instead of letting it throw; DateTime.Parse
                // reads the text with the current culture.
                if (set.Tables[0].Rows[0]["user_djsj"].ToString() != "")
                {
                    this.user_djsj = DateTime.Parse(set.Tables[0].Rows[0]["user_djsj"].ToString());
                }
                this.user_dqqx = set.Tables[0].Rows[0]["user_dqqx"].ToString();
            }
        }

        /// <summary>
        /// Inserts the current property values as a new row; nothing here checks whether user_bh
        /// already exists, so any uniqueness rule rests with the database.
        /// </summary>
        public void Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Users(");
            strSql.Append("user_bh,user_mc,user_pass,user_srzw,user_djsj,user_dqqx)");
            strSql.Append(" values (");
            strSql.Append("@user_bh,@user_mc,@user_pass,@user_srzw,@user_djsj,@user_dqqx)");
            // The parameters are listed in the same order as the column list and the VALUES
            // clause, which positional OleDb binding relies on.
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@user_bh", OleDbType.VarChar, 50), new OleDbParameter("@user_mc", OleDbType.VarChar, 50), new OleDbParameter("@user_pass", OleDbType.VarChar, 50), new OleDbParameter("@user_srzw", OleDbType.VarChar, 50), new OleDbParameter("@user_djsj", OleDbType.Date), new OleDbParameter("@user_dqqx", OleDbType.VarChar, 200) };
            parms[0].Value = this.user_bh;
            parms[1].Value = this.user_mc;
            parms[2].Value = this.user_pass;
            parms[3].Value = this.user_srzw;
            parms[4].Value = this.user_djsj;
            parms[5].Value = this.user_dqqx;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parms);
        }

        /// <summary>
        /// Deletes by the argument, not by this instance's user_bh; a key with no matching row
        /// deletes nothing and raises no error here.
        /// </summary>
        public void Delete(string user_bh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Users ");
            strSql.Append(" where user_bh=@user_bh ");
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@user_bh", OleDbType.VarChar, 50) };
            parms[0].Value = user_bh;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parms);
        }

        /// <summary>
        /// Refills this instance in place: when the key is not found, all previous values remain,
        /// and a row with an empty date keeps whatever user_djsj held before.
        /// </summary>
        public void GetModel(string user_bh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select user_bh,user_mc,user_pass,user_srzw,user_djsj,user_dqqx ");
            strSql.Append(" FROM Users ");
            strSql.Append(" where user_bh=@user_bh ");
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@user_bh", OleDbType.VarChar, 50) };
            parms[0].Value = user_bh;
            DataSet set = DbHelperSQL.Query(strSql.ToString(), parms);
            if (set.Tables[0].Rows.Count > 0)
            {
                this.user_bh = set.Tables[0].Rows[0]["user_bh"].ToString();
                this.user_mc = set.Tables[0].Rows[0]["user_mc"].ToString();
                this.user_pass = set.Tables[0].Rows[0]["user_pass"].ToString();
                this.user_srzw = set.Tables[0].Rows[0]["user_srzw"].ToString();
                if (set.Tables[0].Rows[0]["user_djsj"].ToString() != "")
                {
                    this.user_djsj = DateTime.Parse(set.Tables[0].Rows[0]["user_djsj"].ToString());
                }
                this.user_dqqx = set.Tables[0].Rows[0]["user_dqqx"].ToString();
            }
        }

        /// <summary>
        /// strWhere is appended verbatim after WHERE, so it must be a complete SQL condition, such
        /// as user_srzw='x'; an empty or all-space string returns every row, and null throws on
        /// Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [user_bh],[user_djsj],[user_dqqx],[user_mc],[user_pass],[user_srzw] ");
            strSql.Append(" FROM Users ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Sends the same six parameters, in the same order, as Add, taken from the current
        /// property values.
        /// </summary>
        public void Update()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("user_bh=@user_bh,");
            strSql.Append("user_mc=@user_mc,");
            strSql.Append("user_pass=@user_pass,");
            strSql.Append("user_srzw=@user_srzw,");
            strSql.Append("user_djsj=@user_djsj,");
            strSql.Append("user_dqqx=@user_dqqx");
            strSql.Append(" where user_bh=@user_bh ");
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@user_bh", OleDbType.VarChar, 50), new OleDbParameter("@user_mc", OleDbType.VarChar, 50), new OleDbParameter("@user_pass", OleDbType.VarChar, 50), new OleDbParameter("@user_srzw", OleDbType.VarChar, 50), new OleDbParameter("@user_djsj", OleDbType.Date), new OleDbParameter("@user_dqqx", OleDbType.VarChar, 200) };
            parms[0].Value = this.user_bh;
            parms[1].Value = this.user_mc;
            parms[2].Value = this.user_pass;
            parms[3].Value = this.user_srzw;
            parms[4].Value = this.user_djsj;
            parms[5].Value = this.user_dqqx;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parms);
        }

        /// <summary>
        /// Changes only user_pass; the parameters are ordered password first, then key, because
        /// that is the order their placeholders appear in the SQL, which positional OleDb binding
        /// requires.
        /// </summary>
        public void UpdatePwd()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Users set ");
            strSql.Append("user_pass=@user_pass");
            strSql.Append(" where user_bh=@user_bh ");
            OleDbParameter[] parms = new OleDbParameter[] { new OleDbParameter("@user_pass", OleDbType.VarChar, 50), new OleDbParameter("@user_bh", OleDbType.VarChar, 50) };
            parms[0].Value = this.user_pass;
            parms[1].Value = this.user_bh;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parms);
        }

        public string user_bh
        {
            get
            {
                return this._user_bh;
            }
            set
            {
                this._user_bh = value;
            }
        }

        public string user_dqqx
        {
            get
            {
                return this._user_dqqx;
            }
            set
            {
                this._user_dqqx = value;
            }
        }

        public DateTime user_djsj
        {
            get
            {
                return this._user_djsj;
            }
            set
            {
                this._user_djsj = value;
            }
        }

        public string user_mc
        {
            get
            {
                return this._user_mc;
            }
            set
            {
                this._user_mc = value;
            }
        }

        public string user_pass
        {
            get
            {
                return this._user_pass;
            }
            set
            {
                this._user_pass = value;
            }
        }

        public string user_srzw
        {
            get
            {
                return this._user_srzw;
            }
            set
            {
                this._user_srzw = value;
            }
        }
    }
}
