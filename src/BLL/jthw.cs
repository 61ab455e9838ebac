/*
 * Represents one row of the jthw table as twelve settable properties and can insert, delete or
 * list such rows. Add copies the properties into an insert, so they must be set before it is
 * called. Delete and GetList work from their arguments alone and ignore instance state. Each
 * statement is handed to DbHelperSQL, and the writes use OleDbParameter arrays bound by position.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// 数据访问类:jthw
	/// </summary>	
	public class jthw
	{
		public jthw()
		{}
		#region  BasicMethod
        private string _zdh;
        private string _jxckind;
        private string _dw;
        /// <summary>
        /// Defaults to DateTime.MinValue if never set, and Add sends it as is.
        /// </summary>
        private DateTime _created;
        private string _code;
        private string _name;
        private decimal _price;
        private decimal _sale;
        /// <summary>
        /// The only integer field. Add binds it as a 4-byte OLE DB Integer, while price and sale go
        /// out as Decimal.
        /// </summary>
        private int _weight;
        private string _kindcode;
        private string _kindname;
        private string _users;		


		public string zdh
		{
			set{ _zdh=value;}
			get{return _zdh;}
		}
		public string jxckind
		{
			set{ _jxckind=value;}
			get{return _jxckind;}
		}
		public string dw
		{
			set{ _dw=value;}
			get{return _dw;}
		}
		public DateTime created
		{
			set{ _created=value;}
			get{return _created;}
		}
		public string code
		{
			set{ _code=value;}
			get{return _code;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public decimal price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public decimal sale
		{
			set{ _sale=value;}
			get{return _sale;}
		}
		public int weight
		{
			set{ _weight=value;}
			get{return _weight;}
		}
		public string kindcode
		{
			set{ _kindcode=value;}
			get{return _kindcode;}
		}
		public string kindname
		{
			set{ _kindname=value;}
			get{return _kindname;}
		}
		public string users
		{
			set{ _users=value;}
			get{return _users;}
		}
		
	
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            // The column list, placeholders, parameter array and value assignments must stay in
            // the same order. OLE DB binds by position, so adding a column to one list but not the
            // others shifts every later value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into jthw(");
            strSql.Append("zdh,jxckind,dw,created,code,name,price,sale,weight,kindcode,kindname,users)");
            strSql.Append(" values (");
            strSql.Append("@zdh,@jxckind,@dw,@created,@code,@name,@price,@sale,@weight,@kindcode,@kindname,@users)");
            OleDbParameter[] parameters = {
					new OleDbParameter("@zdh", OleDbType.VarChar,50),
					new OleDbParameter("@jxckind", OleDbType.VarChar,50),
					new OleDbParameter("@dw", OleDbType.VarChar,50),
					new OleDbParameter("@created", OleDbType.Date),
					new OleDbParameter("@code", OleDbType.VarChar,50),
					new OleDbParameter("@name", OleDbType.VarChar,50),
					new OleDbParameter("@price", OleDbType.Decimal),
					new OleDbParameter("@sale", OleDbType.Decimal),
					new OleDbParameter("@weight", OleDbType.Integer,4),
					new OleDbParameter("@kindcode", OleDbType.VarChar,50),
					new OleDbParameter("@kindname", OleDbType.VarChar,50),
					new OleDbParameter("@users", OleDbType.VarChar,50)};
            parameters[0].Value = zdh;
            parameters[1].Value = jxckind;
            parameters[2].Value = dw;
            parameters[3].Value = created;
            parameters[4].Value = code;
            parameters[5].Value = name;
            parameters[6].Value = price;
            parameters[7].Value = sale;
            parameters[8].Value = weight;
            parameters[9].Value = kindcode;
            parameters[10].Value = kindname;
            parameters[11].Value = users;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string  zdh)
		{
			
			// Removes every jthw row whose zdh equals the argument. The argument shadows the zdh
			// property, so the instance's own zdh is not used.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from jthw ");
			strSql.Append(" where zdh=@zdh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@zdh", OleDbType.VarChar,50)			};
			parameters[0].Value = zdh;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere goes after " where " unchanged. Blank text lists the whole table and null
			// throws at Trim. Columns come back alphabetically rather than in Add's order, so read
			// them by name.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select [code],[created],[dw],[jxckind],[kindcode],[kindname],[name],[price],[sale],[users],[weight],[zdh] ");
            strSql.Append(" FROM jthw ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  ExtensionMethod
	}
}
