/*
 * Runs SQL through OleDb against one of two connection strings held in StaticIni: DbHelperSQL uses
 * ConnString and DbHelperSQL1 uses ConnString1. Both hand the work to the shared Execute and Fill,
 * which build the command through Prepare. Each call opens its own connection and closes it when
 * its using blocks end, so nothing is kept between statements.
 */
namespace School
{
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    /// 数据访问基础类：在 StaticIni.ConnString 所指的数据库上执行 SQL 语句
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// 执行 SQL 语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            return Execute(StaticIni.ConnString, SQLString, cmdParms);
        }

        /// <summary>
        /// 执行查询语句，返回 DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            return Fill(StaticIni.ConnString, SQLString, cmdParms);
        }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery, and the using blocks dispose the command
        /// before the connection.
        /// </summary>
        internal static int Execute(string connectionString, string SQLString, OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            using (OleDbCommand cmd = Prepare(connection, SQLString, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        internal static DataSet Fill(string connectionString, string SQLString, OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            using (OleDbCommand cmd = Prepare(connection, SQLString, cmdParms))
            using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                // The filled table is named "ds", and callers read it as Tables[0].
                da.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// Opens the connection before building the command, so Execute and Fill need no separate
        /// Open step. OleDb binds parameters by position, so their array order must follow the
        /// order of the placeholders in the SQL text. A call with no extra arguments passes an
        /// empty params array and adds no parameters.
        /// </summary>
        private static OleDbCommand Prepare(OleDbConnection connection, string SQLString, OleDbParameter[] cmdParms)
        {
            connection.Open();
            OleDbCommand cmd = new OleDbCommand(SQLString, connection);
            foreach (OleDbParameter parm in cmdParms)
            {
                cmd.Parameters.Add(parm);
            }
            return cmd;
        }
    }

    /// <summary>
    /// 数据访问基础类：在 StaticIni.ConnString1 所指的注册数据库上执行 SQL 语句
    /// </summary>
    public abstract class DbHelperSQL1
    {
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            return DbHelperSQL.Execute(StaticIni.ConnString1, SQLString, cmdParms);
        }

        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            return DbHelperSQL.Fill(StaticIni.ConnString1, SQLString, cmdParms);
        }
    }
}
