/*
 * Reads and writes rows of the Region table through DbHelperSQL1 rather than the DbHelperSQL used
 * by the other classes. The three-argument constructor loads a row only when all three columns
 * match. Add inserts the current fields, Delete empties the table, and GetList returns rows
 * filtered by the caller's condition.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// Region:insert, update, delete, list, model, etc.
	/// </summary>
	public class Region
	{
		public Region()
		{}
		#region Model
		private string _reg_jqm;
		private string _reg_zcm;
		private DateTime _reg_time;
		public string Reg_jqm
		{
			set{ _reg_jqm=value;}
			get{return _reg_jqm;}
		}
		public string Reg_zcm
		{
			set{ _reg_zcm=value;}
			get{return _reg_zcm;}
		}
		public DateTime Reg_time
		{
			set{ _reg_time=value;}
			get{return _reg_time;}
		}
		#endregion Model
		#region Constructors

	
		/// <summary>
		/// All three values must match exactly, with Reg_time sent as a Date. With no match the
		/// object keeps null strings and DateTime.MinValue.
		/// </summary>
		public Region(string Reg_jqm,DateTime Reg_time,string Reg_zcm)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Reg_jqm,Reg_zcm,Reg_time ");
			strSql.Append(" FROM Region ");
			strSql.Append(" where Reg_jqm=@Reg_jqm and Reg_time=@Reg_time and Reg_zcm=@Reg_zcm ");
			// Parameter order follows the where clause, because OleDb binds by position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Reg_jqm", OleDbType.VarChar,50),
					new OleDbParameter("@Reg_time", OleDbType.Date),
					new OleDbParameter("@Reg_zcm", OleDbType.VarChar,50)			};
			parameters[0].Value = Reg_jqm;
			parameters[1].Value = Reg_time;
			parameters[2].Value = Reg_zcm;

			DataSet ds=DbHelperSQL1.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["Reg_jqm"]!=null)
				{
					this.Reg_jqm=ds.Tables[0].Rows[0]["Reg_jqm"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Reg_zcm"]!=null)
				{
					this.Reg_zcm=ds.Tables[0].Rows[0]["Reg_zcm"].ToString();
				}
				// The time is read back through ToString and DateTime.Parse. A NULL leaves
				// Reg_time at DateTime.MinValue.
				if(ds.Tables[0].Rows[0]["Reg_time"]!=null && ds.Tables[0].Rows[0]["Reg_time"].ToString()!="")
				{
					this.Reg_time=DateTime.Parse(ds.Tables[0].Rows[0]["Reg_time"].ToString());
				}
			}
		}
		#endregion Constructors

		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Region(");
			strSql.Append("Reg_jqm,Reg_zcm,Reg_time)");
			strSql.Append(" values (");
			strSql.Append("@Reg_jqm,@Reg_zcm,@Reg_time)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Reg_jqm", OleDbType.VarChar,50),
					new OleDbParameter("@Reg_zcm", OleDbType.VarChar,50),
					new OleDbParameter("@Reg_time", OleDbType.Date)};
			parameters[0].Value = Reg_jqm;
			parameters[1].Value = Reg_zcm;
			parameters[2].Value = Reg_time;

			DbHelperSQL1.ExecuteSql(strSql.ToString(),parameters);
		}
	
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete()
		{
			// The statement has no where clause, so every row in Region is removed, whatever the
			// fields hold.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Region ");
		
			DbHelperSQL1.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended after " where " unchanged. A blank string lists all rows, and
			// null throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [Reg_jqm],[Reg_time],[Reg_zcm] ");
			strSql.Append(" FROM Region ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL1.Query(strSql.ToString());
		}

		#endregion  Method
	}
}
