/*
 * Maps one row of the temphy table onto six properties and runs load, insert, update, delete and
 * list statements for it through DbHelperSQL. The int constructor and GetModel fill the properties
 * from the row whose id matches, and Add and Update write the current property values back. Delete
 * and GetList act on the table from their arguments alone, without touching instance state. A
 * typical edit loads with the constructor or GetModel, changes properties, then calls Update.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// temphy:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class temphy
	{
		public temphy()
		{}
		#region Model
		private string _bz;
		/// <summary>
		/// Nullable so that a row whose id column is empty can be loaded without a value; it stays
		/// null in that case.
		/// </summary>
		private int? _id;
		private string _jrrq;
		private string _lxdh;
		private string _lxdz;
		private string _xm;
		public string bz
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		public int? id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string jrrq
		{
			set{ _jrrq=value;}
			get{return _jrrq;}
		}
		public string lxdh
		{
			set{ _lxdh=value;}
			get{return _lxdh;}
		}
		public string lxdz
		{
			set{ _lxdz=value;}
			get{return _lxdz;}
		}
		public string xm
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 初始化时，赋值
		/// </summary>
		public temphy(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select bz,id,jrrq,lxdh,lxdz,xm ");
			strSql.Append(" FROM temphy ");
			strSql.Append(" where id=@id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first matching row is read; if none matches, every property keeps its null
			// default.
			if(ds.Tables[0].Rows.Count>0)
			{
				this.bz=ds.Tables[0].Rows[0]["bz"].ToString();
				// A DBNull column converts to an empty string, so this test skips parsing and
				// leaves id null rather than letting int.Parse throw on empty text.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				this.jrrq=ds.Tables[0].Rows[0]["jrrq"].ToString();
				this.lxdh=ds.Tables[0].Rows[0]["lxdh"].ToString();
				this.lxdz=ds.Tables[0].Rows[0]["lxdz"].ToString();
				this.xm=ds.Tables[0].Rows[0]["xm"].ToString();
			}
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into temphy(");
			strSql.Append("bz,id,jrrq,lxdh,lxdz,xm)");
			strSql.Append(" values (");
			strSql.Append("@bz,@id,@jrrq,@lxdh,@lxdz,@xm)");
			// The array lists parameters in the same order as the placeholders in the insert text,
			// and the sizes cap each string field, for example 250 characters for bz and 200 for
			// lxdh.
			OleDbParameter[] parameters = {
					new OleDbParameter("@bz", OleDbType.VarChar,250),
					new OleDbParameter("@id", OleDbType.Integer,4),
					new OleDbParameter("@jrrq", OleDbType.VarChar,50),
					new OleDbParameter("@lxdh", OleDbType.VarChar,200),
					new OleDbParameter("@lxdz", OleDbType.VarChar,50),
					new OleDbParameter("@xm", OleDbType.VarChar,50)};
			parameters[0].Value = bz;
			parameters[1].Value = id;
			parameters[2].Value = jrrq;
			parameters[3].Value = lxdh;
			parameters[4].Value = lxdz;
			parameters[5].Value = xm;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update temphy set ");
			// Every column, id included, is written from whatever the properties currently hold,
			// so the instance should be fully loaded or filled before Update is called.
			strSql.Append("bz=@bz,");
			strSql.Append("id=@id,");
			strSql.Append("jrrq=@jrrq,");
			strSql.Append("lxdh=@lxdh,");
			strSql.Append("lxdz=@lxdz,");
			strSql.Append("xm=@xm");
			strSql.Append(" where id=@id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@bz", OleDbType.VarChar,250),
					new OleDbParameter("@id", OleDbType.Integer,4),
					new OleDbParameter("@jrrq", OleDbType.VarChar,50),
					new OleDbParameter("@lxdh", OleDbType.VarChar,200),
					new OleDbParameter("@lxdz", OleDbType.VarChar,50),
					new OleDbParameter("@xm", OleDbType.VarChar,50)};
			parameters[0].Value = bz;
			parameters[1].Value = id;
			parameters[2].Value = jrrq;
			parameters[3].Value = lxdh;
			parameters[4].Value = lxdz;
			parameters[5].Value = xm;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			// Removes rows by the id argument only; the instance's own id property is not
			// consulted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from temphy ");
			strSql.Append(" where id=@id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)			};
			parameters[0].Value = id;


			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select bz,id,jrrq,lxdh,lxdz,xm ");
			strSql.Append(" FROM temphy ");
			strSql.Append(" where id=@id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.Integer,4)			};
			parameters[0].Value = id;

			// Repeats the constructor's load on an existing instance; when no row matches, the
			// properties keep whatever values they already had instead of being cleared.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				this.bz=ds.Tables[0].Rows[0]["bz"].ToString();
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				this.jrrq=ds.Tables[0].Rows[0]["jrrq"].ToString();
				this.lxdh=ds.Tables[0].Rows[0]["lxdh"].ToString();
				this.lxdz=ds.Tables[0].Rows[0]["lxdz"].ToString();
				this.xm=ds.Tables[0].Rows[0]["xm"].ToString();
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [bz],[id],[jrrq],[lxdh],[lxdz],[xm] ");
			strSql.Append(" FROM temphy ");
			// Blank strWhere lists the whole table; any other text becomes the where clause as
			// written, so passing xm='a' yields select ... FROM temphy where xm='a'.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
