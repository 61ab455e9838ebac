/*
 * Maps one row of the ygxx table onto eleven properties and runs single-row reads and writes
 * against it through DbHelperSQL, passing values as OleDb parameters. The key-taking constructor
 * and GetModel fill the properties from the row whose ygxx_bh matches the given key. Add and
 * Update send the current property values back, so a caller loads or sets the properties before
 * writing. Delete removes a row by key without touching the object, and GetList returns a DataSet
 * of all columns filtered by a condition the caller supplies. Columns that read as empty text,
 * such as database nulls, leave BirthDate and Salary at their earlier values.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// 业务类Employee 的摘要说明。
	/// </summary>
	public class Employee
	{
		/// <summary>
		/// Leaves every property at its default: null for the strings, DateTime.MinValue for
		/// BirthDate and zero for Salary. Add would send these values as they are.
		/// </summary>
		public Employee()
		{}
		#region Model
		/// <summary>
		/// Each backing field below is read and written only through the property that follows it,
		/// and each maps to the ygxx column of the same name without the leading underscore.
		/// </summary>
		private string _ygxx_bh;
		private string _ygxx_bz;
		private DateTime _ygxx_dby;
		private string _ygxx_dh;
		private string _ygxx_dz;
		private decimal _ygxx_fby;
		private string _ygxx_gz;
		private string _ygxx_mc;
		private string _ygxx_sby;
		private string _ygxx_xb;
		private string _ygxx_zw;
		public string EmployeeNo
		{
			set{ _ygxx_bh=value;}
			get{return _ygxx_bh;}
		}
		public string Remark
		{
			set{ _ygxx_bz=value;}
			get{return _ygxx_bz;}
		}
		public DateTime BirthDate
		{
			set{ _ygxx_dby=value;}
			get{return _ygxx_dby;}
		}
		public string Phone
		{
			set{ _ygxx_dh=value;}
			get{return _ygxx_dh;}
		}
		public string Address
		{
			set{ _ygxx_dz=value;}
			get{return _ygxx_dz;}
		}
		public decimal Salary
		{
			set{ _ygxx_fby=value;}
			get{return _ygxx_fby;}
		}
		public string JobTitle
		{
			set{ _ygxx_gz=value;}
			get{return _ygxx_gz;}
		}
		public string Name
		{
			set{ _ygxx_mc=value;}
			get{return _ygxx_mc;}
		}
		public string SocialInsurance
		{
			set{ _ygxx_sby=value;}
			get{return _ygxx_sby;}
		}
		public string Gender
		{
			set{ _ygxx_xb=value;}
			get{return _ygxx_xb;}
		}
		public string Position
		{
			set{ _ygxx_zw=value;}
			get{return _ygxx_zw;}
		}
		#endregion Model

		#region  BasicMethod
		public Employee(string ygxx_bh)
		{
			// Loads the matching row in one step. If no row matches, no error is raised and the
			// object stays as the parameterless constructor would leave it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ygxx_bh,ygxx_bz,ygxx_dby,ygxx_dh,ygxx_dz,ygxx_fby,ygxx_gz,ygxx_mc,ygxx_sby,ygxx_xb,ygxx_zw ");
			strSql.Append(" FROM ygxx ");
			strSql.Append(" where ygxx_bh=@ygxx_bh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ygxx_bh", OleDbType.VarChar,50)			};
			parameters[0].Value = ygxx_bh;
			
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row is read, so if several rows share the key the rest are ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				this.EmployeeNo=ds.Tables[0].Rows[0]["ygxx_bh"].ToString();
				this.Remark=ds.Tables[0].Rows[0]["ygxx_bz"].ToString();
				// A database null becomes "" through ToString, so this check skips the parse and
				// BirthDate keeps DateTime.MinValue. A non-empty value is parsed under the current
				// culture's date rules and throws if it does not fit them.
				if(ds.Tables[0].Rows[0]["ygxx_dby"].ToString()!="")
				{
					this.BirthDate=DateTime.Parse(ds.Tables[0].Rows[0]["ygxx_dby"].ToString());
				}
				this.Phone=ds.Tables[0].Rows[0]["ygxx_dh"].ToString();
				this.Address=ds.Tables[0].Rows[0]["ygxx_dz"].ToString();
				// Uses the same null guard as the date. A value such as 3500.50 becomes the
				// decimal 3500.50, and decimal.Parse also follows the current culture.
				if(ds.Tables[0].Rows[0]["ygxx_fby"].ToString()!="")
				{
					this.Salary=decimal.Parse(ds.Tables[0].Rows[0]["ygxx_fby"].ToString());
				}
				this.JobTitle=ds.Tables[0].Rows[0]["ygxx_gz"].ToString();
				this.Name=ds.Tables[0].Rows[0]["ygxx_mc"].ToString();
				this.SocialInsurance=ds.Tables[0].Rows[0]["ygxx_sby"].ToString();
				this.Gender=ds.Tables[0].Rows[0]["ygxx_xb"].ToString();
				this.Position=ds.Tables[0].Rows[0]["ygxx_zw"].ToString();
			}
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			// Inserts a new row from the current property values. Nothing here checks whether
			// EmployeeNo is already in the table, so a duplicate key is left to the table's own
			// constraints.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ygxx(");
			strSql.Append("ygxx_bh,ygxx_bz,ygxx_dby,ygxx_dh,ygxx_dz,ygxx_fby,ygxx_gz,ygxx_mc,ygxx_sby,ygxx_xb,ygxx_zw)");
			strSql.Append(" values (");
			strSql.Append("@ygxx_bh,@ygxx_bz,@ygxx_dby,@ygxx_dh,@ygxx_dz,@ygxx_fby,@ygxx_gz,@ygxx_mc,@ygxx_sby,@ygxx_xb,@ygxx_zw)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ygxx_bh", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_bz", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_dby", OleDbType.Date),
					new OleDbParameter("@ygxx_dh", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_dz", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_fby", OleDbType.Decimal),
					new OleDbParameter("@ygxx_gz", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_mc", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_sby", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_xb", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_zw", OleDbType.VarChar,50)};
			// OleDb binds these values by position, so their order must stay the same as the
			// column list in the insert text.
			parameters[0].Value = EmployeeNo;
			parameters[1].Value = Remark;
			parameters[2].Value = BirthDate;
			parameters[3].Value = Phone;
			parameters[4].Value = Address;
			parameters[5].Value = Salary;
			parameters[6].Value = JobTitle;
			parameters[7].Value = Name;
			parameters[8].Value = SocialInsurance;
			parameters[9].Value = Gender;
			parameters[10].Value = Position;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Writes all eleven columns of the row whose ygxx_bh equals EmployeeNo. Because the
			// key is both set and matched with the same value, this method cannot change an
			// existing key, and nothing is written if no row matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ygxx set ");
			strSql.Append("ygxx_bh=@ygxx_bh,");
			strSql.Append("ygxx_bz=@ygxx_bz,");
			strSql.Append("ygxx_dby=@ygxx_dby,");
			strSql.Append("ygxx_dh=@ygxx_dh,");
			strSql.Append("ygxx_dz=@ygxx_dz,");
			strSql.Append("ygxx_fby=@ygxx_fby,");
			strSql.Append("ygxx_gz=@ygxx_gz,");
			strSql.Append("ygxx_mc=@ygxx_mc,");
			strSql.Append("ygxx_sby=@ygxx_sby,");
			strSql.Append("ygxx_xb=@ygxx_xb,");
			strSql.Append("ygxx_zw=@ygxx_zw");
			strSql.Append(" where ygxx_bh=@ygxx_bh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ygxx_bh", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_bz", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_dby", OleDbType.Date),
					new OleDbParameter("@ygxx_dh", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_dz", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_fby", OleDbType.Decimal),
					new OleDbParameter("@ygxx_gz", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_mc", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_sby", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_xb", OleDbType.VarChar,50),
					new OleDbParameter("@ygxx_zw", OleDbType.VarChar,50)};
			// Values follow the same order as the SET list above, because OleDb binds them by
			// position.
			parameters[0].Value = EmployeeNo;
			parameters[1].Value = Remark;
			parameters[2].Value = BirthDate;
			parameters[3].Value = Phone;
			parameters[4].Value = Address;
			parameters[5].Value = Salary;
			parameters[6].Value = JobTitle;
			parameters[7].Value = Name;
			parameters[8].Value = SocialInsurance;
			parameters[9].Value = Gender;
			parameters[10].Value = Position;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string ygxx_bh)
		{
			
			// Deletes by the key argument rather than by EmployeeNo, so the object's properties
			// stay as they were after the row is gone.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ygxx ");
			strSql.Append(" where ygxx_bh=@ygxx_bh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ygxx_bh", OleDbType.VarChar,50)			};
			parameters[0].Value = ygxx_bh;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(string ygxx_bh)
		{
			
			// Does the same load as the key constructor, but on an existing object. If no row
			// matches, or the date or amount is null, the untouched fields keep whatever an
			// earlier load gave them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ygxx_bh,ygxx_bz,ygxx_dby,ygxx_dh,ygxx_dz,ygxx_fby,ygxx_gz,ygxx_mc,ygxx_sby,ygxx_xb,ygxx_zw ");
			strSql.Append(" FROM ygxx ");
			strSql.Append(" where ygxx_bh=@ygxx_bh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ygxx_bh", OleDbType.VarChar,50)			};
			parameters[0].Value = ygxx_bh;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				this.EmployeeNo=ds.Tables[0].Rows[0]["ygxx_bh"].ToString();
				this.Remark=ds.Tables[0].Rows[0]["ygxx_bz"].ToString();
				if(ds.Tables[0].Rows[0]["ygxx_dby"].ToString()!="")
				{
					this.BirthDate=DateTime.Parse(ds.Tables[0].Rows[0]["ygxx_dby"].ToString());
				}
				this.Phone=ds.Tables[0].Rows[0]["ygxx_dh"].ToString();
				this.Address=ds.Tables[0].Rows[0]["ygxx_dz"].ToString();
				if(ds.Tables[0].Rows[0]["ygxx_fby"].ToString()!="")
				{
					this.Salary=decimal.Parse(ds.Tables[0].Rows[0]["ygxx_fby"].ToString());
				}
				this.JobTitle=ds.Tables[0].Rows[0]["ygxx_gz"].ToString();
				this.Name=ds.Tables[0].Rows[0]["ygxx_mc"].ToString();
				this.SocialInsurance=ds.Tables[0].Rows[0]["ygxx_sby"].ToString();
				this.Gender=ds.Tables[0].Rows[0]["ygxx_xb"].ToString();
				this.Position=ds.Tables[0].Rows[0]["ygxx_zw"].ToString();
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Square brackets quote the column names. The result holds every column for each
			// selected row.
			strSql.Append("select [ygxx_bh],[ygxx_bz],[ygxx_dby],[ygxx_dh],[ygxx_dz],[ygxx_fby],[ygxx_gz],[ygxx_mc],[ygxx_sby],[ygxx_xb],[ygxx_zw] ");
			strSql.Append(" FROM ygxx ");
			// strWhere is placed after "where" unchanged. For example, "ygxx_mc like 'A%'" gives a
			// filtered query, while "" or spaces return every row. A null strWhere throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	} // End Class
} // End Namespace
