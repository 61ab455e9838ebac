/*
 * Maps one row of the Hydj table onto an object with seven fields and moves that data between the
 * object and the database. The code-taking constructor or GetModel fills the fields from the row
 * whose Hydj_bm matches. Add inserts the current field values as a new row, and Update writes them
 * to the row whose Hydj_bm equals GradeCode, so the fields must be set before either call. Delete
 * and GetList take their criteria as arguments and leave the fields untouched. Every query goes
 * through DbHelperSQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// MemberGrade:insert, update, delete, list, model, etc.
	/// </summary>
	public class MemberGrade
	{
		/// <summary>
		/// Leaves the strings null and the numbers zero, ready for the properties to be set before
		/// Add.
		/// </summary>
		public MemberGrade()
		{}
		#region Model
		/// <summary>
		/// Holds the key value: the constructor, GetModel and Update all find their row by matching
		/// Hydj_bm against it.
		/// </summary>
		private string _gradeCode;
		private string _name;
		private decimal _discountRatio;
		private decimal _hydj_rate;
		private decimal _amount;
		private int _validCount;
		private int _validDays;
		public string GradeCode
		{
			set{ _gradeCode=value;}
			get{return _gradeCode;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public decimal DiscountRatio
		{
			set{ _discountRatio=value;}
			get{return _discountRatio;}
		}
		public decimal Hydj_rate
		{
			set{ _hydj_rate=value;}
			get{return _hydj_rate;}
		}
		public decimal Amount
		{
			set{ _amount=value;}
			get{return _amount;}
		}
		public int ValidCount
		{
			set{ _validCount=value;}
			get{return _validCount;}
		}
		public int ValidDays
		{
			set{ _validDays=value;}
			get{return _validDays;}
		}
		#endregion Model
		#region Constructors

	
		/// <summary>
		/// Loads the grade with the given code. If no row matches, no error is raised and the
		/// object keeps its defaults: null strings and zero numbers.
		/// </summary>
		public MemberGrade(string Hydj_bm)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Hydj_bm,Hydj_mc,Hydj_dzbl,Hydj_rate,hydj_je,yxcs,yxts ");
			strSql.Append(" FROM Hydj ");
			strSql.Append(" where Hydj_bm=@Hydj_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Hydj_bm", OleDbType.VarChar,50)			};
			parameters[0].Value = Hydj_bm;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row is read, so if several rows share a code the others are ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL arrives as DBNull rather than null, so this test passes, and
				// DBNull.ToString() yields an empty string; a NULL Hydj_mc therefore becomes ""
				// rather than null.
				if(ds.Tables[0].Rows[0]["Hydj_bm"]!=null)
				{
					this.GradeCode=ds.Tables[0].Rows[0]["Hydj_bm"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Hydj_mc"]!=null)
				{
					this.Name=ds.Tables[0].Rows[0]["Hydj_mc"].ToString();
				}
				// The empty-string test is what catches DBNull for numeric columns: a NULL
				// Hydj_dzbl skips decimal.Parse, so DiscountRatio stays at 0 instead of throwing.
				if(ds.Tables[0].Rows[0]["Hydj_dzbl"]!=null && ds.Tables[0].Rows[0]["Hydj_dzbl"].ToString()!="")
				{
					this.DiscountRatio=decimal.Parse(ds.Tables[0].Rows[0]["Hydj_dzbl"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Hydj_rate"]!=null && ds.Tables[0].Rows[0]["Hydj_rate"].ToString()!="")
				{
					this.Hydj_rate=decimal.Parse(ds.Tables[0].Rows[0]["Hydj_rate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["hydj_je"]!=null && ds.Tables[0].Rows[0]["hydj_je"].ToString()!="")
				{
					this.Amount=decimal.Parse(ds.Tables[0].Rows[0]["hydj_je"].ToString());
				}
				if(ds.Tables[0].Rows[0]["yxcs"]!=null && ds.Tables[0].Rows[0]["yxcs"].ToString()!="")
				{
					// The value is parsed from its text form, so a stored value with a fractional
					// part, such as "2.5", would make int.Parse throw.
					this.ValidCount=int.Parse(ds.Tables[0].Rows[0]["yxcs"].ToString());
				}
				if(ds.Tables[0].Rows[0]["yxts"]!=null && ds.Tables[0].Rows[0]["yxts"].ToString()!="")
				{
					this.ValidDays=int.Parse(ds.Tables[0].Rows[0]["yxts"].ToString());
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
			strSql.Append("insert into Hydj(");
			strSql.Append("Hydj_bm,Hydj_mc,Hydj_dzbl,Hydj_rate,hydj_je,yxcs,yxts)");
			strSql.Append(" values (");
			strSql.Append("@Hydj_bm,@Hydj_mc,@Hydj_dzbl,@Hydj_rate,@hydj_je,@yxcs,@yxts)");
			// The array order mirrors the column list and the placeholder order. OleDb binds
			// parameters by position, so all three must change together when a column is added.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Hydj_bm", OleDbType.VarChar,50),
					new OleDbParameter("@Hydj_mc", OleDbType.VarChar,50),
					new OleDbParameter("@Hydj_dzbl", OleDbType.Decimal),
					new OleDbParameter("@Hydj_rate", OleDbType.Decimal),
					new OleDbParameter("@hydj_je", OleDbType.Decimal),
					new OleDbParameter("@yxcs", OleDbType.Integer,4),
					new OleDbParameter("@yxts", OleDbType.Integer,4)};
			parameters[0].Value = GradeCode;
			parameters[1].Value = Name;
			parameters[2].Value = DiscountRatio;
			parameters[3].Value = Hydj_rate;
			parameters[4].Value = Amount;
			parameters[5].Value = ValidCount;
			parameters[6].Value = ValidDays;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Sets every column of the row whose Hydj_bm equals GradeCode. Because the same value
			// both finds the row and is written to it, this method cannot give a grade a new code.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Hydj set ");
			strSql.Append("Hydj_bm=@Hydj_bm,");
			strSql.Append("Hydj_mc=@Hydj_mc,");
			strSql.Append("Hydj_dzbl=@Hydj_dzbl,");
			strSql.Append("Hydj_rate=@Hydj_rate,");
			strSql.Append("hydj_je=@hydj_je,");
			strSql.Append("yxcs=@yxcs,");
			strSql.Append("yxts=@yxts");
			strSql.Append(" where Hydj_bm=@Hydj_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Hydj_bm", OleDbType.VarChar,50),
					new OleDbParameter("@Hydj_mc", OleDbType.VarChar,50),
					new OleDbParameter("@Hydj_dzbl", OleDbType.Decimal),
					new OleDbParameter("@Hydj_rate", OleDbType.Decimal),
					new OleDbParameter("@hydj_je", OleDbType.Decimal),
					new OleDbParameter("@yxcs", OleDbType.Integer,4),
					new OleDbParameter("@yxts", OleDbType.Integer,4)};
			parameters[0].Value = GradeCode;
			parameters[1].Value = Name;
			parameters[2].Value = DiscountRatio;
			parameters[3].Value = Hydj_rate;
			parameters[4].Value = Amount;
			parameters[5].Value = ValidCount;
			parameters[6].Value = ValidDays;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Hydj_bm)
		{
			
			// Uses the argument, not GradeCode, and leaves the fields unchanged. A code with no
			// matching row deletes nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Hydj ");
			strSql.Append(" where Hydj_bm=@Hydj_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Hydj_bm", OleDbType.VarChar,50)			};
			parameters[0].Value = Hydj_bm;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(string Hydj_bm)
		{
			
			// Does the same as the code-taking constructor, but on an existing object.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Hydj_bm,Hydj_mc,Hydj_dzbl,Hydj_rate,hydj_je,yxcs,yxts ");
			strSql.Append(" FROM Hydj ");
			strSql.Append(" where Hydj_bm=@Hydj_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Hydj_bm", OleDbType.VarChar,50)			};
			parameters[0].Value = Hydj_bm;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row matches, or a numeric column is NULL, the fields keep their previous
			// values rather than being reset. An object reused for a missing code therefore still
			// shows the earlier grade's data.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["Hydj_bm"]!=null)
				{
					this.GradeCode=ds.Tables[0].Rows[0]["Hydj_bm"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Hydj_mc"]!=null)
				{
					this.Name=ds.Tables[0].Rows[0]["Hydj_mc"].ToString();
				}
				if(ds.Tables[0].Rows[0]["Hydj_dzbl"]!=null && ds.Tables[0].Rows[0]["Hydj_dzbl"].ToString()!="")
				{
					this.DiscountRatio=decimal.Parse(ds.Tables[0].Rows[0]["Hydj_dzbl"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Hydj_rate"]!=null && ds.Tables[0].Rows[0]["Hydj_rate"].ToString()!="")
				{
					this.Hydj_rate=decimal.Parse(ds.Tables[0].Rows[0]["Hydj_rate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["hydj_je"]!=null && ds.Tables[0].Rows[0]["hydj_je"].ToString()!="")
				{
					this.Amount=decimal.Parse(ds.Tables[0].Rows[0]["hydj_je"].ToString());
				}
				if(ds.Tables[0].Rows[0]["yxcs"]!=null && ds.Tables[0].Rows[0]["yxcs"].ToString()!="")
				{
					this.ValidCount=int.Parse(ds.Tables[0].Rows[0]["yxcs"].ToString());
				}
				if(ds.Tables[0].Rows[0]["yxts"]!=null && ds.Tables[0].Rows[0]["yxts"].ToString()!="")
				{
					this.ValidDays=int.Parse(ds.Tables[0].Rows[0]["yxts"].ToString());
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended verbatim after " where ". An empty or whitespace-only string
			// returns every row, and null throws on Trim.
			StringBuilder strSql=new StringBuilder();
			// The column order here differs from the other selects, so callers that read by index
			// get this order.
			strSql.Append("select [Hydj_bm],[Hydj_dzbl],[hydj_je],[Hydj_mc],[Hydj_rate],[yxcs],[yxts] ");
			strSql.Append(" FROM Hydj ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  Method
	}
}
