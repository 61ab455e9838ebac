/*
 * Maps one member row of the hyxx table onto an object: the Model region holds one field per
 * column, and the methods turn those fields into parameterised OLE DB statements run through
 * DbHelperSQL. Most instance methods use the hykh property as the row key and other properties as
 * the values to write, so callers set the needed properties, or call GetModel to load them, before
 * calling a method. Several update methods change only a few columns, and some treat a property as
 * an amount to add or subtract rather than a new value. GetList and GetList2 return DataSets
 * filtered by a caller-written condition instead of filling the object.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// 数据访问类:MemberInfo
	/// </summary>
	public class MemberInfo
	{
		/// <summary>
		/// Fields start at their language defaults until set directly or by GetModel: strings null,
		/// decimals and tkcs zero, bools false, and dby and zhsj DateTime.MinValue.
		/// </summary>
		public MemberInfo()
		{}
        #region Model
        /// <summary>
        /// _hykh is the value that most statements' WHERE clauses match on, so it selects the
        /// single hyxx row that an instance method reads or writes.
        /// </summary>
        private string _hykh;
        private string _zt;
        private string _bj;
        private string _lxdz;
        private string _bz;
        private string _czy;
        private string _zjlx;
        private string _zjhm;
        private string _bmtj;
        private string _xxjl;
        private decimal _fby;
        private string _hyxm;
        private string _sby;
        private DateTime _dby;
        private string _dkls;
        private string _yxsj;
        private bool _yx;
        private string _hjgw;
        private bool _tk;
        private bool _tkxc;
        private int _tkcs;
        private string _jsr;
        private string _xmjm;
        private DateTime _zhsj;
        private decimal _qkje;
        private string _xb;
        private string _csrq;
        private bool _yxk;
        private string _jrrq;
        private string _yddh;
        private string _gddh;
        public string hykh
        {
            set{ _hykh=value;}
            get{return _hykh;}
        }
        
         /// <summary>
         /// 会员卡状态
         /// </summary>
        public string zt
        {
            set{ _zt=value;}
            get{return _zt;}
        }
        /// <summary>
        /// 班级
        /// </summary>
        public string bj
        {
            set{ _bj=value;}
            get{return _bj;}
        }
        /// <summary>
        /// 联系地址
        /// </summary>
        public string lxdz
        {
            set{ _lxdz=value;}
            get{return _lxdz;}
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string bz
        {
            set{ _bz=value;}
            get{return _bz;}
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string czy
        {
            set{ _czy=value;}
            get{return _czy;}
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string zjlx
        {
            set{ _zjlx=value;}
            get{return _zjlx;}
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string zjhm
        {
            set{ _zjhm=value;}
            get{return _zjhm;}
        }
        public string bmtj
        {
            set{ _bmtj=value;}
            get{return _bmtj;}
        }
        /// <summary>
        /// Add and Update declare the xxjl parameter with size 0, while UpdateInfoLog declares it
        /// with size 1000.
        /// </summary>
        public string xxjl
        {
            set{ _xxjl=value;}
            get{return _xxjl;}
        }
        /// <summary>
        /// AddPoints adds fby to the stored value, while Add and Update write it as the new value,
        /// so set it to the increment or to the full total depending on which method follows.
        /// </summary>
        public decimal fby
        {
            set{ _fby=value;}
            get{return _fby;}
        }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string hyxm
        {
            set{ _hyxm=value;}
            get{return _hyxm;}
        }
        public string sby
        {
            set{ _sby=value;}
            get{return _sby;}
        }
        /// <summary>
        /// Within this class, only Add writes dby; Update leaves that column out, so a changed dby
        /// is not saved by Update.
        /// </summary>
        public DateTime dby
        {
            set{ _dby=value;}
            get{return _dby;}
        }
        public string dkls
        {
            set{ _dkls=value;}
            get{return _dkls;}
        }
        /// <summary>
        /// 有效时间
        /// </summary>
        public string yxsj
        {
            set{ _yxsj=value;}
            get{return _yxsj;}
        }
        /// <summary>
        /// 有效
        /// </summary>
        public bool yx
        {
            set{ _yx=value;}
            get{return _yx;}
        }
        public string hjgw
        {
            set{ _hjgw=value;}
            get{return _hjgw;}
        }
        public bool tk
        {
            set{ _tk=value;}
            get{return _tk;}
        }
        public bool tkxc
        {
            set{ _tkxc=value;}
            get{return _tkxc;}
        }
        /// <summary>
        /// 退课次数
        /// </summary>
        public int tkcs
        {
            // RenewMembership and Update store tkcs as the new count, while DecrementReturnCount
            // subtracts it from the stored count, so the property's meaning depends on which
            // method is called next.
            set{ _tkcs=value;}
            get{return _tkcs;}
        }
        /// <summary>
        /// 经手人
        /// </summary>
        public string jsr
        {
            set{ _jsr=value;}
            get{return _jsr;}
        }
        /// <summary>
        /// 姓名简码
        /// </summary>
        public string xmjm
        {
            set{ _xmjm=value;}
            get{return _xmjm;}
        }
        /// <summary>
        /// 最后时间
        /// </summary>
        public DateTime zhsj
        {
            // Only Add, AddArrears and SetArrears write zhsj; Update leaves it out.
            set{ _zhsj=value;}
            get{return _zhsj;}
        }
        /// <summary>
        /// 欠款金额
        /// </summary>
        public decimal qkje
        {
            // AddArrears adds qkje to the stored amount and SetArrears replaces it; Update does
            // not write it, so a changed qkje reaches the table only through Add or those two
            // methods.
            set{ _qkje=value;}
            get{return _qkje;}
        }
        /// <summary>
        /// 性别
        /// </summary>
        public string xb
        {
            set{ _xb=value;}
            get{return _xb;}
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string csrq
        {
            set{ _csrq=value;}
            get{return _csrq;}
        }
        /// <summary>
        /// 有效卡
        /// </summary>
        public bool yxk
        {
            set{ _yxk=value;}
            get{return _yxk;}
        }
        public string jrrq
        {
            set{ _jrrq=value;}
            get{return _jrrq;}
        }
        public string yddh
        {
            set{ _yddh=value;}
            get{return _yddh;}
        }
        public string gddh
        {
            set{ _gddh=value;}
            get{return _gddh;}
        }
        #endregion Model
        /// <summary>
        /// 增加欠款金额
        /// </summary>
        public void AddArrears()
        {
            // Adds the qkje property to the stored qkje and stamps zhsj: with 100 stored and qkje
            // set to 30, the row ends at 130. Under SQL rules, a NULL stored qkje stays NULL,
            // because NULL plus any number is NULL.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("zhsj=@zhsj,");
            strSql.Append("qkje=qkje+@qkje");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@zhsj", OleDbType.Date),
					new OleDbParameter("@qkje", OleDbType.Decimal),
					new OleDbParameter("@hykh", OleDbType.VarChar,50)};
            // Parameters are listed in the same order as their placeholders in the statement,
            // since OLE DB binds them by position rather than by name.
            parameters[0].Value = zhsj;
            parameters[1].Value = qkje;
            parameters[2].Value = hykh;

            // The result of ExecuteSql is not used, so when hykh matches no row the table is left
            // unchanged and this method does not report it.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 设置欠款金额
        /// </summary>
        public void SetArrears()
        {
            // Same statement as AddArrears, except that qkje is assigned rather than incremented:
            // with 100 stored and qkje set to 30, the row ends at 30.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("zhsj=@zhsj,");
            strSql.Append("qkje=@qkje");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@zhsj", OleDbType.Date),
					new OleDbParameter("@qkje", OleDbType.Decimal),
					new OleDbParameter("@hykh", OleDbType.VarChar,50)};
            parameters[0].Value = zhsj;
            parameters[1].Value = qkje;
            parameters[2].Value = hykh;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 续卡
        /// </summary>
        public void RenewMembership()
        {
            // Overwrites tkcs and yxsj with the property values in one statement. Unlike
            // DecrementReturnCount, tkcs here is the full new count, so renewing with tkcs 10
            // stores 10 whatever was there before.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("tkcs=@tkcs,");
            strSql.Append("yxsj=@yxsj");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@tkcs", OleDbType.Integer,4),
					new OleDbParameter("@yxsj", OleDbType.VarChar,50),
					new OleDbParameter("@hykh", OleDbType.VarChar,50)};
            parameters[0].Value = tkcs;
            parameters[1].Value = yxsj;
            parameters[2].Value = hykh;
            

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 扣减账户余额
        /// </summary>
        public void JzUpdate(decimal hyye,string hykh)
        {
            // Works only from its arguments, not from the object's fields. Within this class, the
            // hyye column has no field and is changed only here, by subtraction: with 200 stored
            // and hyye 50, the row is left at 150.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("hyye=hyye-@hyye");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@hyye", OleDbType.Decimal,8),
					
					new OleDbParameter("@hykh", OleDbType.VarChar,50)};
            parameters[0].Value = hyye;
            parameters[1].Value = hykh;


            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 会员卡更新有效期
        /// </summary>
        public void UpdateExpiry()
        {
            // Changes only yxsj, which is bound as text (VarChar 50), so the stored format is
            // whatever string the caller put in the property.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("yxsj=@yxsj");
           
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@yxsj", OleDbType.VarChar,50),
					new OleDbParameter("@hykh", OleDbType.VarChar,50)};
            parameters[0].Value = yxsj;
            parameters[1].Value = hykh;
            

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 扣减退课次数
        /// </summary>
        public void DecrementReturnCount()
        {
            // The tkcs property is the amount to subtract, not the new count: with 5 stored and
            // tkcs set to 1, the statement computes 5 - 1 = 4.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("hykh=@hykh,");
            strSql.Append("tkcs=tkcs-@tkcs");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@tkcs", OleDbType.Integer,4)};
            parameters[0].Value = hykh;
            parameters[1].Value = tkcs;


            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新会员卡状态
        /// </summary>
        public void UpdateCardStatus()
        {
            // Only zt is meant to change here; the object's other fields are not consulted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("hykh=@hykh,");
            strSql.Append("zt=@zt");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@zt", OleDbType.VarChar,50)};
            parameters[0].Value = hykh;
            parameters[1].Value = zt;
            
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 会员换卡
        /// </summary>
        public void ChangeCardNumber(string ykh,string xkh)
        {
            // Rewrites the key itself, so it takes the old (ykh) and new (xkh) numbers as
            // arguments instead of using the hykh property. This statement touches only hyxx, so
            // hykc rows, which GetList2 joins on hykh, are not renumbered by it. The instance's
            // own hykh property also keeps its old value, so set it to xkh before calling other
            // methods on the same object.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("hykh=@xkh");
            strSql.Append(" where hykh=@ykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@xkh", OleDbType.VarChar,50),
					new OleDbParameter("@ykh", OleDbType.VarChar,50)};
            parameters[0].Value = xkh;
            parameters[1].Value = ykh;
            

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 增加积分
        /// </summary>
        public void AddPoints()
        {
            // Adds the fby property to the stored value: with 200 stored and the property at 15,
            // the row ends at 215.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("fby=fby+@fby");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@fby", OleDbType.Decimal,8),
					new OleDbParameter("@hykh", OleDbType.VarChar,50)};
            parameters[0].Value = fby;
            parameters[1].Value = hykh;


            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 会员卡补卡
        /// </summary>
        public void ReissueCard()
        {
            // Sets jrrq and yxsj from the properties and writes yxk as the literal 1 in the SQL
            // text, so the yxk property is not consulted.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("hykh=@hykh,");
            strSql.Append("jrrq=@jrrq ,");
            strSql.Append("yxsj=@yxsj ,");
            strSql.Append("yxk=1 ");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@jrrq", OleDbType.VarChar,50),
					new OleDbParameter("@yxsj", OleDbType.VarChar,50)};

            parameters[0].Value = hykh;
            parameters[1].Value = jrrq;
            parameters[2].Value = yxsj;
            

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 信息记录更新
        /// </summary>
        public void UpdateInfoLog()
        {
            // Replaces xxjl entirely rather than appending to it. To extend the text, load it with
            // GetModel, append to the string, then call this method.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyxx set ");
            strSql.Append("hykh=@hykh,");
            strSql.Append("xxjl=@xxjl");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@xxjl", OleDbType.VarChar,1000)};
            parameters[0].Value = hykh;
            parameters[1].Value = xxjl;
            
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add()
		{
			// Inserts every mapped column, including dby, zhsj and qkje, which Update leaves out;
			// hyye is not in the column list.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hyxx(");
			strSql.Append("hykh,zt,bj,lxdz,bz,czy,zjlx,zjhm,bmtj,xxjl,fby,hyxm,sby,dby,dkls,yxsj,yx,hjgw,tk,tkxc,tkcs,jsr,xmjm,zhsj,qkje,xb,csrq,yxk,jrrq,yddh,gddh)");
			strSql.Append(" values (");
			strSql.Append("@hykh,@zt,@bj,@lxdz,@bz,@czy,@zjlx,@zjhm,@bmtj,@xxjl,@fby,@hyxm,@sby,@dby,@dkls,@yxsj,@yx,@hjgw,@tk,@tkxc,@tkcs,@jsr,@xmjm,@zhsj,@qkje,@xb,@csrq,@yxk,@jrrq,@yddh,@gddh)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@zt", OleDbType.VarChar,50),
					new OleDbParameter("@bj", OleDbType.VarChar,50),
					new OleDbParameter("@lxdz", OleDbType.VarChar,250),
					new OleDbParameter("@bz", OleDbType.VarChar,0),
					new OleDbParameter("@czy", OleDbType.VarChar,50),
					new OleDbParameter("@zjlx", OleDbType.VarChar,50),
					new OleDbParameter("@zjhm", OleDbType.VarChar,50),
					new OleDbParameter("@bmtj", OleDbType.VarChar,50),
					new OleDbParameter("@xxjl", OleDbType.VarChar,0),
					new OleDbParameter("@fby", OleDbType.Decimal),
					new OleDbParameter("@hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@sby", OleDbType.VarChar,50),
					new OleDbParameter("@dby", OleDbType.Date),
					new OleDbParameter("@dkls", OleDbType.VarChar,50),
					new OleDbParameter("@yxsj", OleDbType.VarChar,50),
					new OleDbParameter("@yx", OleDbType.Boolean,2),
					new OleDbParameter("@hjgw", OleDbType.VarChar,50),
					new OleDbParameter("@tk", OleDbType.Boolean,2),
					new OleDbParameter("@tkxc", OleDbType.Boolean,2),
					new OleDbParameter("@tkcs", OleDbType.Integer,4),
					new OleDbParameter("@jsr", OleDbType.VarChar,50),
					new OleDbParameter("@xmjm", OleDbType.VarChar,50),
					new OleDbParameter("@zhsj", OleDbType.Date),
					new OleDbParameter("@qkje", OleDbType.Decimal),
					new OleDbParameter("@xb", OleDbType.VarChar,10),
					new OleDbParameter("@csrq", OleDbType.VarChar,20),
					new OleDbParameter("@yxk", OleDbType.Boolean,2),
					new OleDbParameter("@jrrq", OleDbType.VarChar,20),
					new OleDbParameter("@yddh", OleDbType.VarChar,20),
					new OleDbParameter("@gddh", OleDbType.VarChar,20)};
			// Each index matches the column's position in the insert list, so index 13 is dby and
			// index 23 is zhsj. A new column must go in at the same position in the column list,
			// the VALUES list, the parameter array and these assignments.
			parameters[0].Value = hykh;
			parameters[1].Value = zt;
			parameters[2].Value = bj;
			parameters[3].Value = lxdz;
			parameters[4].Value = bz;
			parameters[5].Value = czy;
			parameters[6].Value = zjlx;
			parameters[7].Value = zjhm;
			parameters[8].Value = bmtj;
			parameters[9].Value = xxjl;
			parameters[10].Value = fby;
			parameters[11].Value = hyxm;
			parameters[12].Value = sby;
			parameters[13].Value = dby;
			parameters[14].Value = dkls;
			parameters[15].Value = yxsj;
			parameters[16].Value = yx;
			parameters[17].Value = hjgw;
			parameters[18].Value = tk;
			parameters[19].Value = tkxc;
			parameters[20].Value = tkcs;
			parameters[21].Value = jsr;
			parameters[22].Value = xmjm;
			parameters[23].Value = zhsj;
			parameters[24].Value = qkje;
			parameters[25].Value = xb;
			parameters[26].Value = csrq;
			parameters[27].Value = yxk;
			parameters[28].Value = jrrq;
			parameters[29].Value = yddh;
			parameters[30].Value = gddh;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update()
		{
			// Rewrites every mapped column except dby, zhsj and qkje, so those keep their stored
			// values. hykh is both assigned and matched, so the key stays the same;
			// ChangeCardNumber is the method that changes a card number.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hyxx set ");
			strSql.Append("hykh=@hykh,");
			strSql.Append("zt=@zt,");
			strSql.Append("bj=@bj,");
			strSql.Append("lxdz=@lxdz,");
			strSql.Append("bz=@bz,");
			strSql.Append("czy=@czy,");
			strSql.Append("zjlx=@zjlx,");
			strSql.Append("zjhm=@zjhm,");
			strSql.Append("bmtj=@bmtj,");
			strSql.Append("xxjl=@xxjl,");
			strSql.Append("fby=@fby,");
			strSql.Append("hyxm=@hyxm,");
			strSql.Append("sby=@sby,");
			strSql.Append("dkls=@dkls,");
			strSql.Append("yxsj=@yxsj,");
			strSql.Append("yx=@yx,");
			strSql.Append("hjgw=@hjgw,");
			strSql.Append("tk=@tk,");
			strSql.Append("tkxc=@tkxc,");
			strSql.Append("tkcs=@tkcs,");
			strSql.Append("jsr=@jsr,");
			strSql.Append("xmjm=@xmjm,");
			strSql.Append("xb=@xb,");
			strSql.Append("csrq=@csrq,");
			strSql.Append("yxk=@yxk,");
			strSql.Append("jrrq=@jrrq,");
			strSql.Append("yddh=@yddh,");
			strSql.Append("gddh=@gddh");
			strSql.Append(" where hykh=@hykh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@zt", OleDbType.VarChar,50),
					new OleDbParameter("@bj", OleDbType.VarChar,50),
					new OleDbParameter("@lxdz", OleDbType.VarChar,250),
					new OleDbParameter("@bz", OleDbType.VarChar,0),
					new OleDbParameter("@czy", OleDbType.VarChar,50),
					new OleDbParameter("@zjlx", OleDbType.VarChar,50),
					new OleDbParameter("@zjhm", OleDbType.VarChar,50),
					new OleDbParameter("@bmtj", OleDbType.VarChar,50),
					new OleDbParameter("@xxjl", OleDbType.VarChar,0),
					new OleDbParameter("@fby", OleDbType.Decimal),
					new OleDbParameter("@hyxm", OleDbType.VarChar,50),
					new OleDbParameter("@sby", OleDbType.VarChar,50),
					new OleDbParameter("@dkls", OleDbType.VarChar,50),
					new OleDbParameter("@yxsj", OleDbType.VarChar,50),
					new OleDbParameter("@yx", OleDbType.Boolean,2),
					new OleDbParameter("@hjgw", OleDbType.VarChar,50),
					new OleDbParameter("@tk", OleDbType.Boolean,2),
					new OleDbParameter("@tkxc", OleDbType.Boolean,2),
					new OleDbParameter("@tkcs", OleDbType.Integer,4),
					new OleDbParameter("@jsr", OleDbType.VarChar,50),
					new OleDbParameter("@xmjm", OleDbType.VarChar,50),
					new OleDbParameter("@xb", OleDbType.VarChar,10),
					new OleDbParameter("@csrq", OleDbType.VarChar,20),
					new OleDbParameter("@yxk", OleDbType.Boolean,2),
					new OleDbParameter("@jrrq", OleDbType.VarChar,20),
					new OleDbParameter("@yddh", OleDbType.VarChar,20),
					new OleDbParameter("@gddh", OleDbType.VarChar,20)};
			// Indices here are offset from Add's because dby is absent: index 13 is dkls where Add
			// has dby, and index 23 is csrq where Add has zhsj.
			parameters[0].Value = hykh;
			parameters[1].Value = zt;
			parameters[2].Value = bj;
			parameters[3].Value = lxdz;
			parameters[4].Value = bz;
			parameters[5].Value = czy;
			parameters[6].Value = zjlx;
			parameters[7].Value = zjhm;
			parameters[8].Value = bmtj;
			parameters[9].Value = xxjl;
			parameters[10].Value = fby;
			parameters[11].Value = hyxm;
			parameters[12].Value = sby;
			parameters[13].Value = dkls;
			parameters[14].Value = yxsj;
			parameters[15].Value = yx;
			parameters[16].Value = hjgw;
			parameters[17].Value = tk;
			parameters[18].Value = tkxc;
			parameters[19].Value = tkcs;
			parameters[20].Value = jsr;
			parameters[21].Value = xmjm;
			parameters[22].Value = xb;
			parameters[23].Value = csrq;
			parameters[24].Value = yxk;
			parameters[25].Value = jrrq;
			parameters[26].Value = yddh;
			parameters[27].Value = gddh;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string hykh)
		{
			
			// Removes the row that matches the argument, not the hykh property, and leaves the
			// object's fields as they were.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hyxx ");
			strSql.Append(" where hykh=@hykh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50)			};
			parameters[0].Value = hykh;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(string hykh)
		{
			
			// Fills this object from the row whose key is the argument. When no row matches,
			// nothing is assigned and every field keeps its previous value, so a reused instance
			// still holds the last member's data.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select hykh,zt,bj,lxdz,bz,czy,zjlx,zjhm,bmtj,xxjl,fby,hyxm,sby,dby,dkls,yxsj,yx,hjgw,tk,tkxc,tkcs,jsr,xmjm,zhsj,qkje,xb,csrq,yxk,jrrq,yddh,gddh ");
			strSql.Append(" FROM hyxx ");
			strSql.Append(" where hykh=@hykh ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50)			};
			parameters[0].Value = hykh;

			// Only the first row of the first table is read, and Rows[0] is reached only after the
			// count check.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// String columns go through ToString, so a NULL (DBNull) column becomes an empty
				// string rather than null.
				this.hykh=ds.Tables[0].Rows[0]["hykh"].ToString();
				zt=ds.Tables[0].Rows[0]["zt"].ToString();
				bj=ds.Tables[0].Rows[0]["bj"].ToString();
				lxdz=ds.Tables[0].Rows[0]["lxdz"].ToString();
				bz=ds.Tables[0].Rows[0]["bz"].ToString();
				czy=ds.Tables[0].Rows[0]["czy"].ToString();
				zjlx=ds.Tables[0].Rows[0]["zjlx"].ToString();
				zjhm=ds.Tables[0].Rows[0]["zjhm"].ToString();
				bmtj=ds.Tables[0].Rows[0]["bmtj"].ToString();
				xxjl=ds.Tables[0].Rows[0]["xxjl"].ToString();
				// A NULL numeric or date column also becomes an empty string. The check skips
				// parsing in that case and keeps the field's earlier value, for example 0 for fby
				// on a fresh instance.
				if(ds.Tables[0].Rows[0]["fby"].ToString()!="")
				{
					fby=decimal.Parse(ds.Tables[0].Rows[0]["fby"].ToString());
				}
				hyxm=ds.Tables[0].Rows[0]["hyxm"].ToString();
				sby=ds.Tables[0].Rows[0]["sby"].ToString();
				if(ds.Tables[0].Rows[0]["dby"].ToString()!="")
				{
					dby=DateTime.Parse(ds.Tables[0].Rows[0]["dby"].ToString());
				}
				dkls=ds.Tables[0].Rows[0]["dkls"].ToString();
				yxsj=ds.Tables[0].Rows[0]["yxsj"].ToString();
				if(ds.Tables[0].Rows[0]["yx"].ToString()!="")
				{
					// A boolean column counts as true when its text is "1" or any casing of
					// "true", which covers a Boolean value's own "True". Any other non-empty text,
					// such as "0" or "False", gives false.
					if((ds.Tables[0].Rows[0]["yx"].ToString()=="1")||(ds.Tables[0].Rows[0]["yx"].ToString().ToLower()=="true"))
					{
						yx=true;
					}
					else
					{
						yx=false;
					}
				}
				hjgw=ds.Tables[0].Rows[0]["hjgw"].ToString();
				if(ds.Tables[0].Rows[0]["tk"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["tk"].ToString()=="1")||(ds.Tables[0].Rows[0]["tk"].ToString().ToLower()=="true"))
					{
						tk=true;
					}
					else
					{
						tk=false;
					}
				}
				if(ds.Tables[0].Rows[0]["tkxc"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["tkxc"].ToString()=="1")||(ds.Tables[0].Rows[0]["tkxc"].ToString().ToLower()=="true"))
					{
						tkxc=true;
					}
					else
					{
						tkxc=false;
					}
				}
				if(ds.Tables[0].Rows[0]["tkcs"].ToString()!="")
				{
					// tkcs goes through int.Parse, so a stored value with a fractional part or
					// outside the int range makes it throw.
					tkcs=int.Parse(ds.Tables[0].Rows[0]["tkcs"].ToString());
				}
				jsr=ds.Tables[0].Rows[0]["jsr"].ToString();
				xmjm=ds.Tables[0].Rows[0]["xmjm"].ToString();
				if(ds.Tables[0].Rows[0]["zhsj"].ToString()!="")
				{
					// zhsj round-trips through ToString and DateTime.Parse, both under the current
					// culture settings.
					zhsj=DateTime.Parse(ds.Tables[0].Rows[0]["zhsj"].ToString());
				}
				if(ds.Tables[0].Rows[0]["qkje"].ToString()!="")
				{
					qkje=decimal.Parse(ds.Tables[0].Rows[0]["qkje"].ToString());
				}
				xb=ds.Tables[0].Rows[0]["xb"].ToString();
				csrq=ds.Tables[0].Rows[0]["csrq"].ToString();
				if(ds.Tables[0].Rows[0]["yxk"].ToString()!="")
				{
					if((ds.Tables[0].Rows[0]["yxk"].ToString()=="1")||(ds.Tables[0].Rows[0]["yxk"].ToString().ToLower()=="true"))
					{
						yxk=true;
					}
					else
					{
						yxk=false;
					}
				}
				jrrq=ds.Tables[0].Rows[0]["jrrq"].ToString();
				yddh=ds.Tables[0].Rows[0]["yddh"].ToString();
				gddh=ds.Tables[0].Rows[0]["gddh"].ToString();
			}
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
		{
            // Lists named columns, including hyye, which has no field in this class, so read hyye
            // from the returned DataSet. strWhere is appended as it stands after WHERE, so it must
            // be a complete condition in the database's own syntax.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [bj],[bmtj],[bz],[csrq],[czy],[dby],[dkls],[fby],[gddh],[hjgw],[hykh],[hyye],[hyxm],[jrrq],[jsr],[lxdz],[qkje],[sby],[tk],[tkcs],[tkxc],[xb],[xmjm],[xxjl],[yddh],[yx],[yxk],[yxsj],[zhsj],[zjhm],[zjlx],[zt] ");
            strSql.Append(" FROM hyxx ");
            // An empty or whitespace-only strWhere returns every row; a null strWhere throws
            // NullReferenceException from Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
        /// 获得数据列表for跟踪
        /// </summary>
        public DataSet GetList2(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The left join keeps every hyxx row. A member with no hykc row appears once, with
            // NULLs in the hykc columns, and a member with several hykc rows appears once per
            // match. Both tables have a hykh column, so a condition on it in strWhere should be
            // written as hyxx.hykh or hykc.hykh.
            strSql.Append("select * FROM hyxx Left JOIN hykc on hyxx.hykh=hykc.hykh ");
            
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
	}
}
