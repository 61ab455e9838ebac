/*
 * Maps one course row of the kcxx table onto an object and writes it back through DbHelperSQL. The
 * id constructor copies a matching row into the properties, and Add and Update send every property
 * as a parameter. Delete and GetList act on the table from their arguments alone and ignore the
 * instance's state. Callers fill the properties, or load them by id, before calling Add or Update,
 * because both write whatever the fields hold, defaults included.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;

namespace School.BLL
{
	/// <summary>
	/// CourseInfo数据访问类
	/// </summary>
	public class CourseInfo
	{
         #region 字段
        /// <summary>
        /// Each backing field matches the kcxx column of the same name (_id to id, _bz to bz, _ks
        /// to ks and so on), and the SQL below relies on that pairing; unset fields keep null, 0 or
        /// false.
        /// </summary>
        private string _id;
        private string _bz;
        private string _mc;
        private int _cs;
        private bool _xysj;
        private string _jssj;
        private decimal _xf;
        private string _kksj;
        private int _ks;
        private string _zt;

        #endregion
        #region 构造函数
        /// <summary>
        /// 初始化对象实体
        /// </summary>
        public CourseInfo()
        {       
        }

        #endregion

        #region 公共属性
        /// <summary>
        /// 课程号
        /// </summary>
        public string Id
        {
            set{ _id=value;}
            get{return _id;}
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set{ _bz=value;}
            get{return _bz;}
        }
        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName
        {
            set{ _mc=value;}
            get{return _mc;}
        }
        /// <summary>
        /// 课时
        /// </summary>
        public int CourseTimes
        {
            set{ _cs=value;}
            get{return _cs;}
        }
        /// <summary>
        /// 记时
        /// </summary>
        public bool RequiresTiming
        {
            set{ _xysj=value;}
            get{return _xysj;}
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime
        {
            set{ _jssj=value;}
            get{return _jssj;}
        }
        /// <summary>
        /// 学分
        /// </summary>
        public decimal Credits
        {
            set{ _xf=value;}
            get{return _xf;}
        }
        /// <summary>
        /// 开课时间
        /// </summary>
        public string StartTime
        {
            set{ _kksj=value;}
            get{return _kksj;}
        }
        /// <summary>
        /// 课酬
        /// </summary>
        public int Hours
        {
            set{ _ks=value;}
            get{return _ks;}
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            set{ _zt=value;}
            get{return _zt;}
        }
        #endregion

        #region 方法
        /// <summary>
		/// 构造函数
		/// </summary>
        public CourseInfo(string id)
        {
              // Looks up one course by id; if no row matches, every property keeps its default and
              // no error is raised, so a null Id shows that nothing was found.
              StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,bz,mc,cs,xysj,jssj,xf,kksj,ks,zt ");
            strSql.Append(" FROM kcxx ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;
            DataSet dt = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (dt.Tables[0].Rows.Count > 0)
            {
                this.Id = dt.Tables[0].Rows[0]["id"].ToString();
                this.Remark = dt.Tables[0].Rows[0]["bz"].ToString();
                this.CourseName = dt.Tables[0].Rows[0]["mc"].ToString();
                // A NULL column comes back as DBNull, whose ToString is empty, so this check
                // leaves the default 0 instead of handing int.Parse an empty string; non-numeric
                // text would still make int.Parse throw FormatException.
                if (dt.Tables[0].Rows[0]["cs"].ToString() != "")
                {
                    this.CourseTimes = int.Parse(dt.Tables[0].Rows[0]["cs"].ToString());
                }
                if (dt.Tables[0].Rows[0]["xysj"].ToString() != "")
                {
                    // Accepts both renderings of a flag: a stored boolean true gives "True",
                    // lowered to "true", and a stored 1 gives "1"; any other non-empty text, such
                    // as "0" or "False", sets false, and an empty value leaves the default false.
                    if ((dt.Tables[0].Rows[0]["xysj"].ToString() == "1") || (dt.Tables[0].Rows[0]["xysj"].ToString().ToLower() == "true"))
                    {
                        this.RequiresTiming = true;
                    }
                    else
                    {
                        this.RequiresTiming = false;
                    }
                }
                this.EndTime = dt.Tables[0].Rows[0]["jssj"].ToString();
                if (dt.Tables[0].Rows[0]["xf"].ToString() != "")
                {
                    // decimal.Parse reads the text in the current culture, the same culture
                    // ToString produced it in; a NULL xf leaves Credits at 0.
                    this.Credits = decimal.Parse(dt.Tables[0].Rows[0]["xf"].ToString());
                }
                this.StartTime = dt.Tables[0].Rows[0]["kksj"].ToString();
                if (dt.Tables[0].Rows[0]["ks"].ToString() != "")
                {
                    this.Hours = int.Parse(dt.Tables[0].Rows[0]["ks"].ToString());
                }
                this.Status = dt.Tables[0].Rows[0]["zt"].ToString();
            }
    	}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add()
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into kcxx(");
            strSql.Append("id,bz,mc,cs,xysj,jssj,xf,kksj,ks,zt)");
            strSql.Append(" values (");
            strSql.Append("@id,@bz,@mc,@cs,@xysj,@jssj,@xf,@kksj,@ks,@zt)");
            // The array order matches the placeholder order in the values list, one parameter per
            // column, so a new column needs an entry in both places at the same position.
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@bz", OleDbType.VarChar,250),
					new OleDbParameter("@mc", OleDbType.VarChar,50),
					new OleDbParameter("@cs", OleDbType.Integer,4),
					new OleDbParameter("@xysj", OleDbType.Boolean,2),
					new OleDbParameter("@jssj", OleDbType.VarChar,50),
					new OleDbParameter("@xf", OleDbType.Decimal,0),
					new OleDbParameter("@kksj", OleDbType.VarChar,50),
					new OleDbParameter("@ks", OleDbType.Integer,4),
					new OleDbParameter("@zt", OleDbType.VarChar,50)};
            parameters[0].Value = Id;
            parameters[1].Value = Remark;
            parameters[2].Value = CourseName;
            parameters[3].Value = CourseTimes;
            parameters[4].Value = RequiresTiming;
            parameters[5].Value = EndTime;
            parameters[6].Value = Credits;
            parameters[7].Value = StartTime;
            parameters[8].Value = Hours;
            parameters[9].Value = Status;

            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update kcxx set ");
            // id is set to the same @id value the where clause matches on, so Update rewrites the
            // other nine columns of the row whose id equals Id but never changes the id itself; if
            // no row has that id, nothing is updated.
            strSql.Append("id=@id,");
            strSql.Append("bz=@bz,");
            strSql.Append("mc=@mc,");
            strSql.Append("cs=@cs,");
            strSql.Append("xysj=@xysj,");
            strSql.Append("jssj=@jssj,");
            strSql.Append("xf=@xf,");
            strSql.Append("kksj=@kksj,");
            strSql.Append("ks=@ks,");
            strSql.Append("zt=@zt");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50),
					new OleDbParameter("@bz", OleDbType.VarChar,250),
					new OleDbParameter("@mc", OleDbType.VarChar,50),
					new OleDbParameter("@cs", OleDbType.Integer,4),
					new OleDbParameter("@xysj", OleDbType.Boolean,2),
					new OleDbParameter("@jssj", OleDbType.VarChar,50),
					new OleDbParameter("@xf", OleDbType.Decimal,0),
					new OleDbParameter("@kksj", OleDbType.VarChar,50),
					new OleDbParameter("@ks", OleDbType.Integer,4),
					new OleDbParameter("@zt", OleDbType.VarChar,50)};
            // All ten properties are sent, so an unset field writes its default value rather than
            // leaving the stored column as it was; to change only some columns, load the row
            // through the id constructor first.
            parameters[0].Value = Id;
            parameters[1].Value = Remark;
            parameters[2].Value = CourseName;
            parameters[3].Value = CourseTimes;
            parameters[4].Value = RequiresTiming;
            parameters[5].Value = EndTime;
            parameters[6].Value = Credits;
            parameters[7].Value = StartTime;
            parameters[8].Value = Hours;
            parameters[9].Value = Status;

            DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string id)
        {
            // Deletes by the id argument, not by this instance's Id, so any instance can be used
            // to call it; an id with no matching row deletes nothing.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from kcxx ");
            strSql.Append(" where id=@id ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@id", OleDbType.VarChar,50)			};
            parameters[0].Value = id;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select [bz],[cs],[id],[jssj],[kksj],[ks],[mc],[xf],[xysj],[zt] ");
            strSql.Append(" FROM kcxx ");
            // strWhere must not be null; an empty or blank string drops the where clause and
            // returns every course, otherwise the text is appended after where as written, so
            // "cs>10" yields "FROM kcxx  where cs>10".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The query runs without parameters, so any values inside strWhere must already be
            // written as SQL literals.
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
	}
}
