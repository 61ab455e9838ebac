/*
 * Represents one row of the Syjz table as a mutable object with twenty-five Syjz_ properties, one
 * per column, plus two Cpxm_ properties that are used only against the Cpxm table. Callers set the
 * properties and then call Add, which copies the twenty-five Syjz_ values into an insert.
 * UpdateCpsl reads only Cpxm_bm and CPxm_sl. Delete and ReplaceMemberNo take their keys as
 * arguments and ignore instance state. GetList and GetSum build SELECTs from a caller-supplied
 * filter and return whatever DbHelperSQL.Query gives back.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// Syjz:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Syjz
	{
		private string _syjz_lsh;
		private decimal _syjz_yhk;
		private decimal _syjz_zkk;
		private decimal _syjz_djq;
		private decimal _syjz_gzje;
		private decimal _syjz_qdje;
		private string _syjz_qdr;
		/// <summary>
		/// Unset DateTime fields keep DateTime.MinValue, and Add sends that value unchanged. Unset
		/// decimals likewise go out as 0.
		/// </summary>
		private DateTime _syjz_jzsj;
		private DateTime _syjz_jzrq;
		private string _syjz_czy;
		private string _syjz_fdbh;
		private string _syjz_zdh;
		private string _syjz_jzlxbm;
		private string _syjz_jzlxmc;
		private decimal _syjz_jf;
		private decimal _syjz_cz;
		private decimal _syjz_yhje;
		private decimal _syjz_zddz;
		private string _syjz_sph;
		private string _syjz_hybh;
		private string _syjz_hyxm;
		private decimal _syjz_xfje;
		private decimal _syjz_ssje;
		private decimal _syjz_czk;
		private decimal _syjz_xjje;
        /// <summary>
        /// This field and _cpxm_sl are not Syjz columns. Add never writes them and GetList never
        /// reads them. Only UpdateCpsl sends them, and it sends them to the Cpxm table.
        /// </summary>
        private string _cpxm_bm;
        private decimal _cpxm_sl;		
        /// <summary>
		/// 构造函数
		/// </summary>
		public Syjz()
		{}
		#region Model
		public string Syjz_lsh
		{
			set{ _syjz_lsh=value;}
			get{return _syjz_lsh;}
		}
		public decimal Syjz_yhk
		{
			set{ _syjz_yhk=value;}
			get{return _syjz_yhk;}
		}
		public decimal Syjz_zkk
		{
			set{ _syjz_zkk=value;}
			get{return _syjz_zkk;}
		}
		public decimal Syjz_djq
		{
			set{ _syjz_djq=value;}
			get{return _syjz_djq;}
		}
		public decimal Syjz_gzje
		{
			set{ _syjz_gzje=value;}
			get{return _syjz_gzje;}
		}
		public decimal Syjz_qdje
		{
			set{ _syjz_qdje=value;}
			get{return _syjz_qdje;}
		}
		public string Syjz_qdr
		{
			set{ _syjz_qdr=value;}
			get{return _syjz_qdr;}
		}
		public DateTime Syjz_jzsj
		{
			set{ _syjz_jzsj=value;}
			get{return _syjz_jzsj;}
		}
		public DateTime Syjz_jzrq
		{
			set{ _syjz_jzrq=value;}
			get{return _syjz_jzrq;}
		}
		public string Syjz_czy
		{
			set{ _syjz_czy=value;}
			get{return _syjz_czy;}
		}
		public string Syjz_fdbh
		{
			set{ _syjz_fdbh=value;}
			get{return _syjz_fdbh;}
		}
		public string Syjz_zdh
		{
			set{ _syjz_zdh=value;}
			get{return _syjz_zdh;}
		}
		public string Syjz_jzlxbm
		{
			set{ _syjz_jzlxbm=value;}
			get{return _syjz_jzlxbm;}
		}
		public string Syjz_jzlxmc
		{
			set{ _syjz_jzlxmc=value;}
			get{return _syjz_jzlxmc;}
		}
		public decimal Syjz_jf
		{
			set{ _syjz_jf=value;}
			get{return _syjz_jf;}
		}
		public decimal Syjz_cz
		{
			set{ _syjz_cz=value;}
			get{return _syjz_cz;}
		}
		public decimal Syjz_yhje
		{
			set{ _syjz_yhje=value;}
			get{return _syjz_yhje;}
		}
		public decimal Syjz_zddz
		{
			set{ _syjz_zddz=value;}
			get{return _syjz_zddz;}
		}
		public string Syjz_sph
		{
			set{ _syjz_sph=value;}
			get{return _syjz_sph;}
		}
		public string Syjz_hybh
		{
			set{ _syjz_hybh=value;}
			get{return _syjz_hybh;}
		}
		public string Syjz_hyxm
		{
			set{ _syjz_hyxm=value;}
			get{return _syjz_hyxm;}
		}
		public decimal Syjz_xfje
		{
			set{ _syjz_xfje=value;}
			get{return _syjz_xfje;}
		}
		public decimal Syjz_ssje
		{
			set{ _syjz_ssje=value;}
			get{return _syjz_ssje;}
		}
		public decimal Syjz_czk
		{
			set{ _syjz_czk=value;}
			get{return _syjz_czk;}
		}
		public decimal Syjz_xjje
		{
			set{ _syjz_xjje=value;}
			get{return _syjz_xjje;}
		}
        public string Cpxm_bm
        {
            set { _cpxm_bm = value; }
            get { return _cpxm_bm; }
        }
        public decimal CPxm_sl
        {
            set { _cpxm_sl = value; }
            get { return _cpxm_sl; }
        }      
		#endregion Model

		#region  BasicMethod

        /// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Syjz_zdh)
		{
			
			// Matches on Syjz_zdh rather than Syjz_lsh, so every row that shares the given value
			// is removed, not just one.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Syjz ");
			strSql.Append(" where Syjz_zdh=@Syjz_zdh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Syjz_zdh", OleDbType.VarChar,50)			};
			// The method argument shadows the Syjz_zdh property. The caller's value is bound here
			// and the instance's own Syjz_zdh is ignored.
			parameters[0].Value = Syjz_zdh;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 更新产品数量
        /// </summary>
        public void UpdateCpsl()
        {

            // Targets Cpxm, not Syjz. The SET expression subtracts CPxm_sl from the stored
            // quantity of each row whose Cpxm_bm matches. For example, 10 on hand with CPxm_sl 3
            // leaves 7, and a negative CPxm_sl raises the stock. Cpxm_bm is assigned its own
            // value, so it does not change.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Cpxm set ");
            strSql.Append("Cpxm_bm=@Cpxm_bm,");
            strSql.Append("CPxm_sl=CPxm_sl-@CPxm_sl");
            strSql.Append(" where Cpxm_bm=@Cpxm_bm ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Cpxm_bm", OleDbType.VarChar,50),
					new OleDbParameter("@CPxm_sl", OleDbType.Decimal)};
            parameters[0].Value = Cpxm_bm;
            parameters[1].Value = CPxm_sl;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			// Inserts all twenty-five Syjz columns in one statement. To add a column, extend the
			// column list, the placeholder list, the parameter array and the value assignments at
			// the same position in each. OLE DB binds parameters by position, not by name, so a
			// gap in any one list shifts every later value into the wrong column.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Syjz(");
			strSql.Append("Syjz_lsh,Syjz_yhk,Syjz_zkk,Syjz_djq,Syjz_gzje,Syjz_qdje,Syjz_qdr,Syjz_jzsj,Syjz_jzrq,Syjz_czy,Syjz_fdbh,Syjz_zdh,Syjz_jzlxbm,Syjz_jzlxmc,Syjz_jf,Syjz_cz,Syjz_yhje,Syjz_zddz,Syjz_sph,Syjz_hybh,Syjz_hyxm,Syjz_xfje,Syjz_ssje,Syjz_czk,Syjz_xjje)");
			strSql.Append(" values (");
			strSql.Append("@Syjz_lsh,@Syjz_yhk,@Syjz_zkk,@Syjz_djq,@Syjz_gzje,@Syjz_qdje,@Syjz_qdr,@Syjz_jzsj,@Syjz_jzrq,@Syjz_czy,@Syjz_fdbh,@Syjz_zdh,@Syjz_jzlxbm,@Syjz_jzlxmc,@Syjz_jf,@Syjz_cz,@Syjz_yhje,@Syjz_zddz,@Syjz_sph,@Syjz_hybh,@Syjz_hyxm,@Syjz_xfje,@Syjz_ssje,@Syjz_czk,@Syjz_xjje)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Syjz_lsh", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_yhk", OleDbType.Decimal),
					new OleDbParameter("@Syjz_zkk", OleDbType.Decimal),
					new OleDbParameter("@Syjz_djq", OleDbType.Decimal),
					new OleDbParameter("@Syjz_gzje", OleDbType.Decimal),
					new OleDbParameter("@Syjz_qdje", OleDbType.Decimal),
					new OleDbParameter("@Syjz_qdr", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_jzsj", OleDbType.Date),
					new OleDbParameter("@Syjz_jzrq", OleDbType.Date),
					new OleDbParameter("@Syjz_czy", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_fdbh", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_zdh", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_jzlxbm", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_jzlxmc", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_jf", OleDbType.Decimal),
					new OleDbParameter("@Syjz_cz", OleDbType.Decimal),
					new OleDbParameter("@Syjz_yhje", OleDbType.Decimal),
					new OleDbParameter("@Syjz_zddz", OleDbType.Decimal),
					new OleDbParameter("@Syjz_sph", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_hybh", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@Syjz_xfje", OleDbType.Decimal),
					new OleDbParameter("@Syjz_ssje", OleDbType.Decimal),
					new OleDbParameter("@Syjz_czk", OleDbType.Decimal),
					new OleDbParameter("@Syjz_xjje", OleDbType.Decimal)};
			// Indexes 0 to 24 follow the column order of the INSERT above. For example, index 11
			// is Syjz_zdh, the field that Delete later matches on.
			parameters[0].Value = Syjz_lsh;
			parameters[1].Value = Syjz_yhk;
			parameters[2].Value = Syjz_zkk;
			parameters[3].Value = Syjz_djq;
			parameters[4].Value = Syjz_gzje;
			parameters[5].Value = Syjz_qdje;
			parameters[6].Value = Syjz_qdr;
			parameters[7].Value = Syjz_jzsj;
			parameters[8].Value = Syjz_jzrq;
			parameters[9].Value = Syjz_czy;
			parameters[10].Value = Syjz_fdbh;
			parameters[11].Value = Syjz_zdh;
			parameters[12].Value = Syjz_jzlxbm;
			parameters[13].Value = Syjz_jzlxmc;
			parameters[14].Value = Syjz_jf;
			parameters[15].Value = Syjz_cz;
			parameters[16].Value = Syjz_yhje;
			parameters[17].Value = Syjz_zddz;
			parameters[18].Value = Syjz_sph;
			parameters[19].Value = Syjz_hybh;
			parameters[20].Value = Syjz_hyxm;
			parameters[21].Value = Syjz_xfje;
			parameters[22].Value = Syjz_ssje;
			parameters[23].Value = Syjz_czk;
			parameters[24].Value = Syjz_xjje;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
        /// <summary>
        /// 修改会员卡
        /// </summary>
        public void ReplaceMemberNo(string ykh, string xkh)
        {
            // Re-points every Syjz row from member number ykh to xkh, so all past records follow
            // the card to its new number. No new rows are inserted.
            StringBuilder strSql= new StringBuilder();
            strSql.Append("update Syjz set ");
            strSql.Append("Syjz_hybh=@xkh");
            strSql.Append(" where Syjz_hybh=@ykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@xkh", OleDbType.VarChar,50),
					new OleDbParameter("@ykh", OleDbType.VarChar,50)			};
            // @xkh comes first in the array because it comes first in the SQL text. That is the
            // reverse of the method's argument order, and positional binding depends on it.
            parameters[0].Value =xkh ;
            parameters[1].Value = ykh;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }      
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended unchanged after " where ", so it must be a complete condition
			// without the keyword. Blank or whitespace-only text returns the whole table, and a
			// null argument throws at Trim.
			StringBuilder strSql=new StringBuilder();
			// The twenty-five columns are listed alphabetically, not in Add's order, so callers
			// should read them by name rather than by index.
			strSql.Append("select [Syjz_cz],[Syjz_czk],[Syjz_czy],[Syjz_djq],[Syjz_fdbh],[Syjz_gzje],[Syjz_hybh],[Syjz_hyxm],[Syjz_jf],[Syjz_jzlxbm],[Syjz_jzlxmc],[Syjz_jzrq],[Syjz_jzsj],[Syjz_lsh],[Syjz_qdje],[Syjz_qdr],[Syjz_sph],[Syjz_ssje],[Syjz_xfje],[Syjz_xjje],[Syjz_yhje],[Syjz_yhk],[Syjz_zddz],[Syjz_zdh],[Syjz_zkk] ");
			strSql.Append(" FROM Syjz ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
		/// 获得合计
		/// </summary>
		public DataSet GetSum(string strWhere)
		{
			// The aggregate query yields one row holding four totals, each named after its column.
			// If no row passes the filter, SQL SUM returns null, so callers see DBNull rather than
			// 0. The filter follows the same rules as GetList.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select sum(Syjz_czk) as Syjz_czk,sum(Syjz_xjje) as Syjz_xjje,sum(Syjz_ssje) as Syjz_ssje,sum(Syjz_yhk) as Syjz_yhk  ");
			strSql.Append(" FROM Syjz ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
