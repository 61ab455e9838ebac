/*
 * Maps rows of the hyjfjl table to objects and runs all of its data access through DbHelperSQL.
 * The string-id constructor loads one row into the properties. Add and Update write those
 * properties back, so a caller fills the properties before calling either one. Delete, DeleteK and
 * ChangeCardNo act on the table directly by id or card number, and GetList, GetSum and GetListG
 * return DataSets for a caller-supplied filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace School.BLL
{
	/// <summary>
	/// MemberPointsRecord
	/// </summary>
	public class MemberPointsRecord
	{
        /// <summary>
        /// Each field backs one property and one hyjfjl column: Id id, ArrearsAmount qkje,
        /// RecordDate rq, Operator czy, Remark bz, MemberCardNo hykh, TotalAmount hjje, PaidAmount
        /// ssje, PaymentMethod zffs, Subtotal xj, DiscountFee yhk, DiscountAmount yhje, ServiceFee
        /// sxf; keep this pairing when editing the SQL below.
        /// </summary>
        private string _id;
        private decimal _arrearsAmount;
        private DateTime _recordDate;
        private string _operator;
        private string _remark;
        private string _memberCardNo;
        private decimal _totalAmount;
        private decimal _paidAmount;
        private string _paymentMethod;
        private decimal _subtotal;
        private decimal _discountFee;
        private decimal _discountAmount;
        private decimal _serviceFee;
		/// <summary>
		/// Leaves every amount at 0, RecordDate at DateTime.MinValue and the strings null, and Add
		/// and Update send these defaults for any property the caller does not set.
		/// </summary>
		public MemberPointsRecord()
		{}
		#region Model
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public decimal ArrearsAmount
        {
            set { _arrearsAmount = value; }
            get { return _arrearsAmount; }
        }
        public DateTime RecordDate
        {
            set { _recordDate = value; }
            get { return _recordDate; }
        }
        public string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string MemberCardNo
        {
            set { _memberCardNo = value; }
            get { return _memberCardNo; }
        }
        public decimal TotalAmount
        {
            set { _totalAmount = value; }
            get { return _totalAmount; }
        }
        public decimal PaidAmount
        {
            set { _paidAmount = value; }
            get { return _paidAmount; }
        }
        public string PaymentMethod
        {
            set { _paymentMethod = value; }
            get { return _paymentMethod; }
        }
        public decimal Subtotal
        {
            set { _subtotal = value; }
            get { return _subtotal; }
        }
        public decimal DiscountFee
        {
            set { _discountFee = value; }
            get { return _discountFee; }
        }
        public decimal DiscountAmount
        {
            set { _discountAmount = value; }
            get { return _discountAmount; }
        }

       public decimal ServiceFee
        {
            set { _serviceFee = value; }
            get { return _serviceFee; }
        }
		#endregion Model
        #region  BasicMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MemberPointsRecord(string id)
        {
            // Loads the row whose id matches. When no row matches, the object keeps its defaults
            // and Id stays null, so a caller can test Id to detect a miss.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,qkje,rq,czy,bz,hykh,hjje,ssje,zffs,xj,yhk,yhje,sxf ");
            strSql.Append(" FROM hyjfjl ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            // Only the first returned row is read.
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.Id = ds.Tables[0].Rows[0]["id"].ToString();
                // A NULL column comes back as DBNull, whose ToString is an empty string, so each
                // number or date is parsed only when non-empty; for example a NULL qkje leaves
                // ArrearsAmount at 0 instead of making decimal.Parse throw.
                if (ds.Tables[0].Rows[0]["qkje"].ToString() != "")
                {
                    ArrearsAmount = decimal.Parse(ds.Tables[0].Rows[0]["qkje"].ToString());
                }
                if (ds.Tables[0].Rows[0]["rq"].ToString() != "")
                {
                    RecordDate = DateTime.Parse(ds.Tables[0].Rows[0]["rq"].ToString());
                }
                // String columns are copied without that check, so a NULL czy, bz, hykh or zffs
                // becomes an empty string rather than null.
                this.Operator = ds.Tables[0].Rows[0]["czy"].ToString();
                this.Remark = ds.Tables[0].Rows[0]["bz"].ToString();
                this.MemberCardNo = ds.Tables[0].Rows[0]["hykh"].ToString();
                if (ds.Tables[0].Rows[0]["hjje"].ToString() != "")
                {
                    TotalAmount = decimal.Parse(ds.Tables[0].Rows[0]["hjje"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ssje"].ToString() != "")
                {
                    PaidAmount = decimal.Parse(ds.Tables[0].Rows[0]["ssje"].ToString());
                }
                this.PaymentMethod = ds.Tables[0].Rows[0]["zffs"].ToString();
                if (ds.Tables[0].Rows[0]["xj"].ToString() != "")
                {
                    Subtotal = decimal.Parse(ds.Tables[0].Rows[0]["xj"].ToString());
                }
                if (ds.Tables[0].Rows[0]["yhk"].ToString() != "")
                {
                    DiscountFee = decimal.Parse(ds.Tables[0].Rows[0]["yhk"].ToString());
                }
                if (ds.Tables[0].Rows[0]["yhje"].ToString() != "")
                {
                    DiscountAmount = decimal.Parse(ds.Tables[0].Rows[0]["yhje"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sxf"].ToString() != "")
                {
                    ServiceFee = decimal.Parse(ds.Tables[0].Rows[0]["sxf"].ToString());
                }
            }
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            // Inserts one new row from the current property values; Id must be set first because
            // nothing here generates it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into hyjfjl(");
            strSql.Append("id,qkje,rq,czy,bz,hykh,hjje,ssje,zffs,xj,yhk,yhje,sxf)");
            strSql.Append(" values (");
            strSql.Append("@id,@qkje,@rq,@czy,@bz,@hykh,@hjje,@ssje,@zffs,@xj,@yhk,@yhje,@sxf)");
            // The array lists the columns in the same order as the VALUES placeholders, and the
            // values below fill it by index, so a new column must go at the same position in all
            // three places.
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@qkje", OleDbType.Decimal),
					new OleDbParameter("@rq", OleDbType.Date),
					new OleDbParameter("@czy", OleDbType.VarChar,50),
					new OleDbParameter("@bz", OleDbType.VarChar,250),
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@hjje", OleDbType.Decimal),
					new OleDbParameter("@ssje", OleDbType.Decimal),
					new OleDbParameter("@zffs", OleDbType.VarChar,50),
					new OleDbParameter("@xj", OleDbType.Decimal),
					new OleDbParameter("@yhk", OleDbType.Decimal),
					new OleDbParameter("@yhje", OleDbType.Decimal),
					new OleDbParameter("@sxf", OleDbType.Decimal)};
            parameters[0].Value = Id;
            parameters[1].Value = ArrearsAmount;
            parameters[2].Value = RecordDate;
            parameters[3].Value = this.Operator;
            parameters[4].Value = Remark;
            parameters[5].Value = MemberCardNo;
            parameters[6].Value = TotalAmount;
            parameters[7].Value = PaidAmount;
            parameters[8].Value = PaymentMethod;
            parameters[9].Value = Subtotal;
            parameters[10].Value = DiscountFee;
            parameters[11].Value = DiscountAmount;
            parameters[12].Value = ServiceFee;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);

        }
        /// <summary>
        /// Moves every record from card ykh to card xkh, and any number of rows may match,
        /// including none; this instance's fields are neither read nor changed.
        /// </summary>
        public void ChangeCardNo(string ykh,string xkh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyjfjl set ");
            strSql.Append("hykh=@xkh");
            strSql.Append(" where hykh=@ykh ");
            // @xkh comes first here because it appears before @ykh in the statement.
            OleDbParameter[] parameters = {
					new OleDbParameter("@xkh", OleDbType.VarChar,50),
					new OleDbParameter("@ykh", OleDbType.VarChar,50)};
            parameters[0].Value = xkh;
            parameters[1].Value = ykh;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
            // Writes all thirteen columns of the row whose id equals the Id property, so an object
            // built with the empty constructor and only partly filled overwrites the other columns
            // with defaults; load through the id constructor first when only a few values should
            // change.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hyjfjl set ");
            strSql.Append("id=@id,");
            strSql.Append("qkje=@qkje,");
            strSql.Append("rq=@rq,");
            strSql.Append("czy=@czy,");
            strSql.Append("bz=@bz,");
            strSql.Append("hykh=@hykh,");
            strSql.Append("hjje=@hjje,");
            strSql.Append("ssje=@ssje,");
            strSql.Append("zffs=@zffs,");
            strSql.Append("xj=@xj,");
            strSql.Append("yhk=@yhk,");
            strSql.Append("yhje=@yhje,");
            strSql.Append("sxf=@sxf");
            strSql.Append(" where id=@id ");
            // As in Add, the array follows the SET list and the values are assigned by matching
            // index.
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@qkje", OleDbType.Decimal),
					new OleDbParameter("@rq", OleDbType.Date),
					new OleDbParameter("@czy", OleDbType.VarChar,50),
					new OleDbParameter("@bz", OleDbType.VarChar,250),
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@hjje", OleDbType.Decimal),
					new OleDbParameter("@ssje", OleDbType.Decimal),
					new OleDbParameter("@zffs", OleDbType.VarChar,50),
					new OleDbParameter("@xj", OleDbType.Decimal),
					new OleDbParameter("@yhk", OleDbType.Decimal),
					new OleDbParameter("@yhje", OleDbType.Decimal),
					new OleDbParameter("@sxf", OleDbType.Decimal)};
            parameters[0].Value = Id;
            parameters[1].Value = ArrearsAmount;
            parameters[2].Value = RecordDate;
            parameters[3].Value = this.Operator;
            parameters[4].Value = Remark;
            parameters[5].Value = MemberCardNo;
            parameters[6].Value = TotalAmount;
            parameters[7].Value = PaidAmount;
            parameters[8].Value = PaymentMethod;
            parameters[9].Value = Subtotal;
            parameters[10].Value = DiscountFee;
            parameters[11].Value = DiscountAmount;
            parameters[12].Value = ServiceFee;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string id)
        {

            // Removes the row with the given id, taken from the argument rather than from the Id
            // property; an unknown id deletes nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hyjfjl ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
         /// <summary>
         /// Removes every record for one card number, however many rows that is.
         /// </summary>
         public void DeleteK(string hykh)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hyjfjl ");
            strSql.Append(" where hykh=@hykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@hykh", OleDbType.VarChar,50)			};
            parameters[0].Value = hykh;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended as SQL text after WHERE, so it must be a complete condition on
            // hyjfjl columns; an empty or all-space string returns the whole table, and a null one
            // throws from Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [bz],[czy],[hjje],[hykh],[id],[qkje],[rq],[ssje],[sxf],[xj],[yhje],[yhk],[zffs] ");
            strSql.Append(" FROM hyjfjl ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得合计金额
        /// </summary>
        public DataSet GetSum(string strWhere)
        {
            // Returns a single row of column sums over the filtered records, aliased to the
            // original column names so readers use the same names as GetList; SUM over no matching
            // rows gives NULL, so each cell is then DBNull.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  sum(hjje) as hjje,sum(qkje) as qkje,sum(ssje) as ssje,sum(xj) as xj,sum(yhk) as yhk,sum(sxf)as sxf,sum(yhje) as yhje ");
            strSql.Append(" FROM hyjfjl ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Joins each record with its hyxx row on card number, so a record whose hykh has no hyxx
        /// row is left out. strWhere is appended after AND and must be a condition; qualify columns
        /// with a or b, since hykh, for one, exists in both tables.
        /// </summary>
        public DataSet GetListG(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select a.bz,a.czy,b.jsr,a.hjje,a.hykh,a.id,a.qkje,a.zffs,a.xj,a.yhk,a.rq,a.ssje,a.yhje,a.sxf ,b.hyxm ,b.hjgw,b.dkls,b.bmtj,b.sby");
            strSql.Append(" FROM hyjfjl a ,hyxx b where a.hykh=b.hykh ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }

            return DbHelperSQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
