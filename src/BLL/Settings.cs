/*
 * Holds one row of the xtsz settings table in memory and moves it between this object and the
 * database through the DbHelperSQL helper. The keyed constructor, GetModel and xtszList run the
 * same 23-column select and copy the first returned row into the properties. They turn flag
 * columns into bools and numeric columns into decimals, and they skip empty values. Add and Update
 * work the other way, sending every property as a typed OleDb parameter, so callers fill or load
 * the properties before calling them. Delete removes rows by key, and GetList returns a raw
 * DataSet for an optional filter without touching the object's fields.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;

namespace School.BLL
{
	/// <summary>
	/// Settings
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// Empty constructor for building a new row in code. Every string property starts as null,
		/// every bool as false and every decimal as 0 until the caller sets them or calls GetModel
		/// or xtszList.
		/// </summary>
		public Settings()
		{}
		#region Model
		/// <summary>
		/// Each of the 23 fields backs one public property and matches one xtsz column of the same
		/// name without the leading underscore. The loaders, Add and Update all depend on this
		/// one-to-one mapping, so a new column needs a field, a property and an entry in every
		/// query and parameter list.
		/// </summary>
		private string _xtsz_szbh;
		private bool _xtsz_kdq;
		private bool _xtsz_tx;
		private decimal _xtsz_txsr;
		private decimal _xtsz_txkye;
		private decimal _xtsz_txkc;
		private bool _xtsz_jzdy;
		private bool _xtsz_czdy;
		private string _xtsz_dyjmc;
		private string _xtsz_dyjcom;
		private string _xtsz_dysize;
		private bool _xtsz_xfo;
		private string _xtsz_bta;
		private string _xtsz_btb;
		private string _xtsz_jza;
		private string _xtsz_jzb;
		private decimal _xtsz_xfn;
		private bool _xtsz_jso;
		private decimal _xtsz_jsn;
        private bool _xtsz_sdgg;
        private bool _xtsz_kssl;
        private bool _xtsz_sdgxf;
        private bool _xtsz_skrc;
		/// <summary>
		/// Key of the settings row. Add inserts it, Update and Delete match rows on it, and the
		/// loaders copy it back as text, so a null column comes back as an empty string.
		/// </summary>
		public string SettingCode
		{
			set{ _xtsz_szbh=value;}
			get{return _xtsz_szbh;}
		}
		/// <summary>
		/// Mapped to column xtsz_kdq. The loaders set it only when that column's text is nonempty,
		/// so a null column leaves whatever value the instance already had.
		/// </summary>
		public bool AllowOverdraft
		{
			set{ _xtsz_kdq=value;}
			get{return _xtsz_kdq;}
		}
		public bool AlertEnabled
		{
			set{ _xtsz_tx=value;}
			get{return _xtsz_tx;}
		}
		/// <summary>
		/// Mapped to column xtsz_txsr. This and the other decimal properties are filled with
		/// decimal.Parse on the column's text, and stay unchanged when that text is empty.
		/// </summary>
		public decimal AlertIncomeLimit
		{
			set{ _xtsz_txsr=value;}
			get{return _xtsz_txsr;}
		}
		public decimal AlertBalanceLimit
		{
			set{ _xtsz_txkye=value;}
			get{return _xtsz_txkye;}
		}
		public decimal AlertStockLimit
		{
			set{ _xtsz_txkc=value;}
			get{return _xtsz_txkc;}
		}
		public bool ReceiptPrintEnabled
		{
			set{ _xtsz_jzdy=value;}
			get{return _xtsz_jzdy;}
		}
		public bool ReportPrintEnabled
		{
			set{ _xtsz_czdy=value;}
			get{return _xtsz_czdy;}
		}
		/// <summary>
		/// Mapped to column xtsz_dyjmc. Unlike the flags and decimals, text properties are always
		/// overwritten by a load, with an empty string for a null column.
		/// </summary>
		public string PrinterName
		{
			set{ _xtsz_dyjmc=value;}
			get{return _xtsz_dyjmc;}
		}
		public string PrinterPort
		{
			set{ _xtsz_dyjcom=value;}
			get{return _xtsz_dyjcom;}
		}
		/// <summary>
		/// Mapped to column xtsz_dysize under the same name, and sent by Add and Update as a
		/// VarChar of size 50.
		/// </summary>
		public string xtsz_dysize
		{
			set{ _xtsz_dysize=value;}
			get{return _xtsz_dysize;}
		}
		public bool FooterEnabled
		{
			set{ _xtsz_xfo=value;}
			get{return _xtsz_xfo;}
		}
		/// <summary>
		/// Mapped to column xtsz_bta. HeaderLineB, FooterLineA and FooterLineB map to xtsz_btb,
		/// xtsz_jza and xtsz_jzb in the same way.
		/// </summary>
		public string HeaderLineA
		{
			set{ _xtsz_bta=value;}
			get{return _xtsz_bta;}
		}
		public string HeaderLineB
		{
			set{ _xtsz_btb=value;}
			get{return _xtsz_btb;}
		}
		public string FooterLineA
		{
			set{ _xtsz_jza=value;}
			get{return _xtsz_jza;}
		}
		public string FooterLineB
		{
			set{ _xtsz_jzb=value;}
			get{return _xtsz_jzb;}
		}
		/// <summary>
		/// Mapped to column xtsz_xfn and sent as OleDbType.Decimal. SummaryLimit maps to xtsz_jsn
		/// in the same way.
		/// </summary>
		public decimal AmountLimit
		{
			set{ _xtsz_xfn=value;}
			get{return _xtsz_xfn;}
		}
		public bool SummaryEnabled
		{
			set{ _xtsz_jso=value;}
			get{return _xtsz_jso;}
		}
		public decimal SummaryLimit
		{
			set{ _xtsz_jsn=value;}
			get{return _xtsz_jsn;}
		}

        /// <summary>
        /// The last four flags map to xtsz_sdgg, xtsz_kssl, xtsz_sdgxf and xtsz_skrc. They follow
        /// the same load rule as the earlier flags: "1" or any casing of "true" gives true, other
        /// nonempty text gives false, and empty text leaves the value unchanged.
        /// </summary>
        public bool LockAnnouncement
        {
            set { _xtsz_sdgg = value; }
            get { return _xtsz_sdgg; }
        }
        public bool QuantityEnabled
        {
            set { _xtsz_kssl = value; }
            get { return _xtsz_kssl; }
        }
        public bool LockFeeEnabled
        {
            set { _xtsz_sdgxf = value; }
            get { return _xtsz_sdgxf; }
        }
        public bool CashDrawerEnabled
        {
            set { _xtsz_skrc = value; }
            get { return _xtsz_skrc; }
        }
        #endregion Model

        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Settings(string xtsz_szbh)
		{   
			// Loading constructor: builds a parameterised select for one key and copies the first
			// matching row into the properties. If no row matches, the object keeps the defaults
			// of the empty constructor, with null strings, false flags and zero decimals, and the
			// caller is not told that the row was missing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select xtsz_szbh,xtsz_kdq,xtsz_tx,xtsz_txsr,xtsz_txkye,xtsz_txkc,xtsz_jzdy,xtsz_czdy,xtsz_dyjmc,xtsz_dyjcom,xtsz_dysize,xtsz_xfo,xtsz_bta,xtsz_btb,xtsz_jza,xtsz_jzb,xtsz_xfn,xtsz_jso,xtsz_jsn,xtsz_sdgg,xtsz_kssl,xtsz_sdgxf,xtsz_skrc ");
			strSql.Append(" FROM xtsz ");
			strSql.Append(" where xtsz_szbh=@xtsz_szbh ");
			// The key goes in as a VarChar parameter of size 50 rather than being joined into the
			// SQL text, so quotes in the key can't change the statement.
			OleDbParameter[] parameters = {
					new OleDbParameter("@xtsz_szbh", OleDbType.VarChar,50)			};
			parameters[0].Value = xtsz_szbh;

			// The loader reads only Tables[0], so it expects the helper to return a DataSet with
			// at least one table even when no rows match.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row is read. If several rows share a key, the rest are ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString on a database null gives an empty string, so a null key column becomes
				// "" here rather than null.
				this.SettingCode=ds.Tables[0].Rows[0]["xtsz_szbh"].ToString();
				// The non-empty guard is what keeps a null or empty flag column from overwriting
				// the current value. For a fresh instance this leaves the default false.
				if(ds.Tables[0].Rows[0]["xtsz_kdq"].ToString()!="")
				{
					// Worked cases: "1" gives true, "True" lowers to "true" and gives true, and
					// "0", "False" or "yes" give false. An empty string never reaches this test.
					if((ds.Tables[0].Rows[0]["xtsz_kdq"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_kdq"].ToString().ToLower()=="true"))
					{
						this.AllowOverdraft=true;
					}
					else
					{
						this.AllowOverdraft=false;
					}
				}
				if(ds.Tables[0].Rows[0]["xtsz_tx"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["xtsz_tx"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_tx"].ToString().ToLower()=="true"))
					{
						this.AlertEnabled=true;
					}
					else
					{
						this.AlertEnabled=false;
					}
				}
				// Numeric columns are handled in the same way: empty text is skipped and any other
				// text is parsed.
				if(ds.Tables[0].Rows[0]["xtsz_txsr"].ToString()!="")
				{
					// decimal.Parse uses the current culture and throws FormatException on text it
					// can't read. For example, "12.50" becomes 12.50m, while a stray non-numeric
					// value stops the rest of the load with an exception.
					this.AlertIncomeLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txsr"].ToString());
				}
				if(ds.Tables[0].Rows[0]["xtsz_txkye"].ToString()!="")
				{
					this.AlertBalanceLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txkye"].ToString());
				}
				if(ds.Tables[0].Rows[0]["xtsz_txkc"].ToString()!="")
				{
					this.AlertStockLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txkc"].ToString());
				}
				if(ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString().ToLower()=="true"))
					{
						this.ReceiptPrintEnabled=true;
					}
					else
					{
						this.ReceiptPrintEnabled=false;
					}
				}
				if(ds.Tables[0].Rows[0]["xtsz_czdy"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["xtsz_czdy"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_czdy"].ToString().ToLower()=="true"))
					{
						this.ReportPrintEnabled=true;
					}
					else
					{
						this.ReportPrintEnabled=false;
					}
				}
				// The three printer text columns are copied without a guard. Null becomes "", so
				// after a successful load these properties are never null.
				this.PrinterName=ds.Tables[0].Rows[0]["xtsz_dyjmc"].ToString();
				this.PrinterPort=ds.Tables[0].Rows[0]["xtsz_dyjcom"].ToString();
				this.xtsz_dysize=ds.Tables[0].Rows[0]["xtsz_dysize"].ToString();
				if(ds.Tables[0].Rows[0]["xtsz_xfo"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["xtsz_xfo"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_xfo"].ToString().ToLower()=="true"))
					{
						this.FooterEnabled=true;
					}
					else
					{
						this.FooterEnabled=false;
					}
				}
				// The header and footer text columns follow the same unguarded copy.
				this.HeaderLineA=ds.Tables[0].Rows[0]["xtsz_bta"].ToString();
				this.HeaderLineB=ds.Tables[0].Rows[0]["xtsz_btb"].ToString();
				this.FooterLineA=ds.Tables[0].Rows[0]["xtsz_jza"].ToString();
				this.FooterLineB=ds.Tables[0].Rows[0]["xtsz_jzb"].ToString();
				if(ds.Tables[0].Rows[0]["xtsz_xfn"].ToString()!="")
				{
					this.AmountLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_xfn"].ToString());
				}
				if(ds.Tables[0].Rows[0]["xtsz_jso"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["xtsz_jso"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_jso"].ToString().ToLower()=="true"))
					{
						this.SummaryEnabled=true;
					}
					else
					{
						this.SummaryEnabled=false;
					}
				}
				// Same parse-if-nonempty rule as the other decimal columns. An exception here
				// leaves the flags below still at their earlier values.
				if(ds.Tables[0].Rows[0]["xtsz_jsn"].ToString()!="")
				{
					this.SummaryLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_jsn"].ToString());
				}
                if (ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString().ToLower() == "true"))
                    {
                        this.LockAnnouncement = true;
                    }
                    else
                    {
                        this.LockAnnouncement = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_kssl"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_kssl"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_kssl"].ToString().ToLower() == "true"))
                    {
                        this.QuantityEnabled = true;
                    }
                    else
                    {
                        this.QuantityEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString().ToLower() == "true"))
                    {
                        this.LockFeeEnabled = true;
                    }
                    else
                    {
                        this.LockFeeEnabled = false;
                    }
                }
                // The last flag is handled like the others. After this the instance reflects the
                // row, except for flag and decimal columns that were empty.
                if (ds.Tables[0].Rows[0]["xtsz_skrc"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_skrc"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_skrc"].ToString().ToLower() == "true"))
                    {
                        this.CashDrawerEnabled = true;
                    }
                    else
                    {
                        this.CashDrawerEnabled = false;
                    }
                }
        
			}
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(string xtsz_szbh)
        {   
            // Same select, key parameter and per-column conversion as the loading constructor, but
            // applied to an instance that already exists. Because empty flag and decimal columns
            // are skipped, a reused object can keep values from an earlier load or from the caller
            // for those columns. A missing row changes nothing at all.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select xtsz_szbh,xtsz_kdq,xtsz_tx,xtsz_txsr,xtsz_txkye,xtsz_txkc,xtsz_jzdy,xtsz_czdy,xtsz_dyjmc,xtsz_dyjcom,xtsz_dysize,xtsz_xfo,xtsz_bta,xtsz_btb,xtsz_jza,xtsz_jzb,xtsz_xfn,xtsz_jso,xtsz_jsn,xtsz_sdgg,xtsz_kssl,xtsz_sdgxf,xtsz_skrc ");
            strSql.Append(" FROM xtsz ");
            strSql.Append(" where xtsz_szbh=@xtsz_szbh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@xtsz_szbh", OleDbType.VarChar,50)			};
            parameters[0].Value = xtsz_szbh;

            // Runs the query through the shared helper; any failure the helper raises passes
            // straight to the caller.
            DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            // With zero rows the method returns quietly, so callers that need to know the row
            // exists must check SettingCode or another property themselves.
            if(ds.Tables[0].Rows.Count>0)
            {
                // Text columns are overwritten even when empty, which differs from the guarded
                // flag and decimal columns below.
                this.SettingCode=ds.Tables[0].Rows[0]["xtsz_szbh"].ToString();
                // The flag decoding from here down is the same as in the constructor: "1" or
                // case-insensitive "true" sets true, other nonempty text sets false, and empty
                // text is skipped.
                if(ds.Tables[0].Rows[0]["xtsz_kdq"].ToString()!="")
                {
                    if((ds.Tables[0].Rows[0]["xtsz_kdq"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_kdq"].ToString().ToLower()=="true"))
                    {
                        this.AllowOverdraft=true;
                    }
                    else
                    {
                        this.AllowOverdraft=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["xtsz_tx"].ToString()!="")
                {
                    if((ds.Tables[0].Rows[0]["xtsz_tx"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_tx"].ToString().ToLower()=="true"))
                    {
                        this.AlertEnabled=true;
                    }
                    else
                    {
                        this.AlertEnabled=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["xtsz_txsr"].ToString()!="")
                {
                    this.AlertIncomeLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txsr"].ToString());
                }
                if(ds.Tables[0].Rows[0]["xtsz_txkye"].ToString()!="")
                {
                    this.AlertBalanceLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txkye"].ToString());
                }
                if(ds.Tables[0].Rows[0]["xtsz_txkc"].ToString()!="")
                {
                    this.AlertStockLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txkc"].ToString());
                }
                if(ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString()!="")
                {
                    if((ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString().ToLower()=="true"))
                    {
                        this.ReceiptPrintEnabled=true;
                    }
                    else
                    {
                        this.ReceiptPrintEnabled=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["xtsz_czdy"].ToString()!="")
                {
                    if((ds.Tables[0].Rows[0]["xtsz_czdy"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_czdy"].ToString().ToLower()=="true"))
                    {
                        this.ReportPrintEnabled=true;
                    }
                    else
                    {
                        this.ReportPrintEnabled=false;
                    }
                }
                this.PrinterName=ds.Tables[0].Rows[0]["xtsz_dyjmc"].ToString();
                this.PrinterPort=ds.Tables[0].Rows[0]["xtsz_dyjcom"].ToString();
                this.xtsz_dysize=ds.Tables[0].Rows[0]["xtsz_dysize"].ToString();
                if(ds.Tables[0].Rows[0]["xtsz_xfo"].ToString()!="")
                {
                    if((ds.Tables[0].Rows[0]["xtsz_xfo"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_xfo"].ToString().ToLower()=="true"))
                    {
                        this.FooterEnabled=true;
                    }
                    else
                    {
                        this.FooterEnabled=false;
                    }
                }
                this.HeaderLineA=ds.Tables[0].Rows[0]["xtsz_bta"].ToString();
                this.HeaderLineB=ds.Tables[0].Rows[0]["xtsz_btb"].ToString();
                this.FooterLineA=ds.Tables[0].Rows[0]["xtsz_jza"].ToString();
                this.FooterLineB=ds.Tables[0].Rows[0]["xtsz_jzb"].ToString();
                if(ds.Tables[0].Rows[0]["xtsz_xfn"].ToString()!="")
                {
                    this.AmountLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_xfn"].ToString());
                }
                if(ds.Tables[0].Rows[0]["xtsz_jso"].ToString()!="")
                {
                    if((ds.Tables[0].Rows[0]["xtsz_jso"].ToString()=="1")||(ds.Tables[0].Rows[0]["xtsz_jso"].ToString().ToLower()=="true"))
                    {
                        this.SummaryEnabled=true;
                    }
                    else
                    {
                        this.SummaryEnabled=false;
                    }
                }
                if(ds.Tables[0].Rows[0]["xtsz_jsn"].ToString()!="")
                {
                    this.SummaryLimit=decimal.Parse(ds.Tables[0].Rows[0]["xtsz_jsn"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString().ToLower() == "true"))
                    {
                        this.LockAnnouncement = true;
                    }
                    else
                    {
                        this.LockAnnouncement = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_kssl"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_kssl"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_kssl"].ToString().ToLower() == "true"))
                    {
                        this.QuantityEnabled = true;
                    }
                    else
                    {
                        this.QuantityEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString().ToLower() == "true"))
                    {
                        this.LockFeeEnabled = true;
                    }
                    else
                    {
                        this.LockFeeEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_skrc"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_skrc"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_skrc"].ToString().ToLower() == "true"))
                    {
                        this.CashDrawerEnabled = true;
                    }
                    else
                    {
                        this.CashDrawerEnabled = false;
                    }
                }

            }
        }

        /// <summary>
        /// Loads settings without a key by selecting the whole table and taking whichever row comes
        /// back first. The query has no ORDER BY, so with more than one row the chosen row depends
        /// on the database. An empty table leaves the instance unchanged, as in GetModel.
        /// </summary>
        public void xtszList()
        {
            StringBuilder strSql = new StringBuilder();
            // The column list matches the keyed loaders, so the per-column conversion below is the
            // same code path in all three loaders.
            strSql.Append("select xtsz_szbh,xtsz_kdq,xtsz_tx,xtsz_txsr,xtsz_txkye,xtsz_txkc,xtsz_jzdy,xtsz_czdy,xtsz_dyjmc,xtsz_dyjcom,xtsz_dysize,xtsz_xfo,xtsz_bta,xtsz_btb,xtsz_jza,xtsz_jzb,xtsz_xfn,xtsz_jso,xtsz_jsn,xtsz_sdgg,xtsz_kssl,xtsz_sdgxf,xtsz_skrc ");
            strSql.Append(" FROM xtsz ");

            // No parameters are needed because there is no where clause, so the overload without
            // parameters is used.
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            // Everything below mirrors GetModel: guarded flags and decimals, unguarded text
            // columns, first row only.
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.SettingCode = ds.Tables[0].Rows[0]["xtsz_szbh"].ToString();
                if (ds.Tables[0].Rows[0]["xtsz_kdq"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_kdq"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_kdq"].ToString().ToLower() == "true"))
                    {
                        this.AllowOverdraft = true;
                    }
                    else
                    {
                        this.AllowOverdraft = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_tx"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_tx"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_tx"].ToString().ToLower() == "true"))
                    {
                        this.AlertEnabled = true;
                    }
                    else
                    {
                        this.AlertEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_txsr"].ToString() != "")
                {
                    this.AlertIncomeLimit = decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txsr"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xtsz_txkye"].ToString() != "")
                {
                    this.AlertBalanceLimit = decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txkye"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xtsz_txkc"].ToString() != "")
                {
                    this.AlertStockLimit = decimal.Parse(ds.Tables[0].Rows[0]["xtsz_txkc"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_jzdy"].ToString().ToLower() == "true"))
                    {
                        this.ReceiptPrintEnabled = true;
                    }
                    else
                    {
                        this.ReceiptPrintEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_czdy"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_czdy"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_czdy"].ToString().ToLower() == "true"))
                    {
                        this.ReportPrintEnabled = true;
                    }
                    else
                    {
                        this.ReportPrintEnabled = false;
                    }
                }
                this.PrinterName = ds.Tables[0].Rows[0]["xtsz_dyjmc"].ToString();
                this.PrinterPort = ds.Tables[0].Rows[0]["xtsz_dyjcom"].ToString();
                this.xtsz_dysize = ds.Tables[0].Rows[0]["xtsz_dysize"].ToString();
                if (ds.Tables[0].Rows[0]["xtsz_xfo"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_xfo"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_xfo"].ToString().ToLower() == "true"))
                    {
                        this.FooterEnabled = true;
                    }
                    else
                    {
                        this.FooterEnabled = false;
                    }
                }
                this.HeaderLineA = ds.Tables[0].Rows[0]["xtsz_bta"].ToString();
                this.HeaderLineB = ds.Tables[0].Rows[0]["xtsz_btb"].ToString();
                this.FooterLineA = ds.Tables[0].Rows[0]["xtsz_jza"].ToString();
                this.FooterLineB = ds.Tables[0].Rows[0]["xtsz_jzb"].ToString();
                if (ds.Tables[0].Rows[0]["xtsz_xfn"].ToString() != "")
                {
                    this.AmountLimit = decimal.Parse(ds.Tables[0].Rows[0]["xtsz_xfn"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xtsz_jso"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_jso"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_jso"].ToString().ToLower() == "true"))
                    {
                        this.SummaryEnabled = true;
                    }
                    else
                    {
                        this.SummaryEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_jsn"].ToString() != "")
                {
                    this.SummaryLimit = decimal.Parse(ds.Tables[0].Rows[0]["xtsz_jsn"].ToString());
                }
                if (ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_sdgg"].ToString().ToLower() == "true"))
                    {
                        this.LockAnnouncement = true;
                    }
                    else
                    {
                        this.LockAnnouncement = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_kssl"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_kssl"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_kssl"].ToString().ToLower() == "true"))
                    {
                        this.QuantityEnabled = true;
                    }
                    else
                    {
                        this.QuantityEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_sdgxf"].ToString().ToLower() == "true"))
                    {
                        this.LockFeeEnabled = true;
                    }
                    else
                    {
                        this.LockFeeEnabled = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["xtsz_skrc"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["xtsz_skrc"].ToString() == "1") || (ds.Tables[0].Rows[0]["xtsz_skrc"].ToString().ToLower() == "true"))
                    {
                        this.CashDrawerEnabled = true;
                    }
                    else
                    {
                        this.CashDrawerEnabled = false;
                    }
                }

            }
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            // Inserts one row built from the current property values. Nothing is read back, and
            // nothing checks whether the key already exists, so what happens on a duplicate
            // SettingCode depends on the table's constraints and the helper. Properties never set
            // go in as their defaults: null strings, false flags and zero decimals.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into xtsz(");
            strSql.Append("xtsz_szbh,xtsz_kdq,xtsz_tx,xtsz_txsr,xtsz_txkye,xtsz_txkc,xtsz_jzdy,xtsz_czdy,xtsz_dyjmc,xtsz_dyjcom,xtsz_dysize,xtsz_xfo,xtsz_bta,xtsz_btb,xtsz_jza,xtsz_jzb,xtsz_xfn,xtsz_jso,xtsz_jsn,xtsz_sdgg,xtsz_kssl,xtsz_sdgxf,xtsz_skrc)");
            strSql.Append(" values (");
            strSql.Append("@xtsz_szbh,@xtsz_kdq,@xtsz_tx,@xtsz_txsr,@xtsz_txkye,@xtsz_txkc,@xtsz_jzdy,@xtsz_czdy,@xtsz_dyjmc,@xtsz_dyjcom,@xtsz_dysize,@xtsz_xfo,@xtsz_bta,@xtsz_btb,@xtsz_jza,@xtsz_jzb,@xtsz_xfn,@xtsz_jso,@xtsz_jsn,@xtsz_sdgg,@xtsz_kssl,@xtsz_sdgxf,@xtsz_skrc)");
            // There are 23 parameters in the same order as the column list and the values list
            // above. Flags are typed Boolean, amounts Decimal, and text VarChar of size 50, so
            // longer text may be cut or rejected by the provider.
            OleDbParameter[] parameters = {
					new OleDbParameter("@xtsz_szbh", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_kdq", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_tx", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_txsr", OleDbType.Decimal),
					new OleDbParameter("@xtsz_txkye", OleDbType.Decimal),
					new OleDbParameter("@xtsz_txkc", OleDbType.Decimal),
					new OleDbParameter("@xtsz_jzdy", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_czdy", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_dyjmc", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_dyjcom", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_dysize", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_xfo", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_bta", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_btb", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_jza", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_jzb", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_xfn", OleDbType.Decimal),
					new OleDbParameter("@xtsz_jso", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_jsn", OleDbType.Decimal),
                    new OleDbParameter("@xtsz_sdgg", OleDbType.Boolean,2),
                    new OleDbParameter("@xtsz_kssl", OleDbType.Boolean,2),
                    new OleDbParameter("@xtsz_sdgxf", OleDbType.Boolean,2),
                    new OleDbParameter("@xtsz_skrc", OleDbType.Boolean,2)};
            // Values are assigned by array index, so index 0 to 22 must line up with the order of
            // the parameter array; adding a column means changing the SQL, the array and these
            // assignments together.
            parameters[0].Value = SettingCode;
            parameters[1].Value = AllowOverdraft;
            parameters[2].Value = AlertEnabled;
            parameters[3].Value = AlertIncomeLimit;
            parameters[4].Value = AlertBalanceLimit;
            parameters[5].Value = AlertStockLimit;
            parameters[6].Value = ReceiptPrintEnabled;
            parameters[7].Value = ReportPrintEnabled;
            parameters[8].Value = PrinterName;
            parameters[9].Value = PrinterPort;
            parameters[10].Value = xtsz_dysize;
            parameters[11].Value = FooterEnabled;
            parameters[12].Value = HeaderLineA;
            parameters[13].Value = HeaderLineB;
            parameters[14].Value = FooterLineA;
            parameters[15].Value = FooterLineB;
            parameters[16].Value = AmountLimit;
            parameters[17].Value = SummaryEnabled;
            parameters[18].Value = SummaryLimit;
            parameters[19].Value = LockAnnouncement;
            parameters[20].Value = QuantityEnabled;
            parameters[21].Value = LockFeeEnabled;
            parameters[22].Value = CashDrawerEnabled;
            
            // The helper's result is discarded, so the caller can't tell from this method how many
            // rows were inserted.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Writes every column of the row or rows whose xtsz_szbh matches the key from the
			// current properties. Fields left at their defaults overwrite stored values, so
			// callers normally load the row with GetModel or the keyed constructor, change
			// properties, and then call Update.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update xtsz set ");
			// The key column is in the SET list as well as the where clause.
			strSql.Append("xtsz_szbh=@xtsz_szbh,");
			strSql.Append("xtsz_kdq=@xtsz_kdq,");
			strSql.Append("xtsz_tx=@xtsz_tx,");
			strSql.Append("xtsz_txsr=@xtsz_txsr,");
			strSql.Append("xtsz_txkye=@xtsz_txkye,");
			strSql.Append("xtsz_txkc=@xtsz_txkc,");
			strSql.Append("xtsz_jzdy=@xtsz_jzdy,");
			strSql.Append("xtsz_czdy=@xtsz_czdy,");
			strSql.Append("xtsz_dyjmc=@xtsz_dyjmc,");
			strSql.Append("xtsz_dyjcom=@xtsz_dyjcom,");
			strSql.Append("xtsz_dysize=@xtsz_dysize,");
			strSql.Append("xtsz_xfo=@xtsz_xfo,");
			strSql.Append("xtsz_bta=@xtsz_bta,");
			strSql.Append("xtsz_btb=@xtsz_btb,");
			strSql.Append("xtsz_jza=@xtsz_jza,");
			strSql.Append("xtsz_jzb=@xtsz_jzb,");
			strSql.Append("xtsz_xfn=@xtsz_xfn,");
			strSql.Append("xtsz_jso=@xtsz_jso,");
			strSql.Append("xtsz_jsn=@xtsz_jsn,");
            strSql.Append("xtsz_sdgg=@xtsz_sdgg,");
            strSql.Append("xtsz_kssl=@xtsz_kssl,");
            strSql.Append("xtsz_sdgxf=@xtsz_sdgxf,");
            strSql.Append("xtsz_skrc=@xtsz_skrc");
			// The filter is on the key only, so rows with other keys are never touched.
			strSql.Append(" where xtsz_szbh=@xtsz_szbh ");
			// The parameter array is built the same way as in Add: 23 entries in the order of the
			// SET list, with the same types and sizes.
			OleDbParameter[] parameters = {
					new OleDbParameter("@xtsz_szbh", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_kdq", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_tx", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_txsr", OleDbType.Decimal),
					new OleDbParameter("@xtsz_txkye", OleDbType.Decimal),
					new OleDbParameter("@xtsz_txkc", OleDbType.Decimal),
					new OleDbParameter("@xtsz_jzdy", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_czdy", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_dyjmc", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_dyjcom", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_dysize", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_xfo", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_bta", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_btb", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_jza", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_jzb", OleDbType.VarChar,50),
					new OleDbParameter("@xtsz_xfn", OleDbType.Decimal),
					new OleDbParameter("@xtsz_jso", OleDbType.Boolean,2),
					new OleDbParameter("@xtsz_jsn", OleDbType.Decimal),
                    new OleDbParameter("@xtsz_sdgg", OleDbType.Boolean,2),
                    new OleDbParameter("@xtsz_kssl", OleDbType.Boolean,2),
                    new OleDbParameter("@xtsz_sdgxf", OleDbType.Boolean,2),
                    new OleDbParameter("@xtsz_skrc", OleDbType.Boolean,2)};
            // The index assignments match Add one for one, so any change to the column order must
            // be made in both methods.
            parameters[0].Value = SettingCode;
            parameters[1].Value = AllowOverdraft;
            parameters[2].Value = AlertEnabled;
            parameters[3].Value = AlertIncomeLimit;
            parameters[4].Value = AlertBalanceLimit;
            parameters[5].Value = AlertStockLimit;
            parameters[6].Value = ReceiptPrintEnabled;
            parameters[7].Value = ReportPrintEnabled;
            parameters[8].Value = PrinterName;
            parameters[9].Value = PrinterPort;
            parameters[10].Value = xtsz_dysize;
            parameters[11].Value = FooterEnabled;
            parameters[12].Value = HeaderLineA;
            parameters[13].Value = HeaderLineB;
            parameters[14].Value = FooterLineA;
            parameters[15].Value = FooterLineB;
            parameters[16].Value = AmountLimit;
            parameters[17].Value = SummaryEnabled;
            parameters[18].Value = SummaryLimit;
            parameters[19].Value = LockAnnouncement;
            parameters[20].Value = QuantityEnabled;
            parameters[21].Value = LockFeeEnabled;
            parameters[22].Value = CashDrawerEnabled;
            // As with Add, the helper's result is not returned, so a key that matches no row
            // passes without any sign.
            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string xtsz_szbh)
		{
			
			// Removes every row whose key equals the argument, passed as a VarChar parameter of
			// size 50. It uses only the argument, not this instance's properties, and leaves the
			// in-memory fields as they are.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from xtsz ");
			strSql.Append(" where xtsz_szbh=@xtsz_szbh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@xtsz_szbh", OleDbType.VarChar,50)			};
			parameters[0].Value = xtsz_szbh;

            // The result is discarded, so deleting a key that doesn't exist raises nothing from
            // this method.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns rows for display or lookup as a plain DataSet and does not fill this
            // object's properties. The caller passes a ready-made condition without the word
            // "where".
            StringBuilder strSql = new StringBuilder();
            // Columns are listed in alphabetical order and bracketed, unlike the other queries.
            // Readers that find columns by name are not affected, but code that reads by position
            // gets a different order here than from the loaders.
            strSql.Append("select [xtsz_bta],[xtsz_btb],[xtsz_czdy],[xtsz_dyjcom],[xtsz_dyjmc],[xtsz_dysize],[xtsz_jsn],[xtsz_jso],[xtsz_jza],[xtsz_jzb],[xtsz_jzdy],[xtsz_kdq],[xtsz_kssl],[xtsz_sdgg],[xtsz_sdgxf],[xtsz_skrc],[xtsz_szbh],[xtsz_tx],[xtsz_txkc],[xtsz_txkye],[xtsz_txsr],[xtsz_xfn],[xtsz_xfo] ");
            strSql.Append(" FROM xtsz ");
            // An empty or whitespace-only condition returns the whole table. A null argument
            // throws NullReferenceException at Trim before any query runs.
            if (strWhere.Trim() != "")
            {
                // The condition text is appended exactly as given, after a single leading space
                // and the keyword. For example, "xtsz_tx=1" produces " FROM xtsz  where
                // xtsz_tx=1".
                strSql.Append(" where " + strWhere);
            }
            // The DataSet from the helper is passed through unchanged.
            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
