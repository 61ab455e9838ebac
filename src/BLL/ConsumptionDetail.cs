/*
 * Represents one row of the Xfmx table as settable properties and moves it to and from an OleDb
 * data source through DbHelperSQL. A caller fills the properties and then calls Add to insert
 * every column, Update to rewrite every column, or UpdateXG and UpdateMx to rewrite a few columns.
 * Delete takes the serial number as an argument instead of reading the property. The GetList
 * methods return a DataSet read from Xfmx, from the Cpxm table, or from a join of yg and yglb,
 * each appending a caller-supplied condition string. No state is kept beyond the property values,
 * so each write sends whatever the properties hold at the moment of the call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;

namespace School.BLL
{
    /// <summary>
    /// Each property wraps one private field named after the Xfmx column it is written to, with no
    /// validation. An unset DateTime stays at DateTime.MinValue, an unset decimal or int at zero,
    /// and an unset string at null, and those are the values Add and Update send.
    /// </summary>
    public class ConsumptionDetail
    {
        #region  成员方法

        string _xfmx_lsh;
        public string SerialNo
        {
            get { return _xfmx_lsh; }
            set { _xfmx_lsh = value; }
        }

        decimal _xfmx_ysje;
        public decimal PayableAmount
        {
            get { return _xfmx_ysje; }
            set { _xfmx_ysje = value; }
        }


        string _xfmx_sph;
        public string ProductCode
        {
            get { return _xfmx_sph; }
            set { _xfmx_sph = value; }
        }

        string _xfmx_kh;
        public string CardNo
        {
            get { return _xfmx_kh; }
            set { _xfmx_kh = value; }
        }

        string _xfmx_hyxm;
        public string MemberName
        {
            get { return _xfmx_hyxm; }
            set { _xfmx_hyxm = value; }
        }

        /// <summary>
        /// SettleTime and SettleDate are separate DateTime values bound as OleDbType.Date to
        /// Xfmx_jzsj and Xfmx_jzrq. Nothing here derives one from the other, so the caller sets
        /// both.
        /// </summary>
        DateTime _xfmx_jzsj;
        public DateTime SettleTime
        {
            get { return _xfmx_jzsj; }
            set { _xfmx_jzsj = value; }
        }

        DateTime _xfmx_jzrq;
        public DateTime SettleDate
        {
            get { return _xfmx_jzrq; }
            set { _xfmx_jzrq = value; }
        }

        string _xfmx_czy;
        public string OperatorName
        {
            get { return _xfmx_czy; }
            set { _xfmx_czy = value; }
        }


        string _xfmx_fwy;
        public string WaiterName
        {
            get { return _xfmx_fwy; }
            set { _xfmx_fwy = value; }
        }

        string _xfmx_fdbh;
        public string BranchCode
        {
            get { return _xfmx_fdbh; }
            set { _xfmx_fdbh = value; }
        }

        string _xfmx_bz;
        public string Remark
        {
            get { return _xfmx_bz; }
            set { _xfmx_bz = value; }
        }

        string _xfmx_zdh;
        public string BillNo
        {
            get { return _xfmx_zdh; }
            set { _xfmx_zdh = value; }
        }


        /// <summary>
        /// PointsQty is the only int column, bound as OleDbType.Integer with size 4, while
        /// DeductedPoints next to it is a decimal.
        /// </summary>
        int _xfmx_jfsl;
        public int PointsQty
        {
            get { return _xfmx_jfsl; }
            set { _xfmx_jfsl = value; }
        }

        decimal _xfmx_kcjf;
        public decimal DeductedPoints
        {
            get { return _xfmx_kcjf; }
            set { _xfmx_kcjf = value; }
        }

        string _xfmx_khbh;
        public string CustomerCode
        {
            get { return _xfmx_khbh; }
            set { _xfmx_khbh = value; }
        }


        string _xfmx_xmbm;
        public string ItemCode
        {
            get { return _xfmx_xmbm; }
            set { _xfmx_xmbm = value; }
        }
        string _xfmx_xmmc;
        public string ItemName
        {
            get { return _xfmx_xmmc; }
            set { _xfmx_xmmc = value; }
        }

        string _xfmx_jldw;
        public string Unit
        {
            get { return _xfmx_jldw; }
            set { _xfmx_jldw = value; }
        }


        /// <summary>
        /// UnitPrice, ConsumeQty and DiscountRate are stored exactly as given. No method here
        /// combines them into PayableAmount, so keeping that amount consistent with them is the
        /// caller's job.
        /// </summary>
        decimal _xfmx_xmdj;
        public decimal UnitPrice
        {
            get { return _xfmx_xmdj; }
            set { _xfmx_xmdj = value; }
        }

        decimal _xfmx_xfsl;
        public decimal ConsumeQty
        {
            get { return _xfmx_xfsl; }
            set { _xfmx_xfsl = value; }
        }

        decimal _xfmx_dzbl;
        public decimal DiscountRate
        {
            get { return _xfmx_dzbl; }
            set { _xfmx_dzbl = value; }
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
   
            // Builds an INSERT naming all 21 columns, then a parameter array in exactly the same
            // order as the column and placeholder lists. OleDb binds parameters by position rather
            // than by the @ names, so adding, removing or reordering a column means changing the
            // column list, the placeholder list, the array and the index assignments together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Xfmx(");
            strSql.Append("Xfmx_lsh,Xfmx_ysje,Xfmx_sph,Xfmx_kh,Xfmx_hyxm,Xfmx_jzsj,Xfmx_jzrq,Xfmx_czy,Xfmx_fwy,Xfmx_fdbh,xfmx_bz,Xfmx_zdh,xfmx_jfsl,xfmx_kcjf,xfmx_khbh,Xfmx_xmbm,Xfmx_xmmc,Xfmx_jldw,Xfmx_xmdj,Xfmx_xfsl,Xfmx_dzbl)");
            strSql.Append(" values (");
            strSql.Append("@Xfmx_lsh,@Xfmx_ysje,@Xfmx_sph,@Xfmx_kh,@Xfmx_hyxm,@Xfmx_jzsj,@Xfmx_jzrq,@Xfmx_czy,@Xfmx_fwy,@Xfmx_fdbh,@xfmx_bz,@Xfmx_zdh,@xfmx_jfsl,@xfmx_kcjf,@xfmx_khbh,@Xfmx_xmbm,@Xfmx_xmmc,@Xfmx_jldw,@Xfmx_xmdj,@Xfmx_xfsl,@Xfmx_dzbl)");


            OleDbParameter[] parameters = {
					new OleDbParameter("@Xfmx_lsh", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_ysje", OleDbType.Decimal),
					new OleDbParameter("@Xfmx_sph", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_kh", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_jzsj", OleDbType.Date),
					new OleDbParameter("@Xfmx_jzrq", OleDbType.Date),
					new OleDbParameter("@Xfmx_czy", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_fwy", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_fdbh", OleDbType.VarChar,50),
					new OleDbParameter("@xfmx_bz", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_zdh", OleDbType.VarChar,50),
					new OleDbParameter("@xfmx_jfsl", OleDbType.Integer,4),
					new OleDbParameter("@xfmx_kcjf", OleDbType.Decimal),
					new OleDbParameter("@xfmx_khbh", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmbm", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmmc", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_jldw", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmdj", OleDbType.Decimal),
					new OleDbParameter("@Xfmx_xfsl", OleDbType.Decimal),
					new OleDbParameter("@Xfmx_dzbl", OleDbType.Decimal)};
            // Index n must be the nth entry of the array above. For example, index 5 is @Xfmx_jzsj
            // and receives SettleTime, so assigning to the wrong index sends the value into a
            // different column.
            parameters[0].Value = SerialNo;

            parameters[1].Value = PayableAmount;
            parameters[2].Value = ProductCode;
            parameters[3].Value = CardNo;
            parameters[4].Value = MemberName;
            parameters[5].Value = SettleTime;
            parameters[6].Value = SettleDate;
            parameters[7].Value = OperatorName;
            parameters[8].Value = WaiterName;
            parameters[9].Value = BranchCode;
            parameters[10].Value = Remark;
            parameters[11].Value = BillNo;
            parameters[12].Value = PointsQty;
            parameters[13].Value = DeductedPoints;
            parameters[14].Value = CustomerCode;
            parameters[15].Value = ItemCode;
            parameters[16].Value = ItemName;
            parameters[17].Value = Unit;
            parameters[18].Value = UnitPrice;
            parameters[19].Value = ConsumeQty;
            parameters[20].Value = DiscountRate;

            // Whatever DbHelperSQL.ExecuteSql returns is discarded, so Add gives the caller no row
            // count.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
           
            // Rewrites every Xfmx column from the current properties, including Xfmx_lsh itself.
            // The SET list, the parameter array and the index assignments share the Add column
            // order, so a column change has to be made in the same position in both methods.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Xfmx set ");
            strSql.Append("Xfmx_lsh=@Xfmx_lsh,");
            strSql.Append("Xfmx_ysje=@Xfmx_ysje,");
            strSql.Append("Xfmx_sph=@Xfmx_sph,");
            strSql.Append("Xfmx_kh=@Xfmx_kh,");
            strSql.Append("Xfmx_hyxm=@Xfmx_hyxm,");
            strSql.Append("Xfmx_jzsj=@Xfmx_jzsj,");
            strSql.Append("Xfmx_jzrq=@Xfmx_jzrq,");
            strSql.Append("Xfmx_czy=@Xfmx_czy,");
            strSql.Append("Xfmx_fwy=@Xfmx_fwy,");
            strSql.Append("Xfmx_fdbh=@Xfmx_fdbh,");
            strSql.Append("xfmx_bz=@xfmx_bz,");
            strSql.Append("Xfmx_zdh=@Xfmx_zdh,");
            strSql.Append("xfmx_jfsl=@xfmx_jfsl,");
            strSql.Append("xfmx_kcjf=@xfmx_kcjf,");
            strSql.Append("xfmx_khbh=@xfmx_khbh,");
            strSql.Append("Xfmx_xmbm=@Xfmx_xmbm,");
            strSql.Append("Xfmx_xmmc=@Xfmx_xmmc,");
            strSql.Append("Xfmx_jldw=@Xfmx_jldw,");
            strSql.Append("Xfmx_xmdj=@Xfmx_xmdj,");
            strSql.Append("Xfmx_xfsl=@Xfmx_xfsl,");
            strSql.Append("Xfmx_dzbl=@Xfmx_dzbl");
            strSql.Append(" where Xfmx_lsh=@Xfmx_lsh ");

            OleDbParameter[] parameters = {
					new OleDbParameter("@Xfmx_lsh", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_ysje", OleDbType.Decimal),
					new OleDbParameter("@Xfmx_sph", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_kh", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_jzsj", OleDbType.Date),
					new OleDbParameter("@Xfmx_jzrq", OleDbType.Date),
					new OleDbParameter("@Xfmx_czy", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_fwy", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_fdbh", OleDbType.VarChar,50),
					new OleDbParameter("@xfmx_bz", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_zdh", OleDbType.VarChar,50),
					new OleDbParameter("@xfmx_jfsl", OleDbType.Integer,4),
					new OleDbParameter("@xfmx_kcjf", OleDbType.Decimal),
					new OleDbParameter("@xfmx_khbh", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmbm", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmmc", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_jldw", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmdj", OleDbType.Decimal),
					new OleDbParameter("@Xfmx_xfsl", OleDbType.Decimal),
					new OleDbParameter("@Xfmx_dzbl", OleDbType.Decimal)};
            // Uses the same index-to-property mapping as Add, entry for entry.
            parameters[0].Value = SerialNo;
            parameters[1].Value = PayableAmount;
            parameters[2].Value = ProductCode;
            parameters[3].Value = CardNo;
            parameters[4].Value = MemberName;
            parameters[5].Value = SettleTime;
            parameters[6].Value = SettleDate;
            parameters[7].Value = OperatorName;
            parameters[8].Value = WaiterName;
            parameters[9].Value = BranchCode;
            parameters[10].Value = Remark;
            parameters[11].Value = BillNo;
            parameters[12].Value = PointsQty;
            parameters[13].Value = DeductedPoints;
            parameters[14].Value = CustomerCode;
            parameters[15].Value = ItemCode;
            parameters[16].Value = ItemName;
            parameters[17].Value = Unit;
            parameters[18].Value = UnitPrice;
            parameters[19].Value = ConsumeQty;
            parameters[20].Value = DiscountRate;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string Xfmx_lsh)
        {

            // Deletes by the Xfmx_lsh passed in rather than by the SerialNo property, so it works
            // on any instance. A serial that matches no row leaves the table unchanged, and one
            // matching several rows deletes them all.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Xfmx ");
            strSql.Append(" where Xfmx_lsh=@Xfmx_lsh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Xfmx_lsh", OleDbType.VarChar,50)			};
            parameters[0].Value = Xfmx_lsh;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Rewrites only the amount, unit price and quantity columns of the row whose Xfmx_lsh
        /// equals SerialNo, leaving all other columns untouched. The placeholders appear in the
        /// order ysje, xmdj, xfsl, lsh and the array follows that order, which positional OleDb
        /// binding relies on. The serial parameter must stay last because its placeholder sits in
        /// the WHERE clause.
        /// </summary>
        public void UpdateXG()
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Xfmx set ");
           
            strSql.Append("Xfmx_ysje=@Xfmx_ysje,");
            strSql.Append("Xfmx_xmdj=@Xfmx_xmdj,");
            strSql.Append("Xfmx_xfsl=@Xfmx_xfsl");
            strSql.Append(" where Xfmx_lsh=@Xfmx_lsh ");

            OleDbParameter[] parameters = {
					new OleDbParameter("@Xfmx_ysje", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xmdj", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_xfsl", OleDbType.VarChar,50),
                    new OleDbParameter("@Xfmx_lsh", OleDbType.VarChar,50)};

            // PayableAmount is sent as set and is not recomputed from UnitPrice and ConsumeQty.
            // With a price of 12.5 and a quantity of 2, the caller must itself set 25 before
            // calling.
            parameters[0].Value = PayableAmount;
            parameters[1].Value = UnitPrice;
            parameters[2].Value = ConsumeQty;
            parameters[3].Value = SerialNo;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Writes Xfmx_lsh, xfmx_bz and Xfmx_zdh from SerialNo, Remark and BillNo, leaving amounts,
        /// dates and every other column as they are.
        /// </summary>
        public void UpdateMx()
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Xfmx set ");
            strSql.Append("Xfmx_lsh=@Xfmx_lsh,");
            strSql.Append("xfmx_bz=@xfmx_bz,");
            strSql.Append("Xfmx_zdh=@Xfmx_zdh");
            
            strSql.Append(" where Xfmx_lsh=@Xfmx_lsh ");

            OleDbParameter[] parameters = {
					new OleDbParameter("@Xfmx_lsh", OleDbType.VarChar,50),
					new OleDbParameter("@xfmx_bz", OleDbType.VarChar,50),
					new OleDbParameter("@Xfmx_zdh", OleDbType.VarChar,50)					};
            parameters[0].Value = SerialNo;
            parameters[1].Value = Remark;
            parameters[2].Value = BillNo;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Selects the 21 Xfmx columns, each in brackets, and the resulting DataSet columns
            // carry the database column names, not the property names.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [xfmx_bz],[Xfmx_czy],[Xfmx_dzbl],[Xfmx_fdbh],[Xfmx_fwy],[Xfmx_hyxm],[xfmx_jfsl],[Xfmx_jldw],[Xfmx_jzrq],[Xfmx_jzsj],[xfmx_kcjf],[Xfmx_kh],[xfmx_khbh],[Xfmx_lsh],[Xfmx_sph],[Xfmx_xfsl],[Xfmx_xmbm],[Xfmx_xmdj],[Xfmx_xmmc],[Xfmx_ysje],[Xfmx_zdh] ");
            strSql.Append(" FROM Xfmx ");
            // strWhere is appended verbatim after WHERE. For example, "Xfmx_kh='A1'" makes the
            // text end in " FROM Xfmx  where Xfmx_kh='A1'". An empty or whitespace-only string
            // returns every row, and a null string throws NullReferenceException at Trim before
            // any query runs.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Reads the Cpxm table rather than Xfmx, with the same optional WHERE handling as GetList.
        /// It only returns a DataSet and fills no property of this instance.
        /// </summary>
        public DataSet GetList_Cpxm(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [Cpxm_bm],[Cpxm_calc],[Cpxm_cbdj],[Cpxm_ckbm],[Cpxm_dw],[Cpxm_fdbh],[Cpxm_jp],[Cpxm_kcjf],[Cpxm_kybm],[Cpxm_kymc],[Cpxm_lxbm],[Cpxm_mc],[Cpxm_orkc],[Cpxm_orzs],[CPxm_sl],[Cpxm_tc],[Cpxm_tcje],[Cpxm_ysdj],[Cpxm_zdzk],[Cpxm_zsjf] ");
            strSql.Append(" FROM Cpxm ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// Joins yg with yglb on yg_gzgw = lb_mc and keeps only rows where b.fw is true. An
        /// employee whose post has no yglb row, or whose yglb row has fw false, is therefore not
        /// returned, and the fw column comes back alongside the yg columns.
        /// </summary>
        public DataSet GetList_ygxx(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [yg_bh],[yg_gzgw],[yg_jbgz],[yg_jp],[yg_jxsj],[yg_lxfs],[yg_ms],[yg_sfzh],[yg_tcxs],[yg_xb],[yg_xm] ,fw ");
            strSql.Append(" FROM yg a, yglb b where b.fw=true and yg_gzgw=lb_mc ");
            // The base query already has a WHERE, so strWhere is appended after AND and must not
            // start with WHERE. For example, passing "yg_xb='M'" makes the text end in
            // "yg_gzgw=lb_mc  and yg_xb='M'", while an empty string keeps only the join and the fw
            // filter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  成员方法
    }

}
