/*
 * Maps one row of the hykk table to an object and back through parameterized OLE DB SQL, with all
 * database work going through DbHelperSQL's Query and ExecuteSql. The id constructor and GetModel
 * both load a row into the eight fields. Add and Update write whatever the properties currently
 * hold, so callers set or load them first. Delete removes by the id it is given, and GetList
 * returns a DataSet of matching rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// 数据访问类:hykk
	/// </summary>
	public class hykk
	{
		
		private string _id;
		private string _hykh;
		private string _hyxm;
		private string _kc;
		/// <summary>
		/// _sj, _dby and _fby are value types, so until they are set or loaded they hold
		/// DateTime.MinValue and zero rather than null.
		/// </summary>
		private DateTime _sj;
		private DateTime _dby;
		private decimal _fby;
		private string _sby;
		/// <summary>
		/// Leaves every field at its default: null strings, DateTime.MinValue and zero.
		/// </summary>
		public hykk()
		{}
		#region Model

		public string id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string hykh
		{
			set{ _hykh=value;}
			get{return _hykh;}
		}
		public string hyxm
		{
			set{ _hyxm=value;}
			get{return _hyxm;}
		}
		public string kc
		{
			set{ _kc=value;}
			get{return _kc;}
		}
		public DateTime sj
		{
			set{ _sj=value;}
			get{return _sj;}
		}
		public DateTime dby
		{
			set{ _dby=value;}
			get{return _dby;}
		}
		public decimal fby
		{
			set{ _fby=value;}
			get{return _fby;}
		}
		public string sby
		{
			set{ _sby=value;}
			get{return _sby;}
		}
		#endregion Model

        /// <summary>
        /// Loads the row whose id matches. If none matches, the object keeps its default field
        /// values. These steps repeat GetModel, so a change to the column list belongs in both.
        /// </summary>
        public hykk(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hykh,hyxm,kc,sj,dby,fby,sby ");
            strSql.Append(" FROM hykk ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first returned row is read; any further rows with the same id are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.id = ds.Tables[0].Rows[0]["id"].ToString();
                this.hykh = ds.Tables[0].Rows[0]["hykh"].ToString();
                this.hyxm = ds.Tables[0].Rows[0]["hyxm"].ToString();
                this.kc = ds.Tables[0].Rows[0]["kc"].ToString();
                // A DBNull column becomes an empty string through ToString, so this check keeps sj
                // unchanged instead of letting DateTime.Parse throw. Parsing uses the current
                // culture.
                if (ds.Tables[0].Rows[0]["sj"].ToString() != "")
                {
                    this.sj = DateTime.Parse(ds.Tables[0].Rows[0]["sj"].ToString());
                }
                if (ds.Tables[0].Rows[0]["dby"].ToString() != "")
                {
                    this.dby = DateTime.Parse(ds.Tables[0].Rows[0]["dby"].ToString());
                }
                // Same guard for fby. A stored 12.50 comes back as its text and is parsed back to
                // 12.50m under a culture that uses a dot separator.
                if (ds.Tables[0].Rows[0]["fby"].ToString() != "")
                {
                    this.fby = decimal.Parse(ds.Tables[0].Rows[0]["fby"].ToString());
                }
                this.sby = ds.Tables[0].Rows[0]["sby"].ToString();
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hykk(");
            strSql.Append("id,hykh,hyxm,kc,sj,dby,fby,sby)");
            strSql.Append(" values (");
            strSql.Append("@id,@hykh,@hyxm,@kc,@sj,@dby,@fby,@sby)");
            // OLE DB binds parameters by position, not by name, so this array must stay in the
            // same order as the placeholders in the values list.
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@kc", OleDbType.VarChar,50),
					new OleDbParameter("@sj", OleDbType.Date),
					new OleDbParameter("@dby", OleDbType.Date),
					new OleDbParameter("@fby", OleDbType.Decimal),
					new OleDbParameter("@sby", OleDbType.VarChar,50)};
            parameters[0].Value = id;
            parameters[1].Value = hykh;
            parameters[2].Value = hyxm;
            parameters[3].Value = kc;
            // sj and dby are always sent as dates, so an unset field goes in as DateTime.MinValue
            // rather than as DBNull.
            parameters[4].Value = sj;
            parameters[5].Value = dby;
            parameters[6].Value = fby;
            parameters[7].Value = sby;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
            // Writes all eight held fields to the row whose id equals the held id. Unless the
            // object was loaded or fully populated first, unset columns are overwritten with
            // default values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hykk set ");
            strSql.Append("id=@id,");
            strSql.Append("hykh=@hykh,");
            strSql.Append("hyxm=@hyxm,");
            strSql.Append("kc=@kc,");
            strSql.Append("sj=@sj,");
            strSql.Append("dby=@dby,");
            strSql.Append("fby=@fby,");
            strSql.Append("sby=@sby");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@kc", OleDbType.VarChar,50),
					new OleDbParameter("@sj", OleDbType.Date),
					new OleDbParameter("@dby", OleDbType.Date),
					new OleDbParameter("@fby", OleDbType.Decimal),
					new OleDbParameter("@sby", OleDbType.VarChar,50)};
            parameters[0].Value = id;
            parameters[1].Value = hykh;
            parameters[2].Value = hyxm;
            parameters[3].Value = kc;
            parameters[4].Value = sj;
            parameters[5].Value = dby;
            parameters[6].Value = fby;
            parameters[7].Value = sby;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string id)
        {

            // Uses the id argument rather than the held id, and leaves this object's fields
            // unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hykk ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(string id)
        {

            // Runs the same query and null guards as the id constructor, but on an existing
            // instance. When no row matches, the fields keep whatever they held before the call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hykh,hyxm,kc,sj,dby,fby,sby ");
            strSql.Append(" FROM hykk ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.id = ds.Tables[0].Rows[0]["id"].ToString();
                this.hykh = ds.Tables[0].Rows[0]["hykh"].ToString();
                this.hyxm = ds.Tables[0].Rows[0]["hyxm"].ToString();
                this.kc = ds.Tables[0].Rows[0]["kc"].ToString();
                if (ds.Tables[0].Rows[0]["sj"].ToString() != "")
                {
                    this.sj = DateTime.Parse(ds.Tables[0].Rows[0]["sj"].ToString());
                }
                if (ds.Tables[0].Rows[0]["dby"].ToString() != "")
                {
                    this.dby = DateTime.Parse(ds.Tables[0].Rows[0]["dby"].ToString());
                }
                if (ds.Tables[0].Rows[0]["fby"].ToString() != "")
                {
                    this.fby = decimal.Parse(ds.Tables[0].Rows[0]["fby"].ToString());
                }
                this.sby = ds.Tables[0].Rows[0]["sby"].ToString();
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns are selected in a different order from the other queries, so rows from this
            // DataSet should be read by column name.
            strSql.Append("select [dby],[fby],[hykh],[hyxm],[id],[kc],[sby],[sj] ");
            strSql.Append(" FROM hykk ");
            // strWhere is appended as SQL text after where. An empty or blank string returns the
            // whole table, and a null one throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Uses the Query overload without parameters, since the filter text carries none.
            return DbHelperSQL.Query(strSql.ToString());
        }
	}
}
