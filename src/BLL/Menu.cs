/*
 * Holds one row of the Menu table as a pair of MenuName and Parent values, and reads Menu rows
 * through DbHelperSQL. The two-argument constructor loads a single row matched on both columns.
 * GetList returns raw rows for an optional filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// Menu:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Menu
	{
		public Menu()
		{}
		#region Model
		private string _menuname;
		private string _parent;
		public string MenuName
		{
			set{ _menuname=value;}
			get{return _menuname;}
		}
		public string Parent
		{
			set{ _parent=value;}
			get{return _parent;}
		}
		#endregion Model
		#region  BasicMethod

		/// <summary>
		/// 初始化时，赋值
		/// </summary>
		public Menu(string MenuName,string Parent)
		{
			// Both MenuName and Parent must match, so the pair acts as the lookup key; when no row
			// matches, both properties stay null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select MenuName,Parent ");
			strSql.Append(" FROM Menu ");
			strSql.Append(" where MenuName=@MenuName and Parent=@Parent ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@MenuName", OleDbType.VarChar,50),
					new OleDbParameter("@Parent", OleDbType.VarChar,50)			};
			parameters[0].Value = MenuName;
			parameters[1].Value = Parent;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				this.MenuName=ds.Tables[0].Rows[0]["MenuName"].ToString();
				this.Parent=ds.Tables[0].Rows[0]["Parent"].ToString();
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [MenuName],[Parent] ");
			strSql.Append(" FROM Menu ");
			// A blank or whitespace-only strWhere returns every row; otherwise the text is
			// appended verbatim after where, and a null strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
