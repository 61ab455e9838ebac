/*
 * Maps one row of the qx table to six properties, with czyid serving as the lookup key. Set czyid
 * and call GetModel to fill the other properties from the stored row. After that, edit the
 * properties and call Update, or call Add or Delete; each of these reads its values, czyid
 * included, from the instance. GetList alone takes a free-text filter and returns a DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// 数据访问类:qx
	/// </summary>	
	public class qx
	{
		public qx()
		{}
		#region  BasicMethod
        /// <summary>
        /// The lookup key for Update, Delete and GetModel. Its parameter is declared 20 characters
        /// wide, while the other text fields are 50.
        /// </summary>
        private string _czyid;
        private string _hygl;
        private string _hyxf;
        /// <summary>
        /// Nullable, so it stays null until it is set or until GetModel reads a non-empty id.
        /// </summary>
        private int? _id;
        private string _tjbb;
        private string _xtsz;		
		public string czyid
		{
			set{ _czyid=value;}
			get{return _czyid;}
		}
		public string hygl
		{
			set{ _hygl=value;}
			get{return _hygl;}
		}
		public string hyxf
		{
			set{ _hyxf=value;}
			get{return _hyxf;}
		}
		public int? id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string tjbb
		{
			set{ _tjbb=value;}
			get{return _tjbb;}
		}
		public string xtsz
		{
			set{ _xtsz=value;}
			get{return _xtsz;}
		}
		
	
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into qx(");
			strSql.Append("czyid,hygl,hyxf,id,tjbb,xtsz)");
			strSql.Append(" values (");
			strSql.Append("@czyid,@hygl,@hyxf,@id,@tjbb,@xtsz)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@czyid", OleDbType.VarChar,20),
					new OleDbParameter("@hygl", OleDbType.VarChar,50),
					new OleDbParameter("@hyxf", OleDbType.VarChar,50),
					new OleDbParameter("@id", OleDbType.Integer,4),
					new OleDbParameter("@tjbb", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz", OleDbType.VarChar,50)};
			parameters[0].Value = czyid;
			parameters[1].Value = hygl;
			parameters[2].Value = hyxf;
			parameters[3].Value = id;
			parameters[4].Value = tjbb;
			parameters[5].Value = xtsz;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Rewrites all six columns of the rows whose czyid matches. The WHERE clause and the
			// SET clause both use czyid.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update qx set ");
			strSql.Append("czyid=@czyid,");
			strSql.Append("hygl=@hygl,");
			strSql.Append("hyxf=@hyxf,");
			strSql.Append("id=@id,");
			strSql.Append("tjbb=@tjbb,");
			strSql.Append("xtsz=@xtsz");
			strSql.Append(" where czyid=@czyid ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@czyid", OleDbType.VarChar,20),
					new OleDbParameter("@hygl", OleDbType.VarChar,50),
					new OleDbParameter("@hyxf", OleDbType.VarChar,50),
					new OleDbParameter("@id", OleDbType.Integer,4),
					new OleDbParameter("@tjbb", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz", OleDbType.VarChar,50)};
			parameters[0].Value = czyid;
			parameters[1].Value = hygl;
			parameters[2].Value = hyxf;
			parameters[3].Value = id;
			parameters[4].Value = tjbb;
			parameters[5].Value = xtsz;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete()
		{
			
			// Deletes by the instance's czyid, so set it or load it through GetModel before
			// calling.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from qx ");
			strSql.Append(" where czyid=@czyid ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@czyid", OleDbType.VarChar,20)};
			parameters[0].Value = czyid;
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel()
		{
			
			// Fills this instance in place rather than returning a new object, and nothing else is
			// read from it first except czyid.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select czyid,hygl,hyxf,id,tjbb,xtsz ");
			strSql.Append(" FROM qx ");
			strSql.Append(" where czyid=@czyid ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@czyid", OleDbType.VarChar,20)};
			parameters[0].Value = czyid;
			DataSet ds = DbHelperSQL.Query(strSql.ToString(),parameters);
			// If no row matches, every property keeps its current value. If several match, the
			// first row is used and the rest are ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				
					// DBNull.ToString gives an empty string, so missing text columns load as an
					// empty string, not null.
					this.czyid=ds.Tables[0].Rows[0]["czyid"].ToString();
					this.hygl=ds.Tables[0].Rows[0]["hygl"].ToString();
					this.hyxf=ds.Tables[0].Rows[0]["hyxf"].ToString();
				// A DBNull or empty id skips the assignment, so id keeps its earlier value instead
				// of being reset to null. A non-numeric id would make int.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
					this.tjbb=ds.Tables[0].Rows[0]["tjbb"].ToString();
					this.xtsz=ds.Tables[0].Rows[0]["xtsz"].ToString();
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Same filter rule as the other GetList methods: strWhere is appended after " where ",
			// blank text returns every row, and null throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [czyid],[hygl],[hyxf],[id],[tjbb],[xtsz] ");
			strSql.Append(" FROM qx ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
