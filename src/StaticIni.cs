/*
 * Holds static state shared across the program: a flag, the current user's name, id and password,
 * a department name, two connection strings, one shared OleDbConnection and the picturelj string.
 */
namespace School
{
    using System.Data.OleDb;

    internal class StaticIni
    {
        public static bool _key = false;
        public static string Password;
        public static string UserId;
        public static string _UserPwd = "";
        public static string DepartmentName = "";
        public static string _User = "测试用户";
        public static string ConnString;
        public static string ConnString1;
        public static OleDbConnection Link_Conn;
        public static string picturelj;
    }
}
