/*
 * Represents one row of the ts table, keyed by the string ts_bh, and carries the SQL for reading
 * and changing that table through DbHelperSQL. The string constructor and GetModel copy a matching
 * row into the eleven properties, converting ts_dby to DateTime and ts_fby to decimal. Add, Update
 * and Update_clts send property values back, while Exists, Delete and GetList work from their
 * arguments alone. Update_clts changes only ts_cljg, so ts_bh and ts_cljg must be set first, for
 * instance by loading the row with the constructor and then assigning the new result.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School
{
    /// <summary>
    /// ts:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ts
    {
        public ts()
        { }
        #region Model
        private string _ts_bh;
        /// <summary>
        /// Non-nullable, so a date that was never loaded or was stored empty leaves
        /// DateTime.MinValue, and Add and Update then send that value.
        /// </summary>
        private DateTime _ts_dby;
        /// <summary>
        /// Defaults to 0 when never loaded or when the stored column is empty.
        /// </summary>
        private decimal _ts_fby;
        private string _ts_hybh;
        private string _ts_hyxm;
        private string _ts_hydj;
        private string _ts_tssj;
        private string _ts_tsnr;
        private string _ts_czy;
        private string _ts_cljg;
        private string _ts_sby;
        public string ts_bh
        {
            set { _ts_bh = value; }
            get { return _ts_bh; }
        }
        public DateTime ts_dby
        {
            set { _ts_dby = value; }
            get { return _ts_dby; }
        }
        public decimal ts_fby
        {
            set { _ts_fby = value; }
            get { return _ts_fby; }
        }
        public string ts_hybh
        {
            set { _ts_hybh = value; }
            get { return _ts_hybh; }
        }
        public string ts_hyxm
        {
            set { _ts_hyxm = value; }
            get { return _ts_hyxm; }
        }
        public string ts_hydj
        {
            set { _ts_hydj = value; }
            get { return _ts_hydj; }
        }
        public string ts_tssj
        {
            set { _ts_tssj = value; }
            get { return _ts_tssj; }
        }
        public string ts_tsnr
        {
            set { _ts_tsnr = value; }
            get { return _ts_tsnr; }
        }
        public string ts_czy
        {
            set { _ts_czy = value; }
            get { return _ts_czy; }
        }
        public string ts_cljg
        {
            set { _ts_cljg = value; }
            get { return _ts_cljg; }
        }
        public string ts_sby
        {
            set { _ts_sby = value; }
            get { return _ts_sby; }
        }
        #endregion Model

        #region  BasicMethod

        /// <summary>
        /// 初始化时，赋值
        /// </summary>
        public ts(string ts_bh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ts_bh,ts_dby,ts_fby,ts_hybh,ts_hyxm,ts_hydj,ts_tssj,ts_tsnr,ts_czy,ts_cljg,ts_sby ");
            strSql.Append(" FROM ts ");
            strSql.Append(" where ts_bh=@ts_bh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_bh", OleDbType.VarChar,50)			};
            parameters[0].Value = ts_bh;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row returned is used; with no match every string property stays null
            // and the two value-typed fields keep their defaults.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ts_bh = ds.Tables[0].Rows[0]["ts_bh"].ToString();
                // DBNull converts to an empty string, so the parse is skipped for missing dates;
                // non-empty text is parsed under the current culture's DateTime rules and throws
                // if it does not fit them.
                if (ds.Tables[0].Rows[0]["ts_dby"].ToString() != "")
                {
                    this.ts_dby = DateTime.Parse(ds.Tables[0].Rows[0]["ts_dby"].ToString());
                }
                // Same guard for the decimal field: an empty column leaves ts_fby at 0, while text
                // such as 12.50 becomes 12.50m.
                if (ds.Tables[0].Rows[0]["ts_fby"].ToString() != "")
                {
                    this.ts_fby = decimal.Parse(ds.Tables[0].Rows[0]["ts_fby"].ToString());
                }
                this.ts_hybh = ds.Tables[0].Rows[0]["ts_hybh"].ToString();
                this.ts_hyxm = ds.Tables[0].Rows[0]["ts_hyxm"].ToString();
                this.ts_hydj = ds.Tables[0].Rows[0]["ts_hydj"].ToString();
                this.ts_tssj = ds.Tables[0].Rows[0]["ts_tssj"].ToString();
                this.ts_tsnr = ds.Tables[0].Rows[0]["ts_tsnr"].ToString();
                this.ts_czy = ds.Tables[0].Rows[0]["ts_czy"].ToString();
                this.ts_cljg = ds.Tables[0].Rows[0]["ts_cljg"].ToString();
                this.ts_sby = ds.Tables[0].Rows[0]["ts_sby"].ToString();
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from ts");
            strSql.Append(" where ts_bh=@ts_bh");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_bh", OleDbType.VarChar,50)			};
            // The argument is bound as the ts_bh value, not appended as a clause; null becomes an
            // empty string, so Exists(null) asks whether a row with an empty ts_bh exists.
            parameters[0].Value = strWhere ?? "";

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Any count above zero yields true; the full rows are fetched only to be counted.
            return ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ts(");
            strSql.Append("ts_bh,ts_dby,ts_fby,ts_hybh,ts_hyxm,ts_hydj,ts_tssj,ts_tsnr,ts_czy,ts_cljg,ts_sby)");
            strSql.Append(" values (");
            strSql.Append("@ts_bh,@ts_dby,@ts_fby,@ts_hybh,@ts_hyxm,@ts_hydj,@ts_tssj,@ts_tsnr,@ts_czy,@ts_cljg,@ts_sby)");
            // Parameters follow the same order as the placeholders in the values list; ts_dby and
            // ts_fby use Date and Decimal types so their values go through unformatted, while
            // every text column is capped at 50 characters.
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_bh", OleDbType.VarChar,50),
					new OleDbParameter("@ts_dby", OleDbType.Date),
					new OleDbParameter("@ts_fby", OleDbType.Decimal),
					new OleDbParameter("@ts_hybh", OleDbType.VarChar,50),
					new OleDbParameter("@ts_hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@ts_hydj", OleDbType.VarChar,50),
					new OleDbParameter("@ts_tssj", OleDbType.VarChar,50),
					new OleDbParameter("@ts_tsnr", OleDbType.VarChar,50),
					new OleDbParameter("@ts_czy", OleDbType.VarChar,50),
					new OleDbParameter("@ts_cljg", OleDbType.VarChar,50),
					new OleDbParameter("@ts_sby", OleDbType.VarChar,50)};
            parameters[0].Value = ts_bh;
            // ts_dby and ts_fby are value types, so they are always sent with a value, never null.
            parameters[1].Value = ts_dby;
            parameters[2].Value = ts_fby;
            parameters[3].Value = ts_hybh;
            parameters[4].Value = ts_hyxm;
            parameters[5].Value = ts_hydj;
            parameters[6].Value = ts_tssj;
            parameters[7].Value = ts_tsnr;
            parameters[8].Value = ts_czy;
            parameters[9].Value = ts_cljg;
            parameters[10].Value = ts_sby;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ts set ");
            // Every column, ts_bh included, is written from the current properties, so the
            // instance should hold a fully loaded row before Update is called.
            strSql.Append("ts_bh=@ts_bh,");
            strSql.Append("ts_dby=@ts_dby,");
            strSql.Append("ts_fby=@ts_fby,");
            strSql.Append("ts_hybh=@ts_hybh,");
            strSql.Append("ts_hyxm=@ts_hyxm,");
            strSql.Append("ts_hydj=@ts_hydj,");
            strSql.Append("ts_tssj=@ts_tssj,");
            strSql.Append("ts_tsnr=@ts_tsnr,");
            strSql.Append("ts_czy=@ts_czy,");
            strSql.Append("ts_cljg=@ts_cljg,");
            strSql.Append("ts_sby=@ts_sby");
            strSql.Append(" where ts_bh=@ts_bh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_bh", OleDbType.VarChar,50),
					new OleDbParameter("@ts_dby", OleDbType.Date),
					new OleDbParameter("@ts_fby", OleDbType.Decimal),
					new OleDbParameter("@ts_hybh", OleDbType.VarChar,50),
					new OleDbParameter("@ts_hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@ts_hydj", OleDbType.VarChar,50),
					new OleDbParameter("@ts_tssj", OleDbType.VarChar,50),
					new OleDbParameter("@ts_tsnr", OleDbType.VarChar,50),
					new OleDbParameter("@ts_czy", OleDbType.VarChar,50),
					new OleDbParameter("@ts_cljg", OleDbType.VarChar,50),
					new OleDbParameter("@ts_sby", OleDbType.VarChar,50)};
            parameters[0].Value = ts_bh;
            parameters[1].Value = ts_dby;
            parameters[2].Value = ts_fby;
            parameters[3].Value = ts_hybh;
            parameters[4].Value = ts_hyxm;
            parameters[5].Value = ts_hydj;
            parameters[6].Value = ts_tssj;
            parameters[7].Value = ts_tsnr;
            parameters[8].Value = ts_czy;
            parameters[9].Value = ts_cljg;
            parameters[10].Value = ts_sby;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新投诉记录的处理结果
        /// </summary>
        public void Update_clts()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ts set ");
            strSql.Append("ts_cljg=@ts_cljg ");
            strSql.Append(" where ts_bh=@ts_bh ");
            // Here the placeholder order is ts_cljg then ts_bh, and the array follows that order
            // so each value lines up with its placeholder.
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_cljg", OleDbType.VarChar,50),
                    new OleDbParameter("@ts_bh", OleDbType.VarChar,50)};
            // Only ts_cljg and ts_bh are read from the instance; other properties may be unset
            // without affecting the row.
            parameters[0].Value = ts_cljg;
            parameters[1].Value = ts_bh;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string ts_bh)
        {

            // Works from the ts_bh argument, which shadows the property of the same name, so the
            // instance's own key is ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ts ");
            strSql.Append(" where ts_bh=@ts_bh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_bh", OleDbType.VarChar,50)			};
            parameters[0].Value = ts_bh;


            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(string ts_bh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ts_bh,ts_dby,ts_fby,ts_hybh,ts_hyxm,ts_hydj,ts_tssj,ts_tsnr,ts_czy,ts_cljg,ts_sby ");
            strSql.Append(" FROM ts ");
            strSql.Append(" where ts_bh=@ts_bh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@ts_bh", OleDbType.VarChar,50)			};
            parameters[0].Value = ts_bh;

            // Loads into this existing instance with the same conversions as the constructor; if
            // nothing matches, the previous property values remain, so a reused instance can still
            // show an earlier record.
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.ts_bh = ds.Tables[0].Rows[0]["ts_bh"].ToString();
                if (ds.Tables[0].Rows[0]["ts_dby"].ToString() != "")
                {
                    this.ts_dby = DateTime.Parse(ds.Tables[0].Rows[0]["ts_dby"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ts_fby"].ToString() != "")
                {
                    this.ts_fby = decimal.Parse(ds.Tables[0].Rows[0]["ts_fby"].ToString());
                }
                this.ts_hybh = ds.Tables[0].Rows[0]["ts_hybh"].ToString();
                this.ts_hyxm = ds.Tables[0].Rows[0]["ts_hyxm"].ToString();
                this.ts_hydj = ds.Tables[0].Rows[0]["ts_hydj"].ToString();
                this.ts_tssj = ds.Tables[0].Rows[0]["ts_tssj"].ToString();
                this.ts_tsnr = ds.Tables[0].Rows[0]["ts_tsnr"].ToString();
                this.ts_czy = ds.Tables[0].Rows[0]["ts_czy"].ToString();
                this.ts_cljg = ds.Tables[0].Rows[0]["ts_cljg"].ToString();
                this.ts_sby = ds.Tables[0].Rows[0]["ts_sby"].ToString();
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns come back in a different order from the other selects, so code reading this
            // DataSet should index by column name rather than position.
            strSql.Append("select [ts_bh],[ts_cljg],[ts_czy],[ts_dby],[ts_fby],[ts_hybh],[ts_hydj],[ts_hyxm],[ts_sby],[ts_tsnr],[ts_tssj] ");
            strSql.Append(" FROM ts ");
            // Whitespace-only strWhere returns the whole table; other text is appended after where
            // exactly as given, and a null strWhere throws NullReferenceException on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod


    }
}
