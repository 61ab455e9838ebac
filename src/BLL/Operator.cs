/*
 * Maps one row of the czy table, with columns id, mc, zw and mm, onto the properties id, Name,
 * Position and Password, and reads or writes it through the static DbHelperSQL helper. Add and
 * Update take their values from the properties, so those must be set or loaded with GetModel
 * first. Delete takes its key as an argument. GetList returns a DataSet filtered by a raw SQL
 * condition from the caller.
 */
namespace School.BLL
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;

    public class Operator
    {
        private string _id;
        private string _name;
        private string _password;
        private string _position;

        public Operator()
        {
        }

        /// <summary>
        /// Loads the matching operator. If none is found, every property stays null.
        /// </summary>
        public Operator(string id)
        {
            this.GetModel(id);
        }

        /// <summary>
        /// The parameter order matches the column list id, mc, zw, mm, because OleDb binds by
        /// position. The id parameter is declared with length 20.
        /// </summary>
        public void Add()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into czy(");
            builder.Append("id,mc,zw,mm)");
            builder.Append(" values (");
            builder.Append("@id,@mc,@zw,@mm)");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@id", OleDbType.VarChar, 20), new OleDbParameter("@mc", OleDbType.VarChar, 50), new OleDbParameter("@zw", OleDbType.VarChar, 50), new OleDbParameter("@mm", OleDbType.VarChar, 50) };
            parameterArray[0].Value = this.id;
            parameterArray[1].Value = this.Name;
            parameterArray[2].Value = this.Position;
            parameterArray[3].Value = this.Password;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Deletes only the row with the given id. An unknown id deletes nothing.
        /// </summary>
        public void Delete(string id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from czy ");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = id;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Copies the first matching row into the properties; with no match they keep their prior
        /// values. Each column is read through ToString, so a null column becomes an empty string.
        /// </summary>
        public void GetModel(string id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,mc,zw,mm ");
            builder.Append(" FROM czy ");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@id", OleDbType.VarChar, 50) };
            parameterArray[0].Value = id;
            DataSet set = DbHelperSQL.Query(builder.ToString(), parameterArray);
            if (set.Tables[0].Rows.Count > 0)
            {
                this.id = set.Tables[0].Rows[0]["id"].ToString();
                this.Name = set.Tables[0].Rows[0]["mc"].ToString();
                this.Position = set.Tables[0].Rows[0]["zw"].ToString();
                this.Password = set.Tables[0].Rows[0]["mm"].ToString();
            }
        }

        /// <summary>
        /// strWhere is appended after " where " as raw SQL. An empty or blank string returns every
        /// operator, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select [id],[mc],[mm],[zw] ");
            builder.Append(" FROM czy ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Overwrites all four columns of the row with the current id, so every property must be
        /// loaded or set first.
        /// </summary>
        public void Update()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update czy set ");
            builder.Append("id=@id,");
            builder.Append("mc=@mc,");
            builder.Append("zw=@zw,");
            builder.Append("mm=@mm");
            builder.Append(" where id=@id ");
            OleDbParameter[] parameterArray = new OleDbParameter[] { new OleDbParameter("@id", OleDbType.VarChar, 20), new OleDbParameter("@mc", OleDbType.VarChar, 50), new OleDbParameter("@zw", OleDbType.VarChar, 50), new OleDbParameter("@mm", OleDbType.VarChar, 50) };
            parameterArray[0].Value = this.id;
            parameterArray[1].Value = this.Name;
            parameterArray[2].Value = this.Position;
            parameterArray[3].Value = this.Password;
            DbHelperSQL.ExecuteSql(builder.ToString(), parameterArray);
        }

        /// <summary>
        /// Key that Add inserts and Update matches on.
        /// </summary>
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        public string Position
        {
            get
            {
                return this._position;
            }
            set
            {
                this._position = value;
            }
        }
    }
}
