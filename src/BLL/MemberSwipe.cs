/*
 * Reads and writes rows of the hysk table, each linking a card number (hykh) to an operator, a
 * course and a date, and runs summary queries over those rows. The id constructor loads one row
 * into the properties, and Add and Update write them back. The delete, reassignment and list
 * methods act on the database from their arguments alone and ignore the instance's fields.
 * GetListSk reads the hyxx table instead of hysk.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
 
namespace School.BLL
{
	/// <summary>
	/// MemberSwipe数据访问类

	/// </summary>
	public class MemberSwipe
	{
        #region 字段
        /// <summary>
        /// Backing fields match the hysk columns of the same name (_hykh to hykh, _kcid to kcid and
        /// so on), which the SQL below relies on.
        /// </summary>
        private string _id;
        private string _hykh;
        private string _rq;
        private string _gly;
        private string _kcid;
        private string _kcmc;

        #endregion
        #region 构造函数
        /// <summary>
        /// 初始化对象实体

        /// </summary>
        public MemberSwipe()
        {       
        }

        #endregion

        #region 公共属性
        /// <summary>
        /// 刷卡记录ID

        /// </summary>
        public string Id
        {
            set{ _id=value;}
            get{return _id;}
        }
        /// <summary>
        /// 会员卡号

        /// </summary>
        public string CardNo
        {
            set{ _hykh=value;}
            get{return _hykh;}
        }
        /// <summary>
        /// 日期

        /// </summary>
        public string SwipeDate
        {
            set{ _rq=value;}
            get{return _rq;}
        }
        /// <summary>
        /// 管理员

        /// </summary>
        public string OperatorName
        {
            set{ _gly=value;}
            get{return _gly;}
        }
        /// <summary>
        /// 课程ID

        /// </summary>
        public string CourseId
        {
            set{ _kcid=value;}
            get{return _kcid;}
        }
        /// <summary>
        /// 课程名称

        /// </summary>
        public string CourseName
        {
            set{ _kcmc=value;}
            get{return _kcmc;}
        }
        #endregion

        #region 方法
        /// <summary>
		/// 构造函数

		/// </summary>
        public MemberSwipe(string id)
        {
              // Loads the row whose id matches; when none does, every property stays null, so a
              // null Id shows the lookup missed. Every column is copied as text, so no parsing
              // happens here.
              StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,hykh,rq,gly,kcid,kcmc ");
            strSql.Append(" FROM hysk ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;
            DataSet dt = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (dt.Tables[0].Rows.Count > 0)
            {
                this.Id = dt.Tables[0].Rows[0]["id"].ToString();
                this.CardNo = dt.Tables[0].Rows[0]["hykh"].ToString();
                this.SwipeDate = dt.Tables[0].Rows[0]["rq"].ToString();
                this.OperatorName = dt.Tables[0].Rows[0]["gly"].ToString();
                this.CourseId = dt.Tables[0].Rows[0]["kcid"].ToString();
                this.CourseName = dt.Tables[0].Rows[0]["kcmc"].ToString();
            }
    	}
        /// <summary>
        /// 增加一条数据

        /// </summary>
        public void Add()
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into hysk(");
            strSql.Append("id,hykh,rq,gly,kcid,kcmc)");
            strSql.Append(" values (");
            strSql.Append("@id,@hykh,@rq,@gly,@kcid,@kcmc)");
            // The array order follows the placeholder order in the values list; a new column needs
            // an entry at the same position in both.
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@rq", OleDbType.VarChar,50),
					new OleDbParameter("@gly", OleDbType.VarChar,50),
					new OleDbParameter("@kcid", OleDbType.VarChar,20),
					new OleDbParameter("@kcmc", OleDbType.VarChar,50)};
            parameters[0].Value = Id;
            parameters[1].Value = CardNo;
            parameters[2].Value = SwipeDate;
            parameters[3].Value = OperatorName;
            parameters[4].Value = CourseId;
            parameters[5].Value = CourseName;

            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 更新一条数据

        /// </summary>
        public void Update()
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update hysk set ");
            // id is both set and matched with the same value, so only the other five columns
            // change on the row whose id equals Id; every property is written, unset ones
            // included.
            strSql.Append("id=@id,");
            strSql.Append("hykh=@hykh,");
            strSql.Append("rq=@rq,");
            strSql.Append("gly=@gly,");
            strSql.Append("kcid=@kcid,");
            strSql.Append("kcmc=@kcmc");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@hykh", OleDbType.VarChar,50),
					new OleDbParameter("@rq", OleDbType.VarChar,50),
					new OleDbParameter("@gly", OleDbType.VarChar,50),
					new OleDbParameter("@kcid", OleDbType.VarChar,20),
					new OleDbParameter("@kcmc", OleDbType.VarChar,50)};
            parameters[0].Value = Id;
            parameters[1].Value = CardNo;
            parameters[2].Value = SwipeDate;
            parameters[3].Value = OperatorName;
            parameters[4].Value = CourseId;
            parameters[5].Value = CourseName;

            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 删除一条数据

        /// </summary>
        public void Delete(string id)
        {
            StringBuilder strSql=new StringBuilder();
            // Removes rows whose id equals the argument, independent of this instance's Id.
            strSql.Append("delete from hysk ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据

        /// </summary>
        public void DeleteK(string hykh)
        {
            // Removes every row for one card number in a single statement; a card with no rows
            // deletes nothing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hysk ");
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
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select [gly],[hykh],[id],[kcid],[kcmc],[rq] ");
            strSql.Append(" FROM hysk ");
            // strWhere must not be null; a blank string returns every row, otherwise it is
            // appended as condition text and the query runs without parameters.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得会员数据列表

        /// </summary>
        public DataSet GetListSk(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads hyxx rather than hysk and selects every column, so the result's columns follow
            // that table; strWhere is handled as in GetList.
            strSql.Append("SELECT * from hyxx  ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where  " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 相应会员卡

        /// </summary>
        public void ReassignCard(string ykh,string xkh)
        {
            // Moves every row from card ykh to card xkh and keeps their dates, operators and
            // courses; the parameter array lists xkh first because its placeholder comes first in
            // the statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hysk set ");
            strSql.Append("hykh=@xkh");
            strSql.Append(" where hykh=@ykh ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@xkh", OleDbType.VarChar,50),new OleDbParameter("@ykh", OleDbType.VarChar,50)};
            parameters[0].Value = xkh;
            parameters[1].Value = ykh;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得总的数据列表

        /// </summary>
        public DataSet GetListZ(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows per card, operator and course: three matching rows for one card, one
            // operator and one course give a single row with skcs 3, while the same card under two
            // operators gives two rows. The filter is applied before grouping, so it limits which
            // rows are counted.
            strSql.Append("select gly,hykh,kcmc,count(*) as skcs  ");
            strSql.Append(" FROM hysk    ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" group by hykh ,gly,kcmc ");
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 没有刷卡的卡

        /// </summary>
        public DataSet GetMembersNotIn(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select hykh,gly,max(rq) as rq  from hysk ");
            // Returns the cards that have no row matching strWhere, each with its largest rq over
            // all of its rows; the subquery collects the cards that do match, and not in excludes
            // them. strWhere is inserted with no emptiness check, so a condition must always be
            // passed.
            strSql.Append(" where hykh not in(select hykh from hysk where " + strWhere + " ) ");
            
            // Grouping by gly as well as hykh means a card recorded under two operators appears
            // twice, each time with the largest rq for that operator.
            strSql.Append(" group by hykh ,gly ");
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
	}
}
