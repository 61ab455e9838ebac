/*
 * Holds one set of list display settings in six fields that map one-to-one to the columns of table
 * qtsz, and moves them between the object and the database. Add and Update write the current
 * property values. GetModel fills the properties from the first row it reads. Delete empties the
 * table, and GetList returns raw rows for a filter the caller supplies. Column names and parameter
 * order must stay aligned across all five methods.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// 数据访问类:ListDisplaySettings
	/// </summary>
	public class ListDisplaySettings
	{
		public ListDisplaySettings()
		{}

		#region Model
		/// <summary>
		/// The backing fields keep the column names: mhcx backs ShowHeader, mrtx ShowDefault, srtx
		/// SortRank, ws Weight, xybh IsSelected and yyts AllowNotify.
		/// </summary>
		private bool _mhcx;
		private bool _mrtx;
		private int _srtx;
		private int _ws;
		private bool _xybh;
		private bool _yyts;
		public bool ShowHeader
		{
			set{ _mhcx=value;}
			get{return _mhcx;}
		}
		public bool ShowDefault
		{
			set{ _mrtx=value;}
			get{return _mrtx;}
		}
		public int SortRank
		{
			set{ _srtx=value;}
			get{return _srtx;}
		}
		public int Weight
		{
			set{ _ws=value;}
			get{return _ws;}
		}
		public bool IsSelected
		{
			set{ _xybh=value;}
			get{return _xybh;}
		}
		public bool AllowNotify
		{
			set{ _yyts=value;}
			get{return _yyts;}
		}
		#endregion Model

		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into qtsz(");
			strSql.Append("mhcx,mrtx,srtx,ws,xybh,yyts)");
			strSql.Append(" values (");
			strSql.Append("@mhcx,@mrtx,@srtx,@ws,@xybh,@yyts)");
			// OleDb binds these parameters by position rather than by name, so their order must
			// match the placeholder order in the statement above.
			OleDbParameter[] parameters = {
					new OleDbParameter("@mhcx", OleDbType.Boolean,2),
					new OleDbParameter("@mrtx", OleDbType.Boolean,2),
					new OleDbParameter("@srtx", OleDbType.Integer,4),
					new OleDbParameter("@ws", OleDbType.Integer,4),
					new OleDbParameter("@xybh", OleDbType.Boolean,2),
					new OleDbParameter("@yyts", OleDbType.Boolean,2)};
			parameters[0].Value = ShowHeader;
			parameters[1].Value = ShowDefault;
			parameters[2].Value = SortRank;
			parameters[3].Value = Weight;
			parameters[4].Value = IsSelected;
			parameters[5].Value = AllowNotify;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			StringBuilder strSql=new StringBuilder();
			// The statement has no WHERE clause, so it sets these six columns on every row in
			// qtsz.
			strSql.Append("update qtsz set ");
			strSql.Append("mhcx=@mhcx,");
			strSql.Append("mrtx=@mrtx,");
			strSql.Append("srtx=@srtx,");
			strSql.Append("ws=@ws,");
			strSql.Append("xybh=@xybh,");
			strSql.Append("yyts=@yyts");
			// The same positional rule applies here: the array order must follow the SET list
			// built above.
			OleDbParameter[] parameters = {
					new OleDbParameter("@mhcx", OleDbType.Boolean,2),
					new OleDbParameter("@mrtx", OleDbType.Boolean,2),
					new OleDbParameter("@srtx", OleDbType.Integer,4),
					new OleDbParameter("@ws", OleDbType.Integer,4),
					new OleDbParameter("@xybh", OleDbType.Boolean,2),
					new OleDbParameter("@yyts", OleDbType.Boolean,2)};
			parameters[0].Value = ShowHeader;
			parameters[1].Value = ShowDefault;
			parameters[2].Value = SortRank;
			parameters[3].Value = Weight;
			parameters[4].Value = IsSelected;
			parameters[5].Value = AllowNotify;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete()
		{
			StringBuilder strSql=new StringBuilder();
			// No condition is added, so every row in qtsz is removed.
			strSql.Append("delete from qtsz ");
			OleDbParameter[] parameters = {
			};

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select mhcx,mrtx,srtx,ws,xybh,yyts ");
			strSql.Append(" FROM qtsz ");
			OleDbParameter[] parameters = {
			};

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row is read; with no rows, the properties keep whatever values they
			// already had.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column converts to an empty string, so a null column leaves its
				// property unchanged instead of resetting it.
				if(ds.Tables[0].Rows[0]["mhcx"].ToString()!="")
				{
					// "1" or "true" in any letter case gives true; any other non-empty text, such
					// as "0" or "False", gives false.
					if((ds.Tables[0].Rows[0]["mhcx"].ToString()=="1")||(ds.Tables[0].Rows[0]["mhcx"].ToString().ToLower()=="true"))
					{
						this.ShowHeader=true;
					}
					else
					{
						this.ShowHeader=false;
					}
				}
				if(ds.Tables[0].Rows[0]["mrtx"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["mrtx"].ToString()=="1")||(ds.Tables[0].Rows[0]["mrtx"].ToString().ToLower()=="true"))
					{
						this.ShowDefault=true;
					}
					else
					{
						this.ShowDefault=false;
					}
				}
				if(ds.Tables[0].Rows[0]["srtx"].ToString()!="")
				{
					// int.Parse throws if the stored text is not a whole number, for example
					// "3.5".
					this.SortRank=int.Parse(ds.Tables[0].Rows[0]["srtx"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ws"].ToString()!="")
				{
					this.Weight=int.Parse(ds.Tables[0].Rows[0]["ws"].ToString());
				}
				if(ds.Tables[0].Rows[0]["xybh"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["xybh"].ToString()=="1")||(ds.Tables[0].Rows[0]["xybh"].ToString().ToLower()=="true"))
					{
						this.IsSelected=true;
					}
					else
					{
						this.IsSelected=false;
					}
				}
				if(ds.Tables[0].Rows[0]["yyts"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["yyts"].ToString()=="1")||(ds.Tables[0].Rows[0]["yyts"].ToString().ToLower()=="true"))
					{
						this.AllowNotify=true;
					}
					else
					{
						this.AllowNotify=false;
					}
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [mhcx],[mrtx],[srtx],[ws],[xybh],[yyts] ");
			strSql.Append(" FROM qtsz ");
			// strWhere is appended as raw SQL after " where "; an empty or all-space string
			// returns every row, and a null argument throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This calls the Query overload without parameters, so the filter text must carry any
			// values itself.
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
