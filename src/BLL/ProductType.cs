/*
 * Reads and writes rows of the Cplx table, mapping Code, Name and TypeCode to Cplx_bm, Cplx_mc and
 * Cplx_lxbm. GetModel fills the fields from the row found by code, and Add inserts all three
 * fields. Update writes only the name to the row matching Code, so a changed TypeCode is not saved
 * by it. Delete and GetList take their criteria as arguments and run through DbHelperSQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// ProductType:insert, update, delete, list, model, etc.
	/// </summary>
	public class ProductType
	{
		public ProductType()
		{}
		#region Model
		private string _code;
		private string _name;
		private string _typeCode;
		public string Code
		{
			set{ _code=value;}
			get{return _code;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string TypeCode
		{
			set{ _typeCode=value;}
			get{return _typeCode;}
		}
		#endregion Model

		#region  Method
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Cplx(");
			strSql.Append("Cplx_bm,Cplx_mc,Cplx_lxbm)");
			strSql.Append(" values (");
			strSql.Append("@Cplx_bm,@Cplx_mc,@Cplx_lxbm)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cplx_bm", OleDbType.VarChar,50),
					new OleDbParameter("@Cplx_mc", OleDbType.VarChar,50),
					new OleDbParameter("@Cplx_lxbm", OleDbType.VarChar,50)};
			parameters[0].Value = Code;
			parameters[1].Value = Name;
			parameters[2].Value = TypeCode;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Changes only Cplx_mc. Code selects the row and TypeCode is not written.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Cplx set ");
			
			strSql.Append("Cplx_mc=@Cplx_mc");
			strSql.Append(" where Cplx_bm=@Cplx_bm ");
			// Name comes before Code because OleDb binds by position and Cplx_mc precedes Cplx_bm
			// in the statement.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cplx_mc", OleDbType.VarChar,50),
					new OleDbParameter("@Cplx_bm", OleDbType.VarChar,50)};
			parameters[0].Value = Name;
			parameters[1].Value = Code;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Cplx_mc)
		{
			
			// Matches on the name, not the code, after trimming the argument. Every row with that
			// name is removed, and a null argument throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Cplx ");
			strSql.Append(" where Cplx_mc=@Cplx_mc ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cplx_mc", OleDbType.VarChar,50)			};
			parameters[0].Value = Cplx_mc.Trim();
			
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(string Cplx_bm)
		{
		
	
			// If no row matches, the fields keep their previous values. Only the first row is
			// read, and NULL columns become "" through DBNull.ToString().
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Cplx_bm,Cplx_mc,Cplx_lxbm ");
			strSql.Append(" FROM Cplx ");
			strSql.Append(" where Cplx_bm=@Cplx_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cplx_bm", OleDbType.VarChar,50)			};
			parameters[0].Value = Cplx_bm;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["Cplx_bm"]!=null)
				{
					this.Code=ds.Tables[0].Rows[0]["Cplx_bm"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Cplx_mc"]!=null)
				{
					this.Name=ds.Tables[0].Rows[0]["Cplx_mc"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Cplx_lxbm"]!=null)
				{
					this.TypeCode=ds.Tables[0].Rows[0]["Cplx_lxbm"].ToString();
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// The condition is appended as given, and a blank string returns all rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [Cplx_bm],[Cplx_lxbm],[Cplx_mc] ");
			strSql.Append(" FROM Cplx ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  Method
	}
}
