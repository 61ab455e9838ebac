/*
 * Holds one row of the Cpxm product table in twenty properties and moves it to and from the
 * database through DbHelperSQL. Add and Update send every property as a parameter, UpdateSl
 * adjusts only the stored quantity, and Delete and GetModel act on the row whose Cpxm_bm matches a
 * code passed in. GetModel fills this same instance instead of returning a new one, so an edit
 * usually runs GetModel, then changes to properties, then Update. GetList returns a DataSet of
 * rows chosen by a condition from the caller and leaves the instance's state alone.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// Cpxm:产品信息_bm(key)
	/// </summary>
	public class ProductItem
	{
        #region  成员变量
        /// <summary>
        /// Each field backs one property and matches the Cpxm column of the same name without the
        /// underscore; _cpxm_sl matches CPxm_sl, whose capital P is written the same way in every
        /// statement below.
        /// </summary>
        private string _cpxm_bm;
		private string _cpxm_ckbm;
		private string _cpxm_fdbh;
		private bool _cpxm_calc;
		private string _cpxm_kybm;
		private string _cpxm_kymc;
		private bool _cpxm_orzs;
		private decimal _cpxm_zsjf;
		private bool _cpxm_orkc;
		private decimal _cpxm_kcjf;
		private bool _cpxm_tc;
		private string _cpxm_mc;
		private decimal _cpxm_tcje;
		private string _cpxm_jp;
		private string _cpxm_dw;
		private decimal _cpxm_ysdj;
		private decimal _cpxm_cbdj;
		private decimal _cpxm_sl;
		private decimal _cpxm_zdzk;
		private string _cpxm_lxbm;
        #endregion


        #region  属性
        /// <summary>
        /// Update and UpdateSl find their row by comparing this value with Cpxm_bm, while Delete
        /// and GetModel take the key as an argument instead of reading this property.
        /// </summary>
        public string Code
        {
            set { _cpxm_bm = value; }
            get { return _cpxm_bm; }
        }
        public string WarehouseCode
        {
            set { _cpxm_ckbm = value; }
            get { return _cpxm_ckbm; }
        }
        public string BranchCode
        {
            set { _cpxm_fdbh = value; }
            get { return _cpxm_fdbh; }
        }
        public bool Cpxm_calc
        {
            set { _cpxm_calc = value; }
            get { return _cpxm_calc; }
        }
        public string SpecCode
        {
            set { _cpxm_kybm = value; }
            get { return _cpxm_kybm; }
        }
        public string SpecName
        {
            set { _cpxm_kymc = value; }
            get { return _cpxm_kymc; }
        }
        public bool GivesPoints
        {
            set { _cpxm_orzs = value; }
            get { return _cpxm_orzs; }
        }
        public decimal GiftPoints
        {
            set { _cpxm_zsjf = value; }
            get { return _cpxm_zsjf; }
        }
        public bool Cpxm_orkc
        {
            set { _cpxm_orkc = value; }
            get { return _cpxm_orkc; }
        }
        public decimal DeductedPoints
        {
            set { _cpxm_kcjf = value; }
            get { return _cpxm_kcjf; }
        }
        public bool IsBundle
        {
            set { _cpxm_tc = value; }
            get { return _cpxm_tc; }
        }
        public string Name
        {
            set { _cpxm_mc = value; }
            get { return _cpxm_mc; }
        }
        public decimal BundlePrice
        {
            set { _cpxm_tcje = value; }
            get { return _cpxm_tcje; }
        }
        public string ShortCode
        {
            set { _cpxm_jp = value; }
            get { return _cpxm_jp; }
        }
        public string Unit
        {
            set { _cpxm_dw = value; }
            get { return _cpxm_dw; }
        }
        public decimal ListPrice
        {
            set { _cpxm_ysdj = value; }
            get { return _cpxm_ysdj; }
        }
        public decimal CostPrice
        {
            set { _cpxm_cbdj = value; }
            get { return _cpxm_cbdj; }
        }
		/// <summary>
		/// Add and Update store this as the absolute quantity, but UpdateSl adds it to the stored
		/// value, so the same property is a total in one call and a change in the other.
		/// </summary>
		public decimal Quantity
		{
			set{ _cpxm_sl=value;}
			get{return _cpxm_sl;}
		}
        public decimal MinDiscount
        {
            set { _cpxm_zdzk = value; }
            get { return _cpxm_zdzk; }
        }
        public string TypeCode
        {
            set { _cpxm_lxbm = value; }
            get { return _cpxm_lxbm; }
        }
        #endregion
        #region  方法
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			// The column list, the placeholder list, the parameters array and the value
			// assignments below all follow the same order, and values are assigned by array index,
			// so a new column must go in at the same position in all four places.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Cpxm(");
			strSql.Append("Cpxm_bm,Cpxm_ckbm,Cpxm_fdbh,Cpxm_calc,Cpxm_kybm,Cpxm_kymc,Cpxm_orzs,Cpxm_zsjf,Cpxm_orkc,Cpxm_kcjf,Cpxm_tc,Cpxm_mc,Cpxm_tcje,Cpxm_jp,Cpxm_dw,Cpxm_ysdj,Cpxm_cbdj,CPxm_sl,Cpxm_zdzk,Cpxm_lxbm)");
			strSql.Append(" values (");
			strSql.Append("@Cpxm_bm,@Cpxm_ckbm,@Cpxm_fdbh,@Cpxm_calc,@Cpxm_kybm,@Cpxm_kymc,@Cpxm_orzs,@Cpxm_zsjf,@Cpxm_orkc,@Cpxm_kcjf,@Cpxm_tc,@Cpxm_mc,@Cpxm_tcje,@Cpxm_jp,@Cpxm_dw,@Cpxm_ysdj,@Cpxm_cbdj,@CPxm_sl,@Cpxm_zdzk,@Cpxm_lxbm)");
			// Strings are declared as VarChar of length 50 and flags as Boolean with size 2; the
			// index of each entry is what the assignments below depend on.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cpxm_bm", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_ckbm", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_fdbh", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_calc", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_kybm", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_kymc", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_orzs", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_zsjf", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_orkc", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_kcjf", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_tc", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_mc", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_tcje", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_jp", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_dw", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_ysdj", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_cbdj", OleDbType.Decimal),
					new OleDbParameter("@CPxm_sl", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_zdzk", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_lxbm", OleDbType.VarChar,50)};
			// Values come straight from the properties, so string properties never set are null,
			// and decimals and flags never set are 0 and false.
			parameters[0].Value = Code;
			parameters[1].Value = WarehouseCode;
			parameters[2].Value = BranchCode;
			parameters[3].Value = Cpxm_calc;
			parameters[4].Value = SpecCode;
			parameters[5].Value = SpecName;
			parameters[6].Value = GivesPoints;
			parameters[7].Value = GiftPoints;
			parameters[8].Value = Cpxm_orkc;
			parameters[9].Value = DeductedPoints;
			parameters[10].Value = IsBundle;
			parameters[11].Value = Name;
			parameters[12].Value = BundlePrice;
			parameters[13].Value = ShortCode;
			parameters[14].Value = Unit;
			parameters[15].Value = ListPrice;
			parameters[16].Value = CostPrice;
			parameters[17].Value = Quantity;
			parameters[18].Value = MinDiscount;
			parameters[19].Value = TypeCode;

			// The finished text and the filled array go to DbHelperSQL.ExecuteSql; nothing comes
			// back to the caller.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Writes every property over the row whose Cpxm_bm equals Code, Cpxm_bm included; the
			// parameters repeat Add's in content and order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Cpxm set ");
            strSql.Append("Cpxm_bm=@Cpxm_bm,");
			strSql.Append("Cpxm_ckbm=@Cpxm_ckbm,");
			strSql.Append("Cpxm_fdbh=@Cpxm_fdbh,");
			strSql.Append("Cpxm_calc=@Cpxm_calc,");
			strSql.Append("Cpxm_kybm=@Cpxm_kybm,");
			strSql.Append("Cpxm_kymc=@Cpxm_kymc,");
			strSql.Append("Cpxm_orzs=@Cpxm_orzs,");
			strSql.Append("Cpxm_zsjf=@Cpxm_zsjf,");
			strSql.Append("Cpxm_orkc=@Cpxm_orkc,");
			strSql.Append("Cpxm_kcjf=@Cpxm_kcjf,");
			strSql.Append("Cpxm_tc=@Cpxm_tc,");
			strSql.Append("Cpxm_mc=@Cpxm_mc,");
			strSql.Append("Cpxm_tcje=@Cpxm_tcje,");
			strSql.Append("Cpxm_jp=@Cpxm_jp,");
			strSql.Append("Cpxm_dw=@Cpxm_dw,");
			strSql.Append("Cpxm_ysdj=@Cpxm_ysdj,");
			strSql.Append("Cpxm_cbdj=@Cpxm_cbdj,");
			strSql.Append("CPxm_sl=@CPxm_sl,");
			strSql.Append("Cpxm_zdzk=@Cpxm_zdzk,");
			strSql.Append("Cpxm_lxbm=@Cpxm_lxbm");
			strSql.Append(" where Cpxm_bm=@Cpxm_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cpxm_bm", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_ckbm", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_fdbh", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_calc", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_kybm", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_kymc", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_orzs", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_zsjf", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_orkc", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_kcjf", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_tc", OleDbType.Boolean,2),
					new OleDbParameter("@Cpxm_mc", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_tcje", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_jp", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_dw", OleDbType.VarChar,50),
					new OleDbParameter("@Cpxm_ysdj", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_cbdj", OleDbType.Decimal),
					new OleDbParameter("@CPxm_sl", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_zdzk", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_lxbm", OleDbType.VarChar,50)};
			parameters[0].Value = Code;
			parameters[1].Value = WarehouseCode;
			parameters[2].Value = BranchCode;
			parameters[3].Value = Cpxm_calc;
			parameters[4].Value = SpecCode;
			parameters[5].Value = SpecName;
			parameters[6].Value = GivesPoints;
			parameters[7].Value = GiftPoints;
			parameters[8].Value = Cpxm_orkc;
			parameters[9].Value = DeductedPoints;
			parameters[10].Value = IsBundle;
			parameters[11].Value = Name;
			parameters[12].Value = BundlePrice;
			parameters[13].Value = ShortCode;
			parameters[14].Value = Unit;
			parameters[15].Value = ListPrice;
			parameters[16].Value = CostPrice;
			parameters[17].Value = Quantity;
			parameters[18].Value = MinDiscount;
			parameters[19].Value = TypeCode;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新产品数量
		/// </summary>
		public void UpdateSl()
		{
			// The change is done inside the database as CPxm_sl = CPxm_sl + @CPxm_sl, so the new
			// total comes from the stored value and not from this instance; for example a stored
			// 10 with Quantity -3 becomes 7. Only Quantity and Code are read, and all other
			// properties are ignored.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Cpxm set ");
			strSql.Append("CPxm_sl=CPxm_sl+@CPxm_sl");
			strSql.Append(" where Cpxm_bm=@Cpxm_bm ");
			// Quantity comes first and Code second because that is the order in which their
			// placeholders appear in the statement text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@CPxm_sl", OleDbType.Decimal),
					new OleDbParameter("@Cpxm_bm", OleDbType.VarChar,50)};
			parameters[0].Value = Quantity;
			parameters[1].Value = Code;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Cpxm_bm)
		{
			
			// Uses the argument, not the Code property, as the key; if no row has that code the
			// statement matches nothing, and this instance is never changed in either case.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Cpxm ");
			strSql.Append(" where Cpxm_bm=@Cpxm_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cpxm_bm", OleDbType.VarChar,50)			};
			parameters[0].Value = Cpxm_bm;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  void GetModel(string Cpxm_bm)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Cpxm_bm,Cpxm_ckbm,Cpxm_fdbh,Cpxm_calc,Cpxm_kybm,Cpxm_kymc,Cpxm_orzs,Cpxm_zsjf,Cpxm_orkc,Cpxm_kcjf,Cpxm_tc,Cpxm_mc,Cpxm_tcje,Cpxm_jp,Cpxm_dw,Cpxm_ysdj,Cpxm_cbdj,CPxm_sl,Cpxm_zdzk,Cpxm_lxbm ");
			strSql.Append(" FROM Cpxm ");
			strSql.Append(" where Cpxm_bm=@Cpxm_bm ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Cpxm_bm", OleDbType.VarChar,50)			};
			parameters[0].Value = Cpxm_bm;

			// Only the first table of the result is read.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// With no matching row nothing is assigned, so the instance keeps the values it had
			// before the call, and since the method returns nothing a caller cannot tell a miss
			// from a hit this way.
			if(ds.Tables[0].Rows.Count>0)
			{
				// String columns go through ToString, so a database null becomes an empty string
				// rather than null.
				Code=ds.Tables[0].Rows[0]["Cpxm_bm"].ToString();
				WarehouseCode=ds.Tables[0].Rows[0]["Cpxm_ckbm"].ToString();
				BranchCode=ds.Tables[0].Rows[0]["Cpxm_fdbh"].ToString();
				// A flag counts as true when its text is "1" or "true" in any letter case and as
				// false for any other non-empty text; a null column gives empty text and leaves
				// the property at its previous value. The same rule is repeated for Cpxm_orzs,
				// Cpxm_orkc and Cpxm_tc.
				if(ds.Tables[0].Rows[0]["Cpxm_calc"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Cpxm_calc"].ToString()=="1")||(ds.Tables[0].Rows[0]["Cpxm_calc"].ToString().ToLower()=="true"))
					{
						Cpxm_calc=true;
					}
					else
					{
						Cpxm_calc=false;
					}
				}
				SpecCode=ds.Tables[0].Rows[0]["Cpxm_kybm"].ToString();
				SpecName=ds.Tables[0].Rows[0]["Cpxm_kymc"].ToString();
				if(ds.Tables[0].Rows[0]["Cpxm_orzs"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Cpxm_orzs"].ToString()=="1")||(ds.Tables[0].Rows[0]["Cpxm_orzs"].ToString().ToLower()=="true"))
					{
						GivesPoints=true;
					}
					else
					{
						GivesPoints=false;
					}
				}
				// Decimal columns are parsed from their text with decimal.Parse, which uses the
				// current culture; empty text from a null skips the assignment, and text that does
				// not parse throws FormatException. The same pattern covers every decimal column
				// below.
				if(ds.Tables[0].Rows[0]["Cpxm_zsjf"].ToString()!="")
				{
					GiftPoints=decimal.Parse(ds.Tables[0].Rows[0]["Cpxm_zsjf"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Cpxm_orkc"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Cpxm_orkc"].ToString()=="1")||(ds.Tables[0].Rows[0]["Cpxm_orkc"].ToString().ToLower()=="true"))
					{
						Cpxm_orkc=true;
					}
					else
					{
						Cpxm_orkc=false;
					}
				}
				if(ds.Tables[0].Rows[0]["Cpxm_kcjf"].ToString()!="")
				{
					DeductedPoints=decimal.Parse(ds.Tables[0].Rows[0]["Cpxm_kcjf"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Cpxm_tc"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["Cpxm_tc"].ToString()=="1")||(ds.Tables[0].Rows[0]["Cpxm_tc"].ToString().ToLower()=="true"))
					{
						IsBundle=true;
					}
					else
					{
						IsBundle=false;
					}
				}
				Name=ds.Tables[0].Rows[0]["Cpxm_mc"].ToString();
				if(ds.Tables[0].Rows[0]["Cpxm_tcje"].ToString()!="")
				{
					BundlePrice=decimal.Parse(ds.Tables[0].Rows[0]["Cpxm_tcje"].ToString());
				}
				ShortCode=ds.Tables[0].Rows[0]["Cpxm_jp"].ToString();
				Unit=ds.Tables[0].Rows[0]["Cpxm_dw"].ToString();
				if(ds.Tables[0].Rows[0]["Cpxm_ysdj"].ToString()!="")
				{
					ListPrice=decimal.Parse(ds.Tables[0].Rows[0]["Cpxm_ysdj"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Cpxm_cbdj"].ToString()!="")
				{
					CostPrice=decimal.Parse(ds.Tables[0].Rows[0]["Cpxm_cbdj"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CPxm_sl"].ToString()!="")
				{
					Quantity=decimal.Parse(ds.Tables[0].Rows[0]["CPxm_sl"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Cpxm_zdzk"].ToString()!="")
				{
					MinDiscount=decimal.Parse(ds.Tables[0].Rows[0]["Cpxm_zdzk"].ToString());
				}
				TypeCode=ds.Tables[0].Rows[0]["Cpxm_lxbm"].ToString();
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns rows as a DataSet without changing this instance; the columns are listed
			// alphabetically in brackets, so their order differs from GetModel and callers should
			// read them by name.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select [Cpxm_bm],[Cpxm_calc],[Cpxm_cbdj],[Cpxm_ckbm],[Cpxm_dw],[Cpxm_fdbh],[Cpxm_jp],[Cpxm_kcjf],[Cpxm_kybm],[Cpxm_kymc],[Cpxm_lxbm],[Cpxm_mc],[Cpxm_orkc],[Cpxm_orzs],[CPxm_sl],[Cpxm_tc],[Cpxm_tcje],[Cpxm_ysdj],[Cpxm_zdzk],[Cpxm_zsjf] ");
			strSql.Append(" FROM Cpxm ");
			// strWhere is appended as written after the word where, so it must be a complete
			// condition such as Cpxm_tc=1; empty or whitespace-only text returns every row, and a
			// null argument throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This call passes no parameters, so any values must already be written into the
			// condition text.
			return DbHelperSQL.Query(strSql.ToString());
		}

        #endregion  成员方法
	}
}
