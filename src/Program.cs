/*
 * Starts the application. It points both connection strings at school.db beside the executable and
 * builds the database from schema.sql when the file is missing. It then chooses the opening form
 * from the command-line arguments, passes that form to softkey.locksoft, and switches the skin
 * when asked before running the form.
 */
namespace School
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            OpenDatabase(Application.StartupPath);
            Application.EnableVisualStyles();
            Form form;
            // A form name only counts when a second argument follows, so "商品信息管理" given alone
            // falls through to the default form. "切换皮肤" is tested separately, after the form is
            // built.
            if (args.Length > 1 && args[0] == "商品信息管理")
            {
                form = new 商品信息管理(args[1]);
            }
            else if (args.Length > 1 && args[0] == "联系电话")
            {
                form = new 联系电话(args[1]);
            }
            else
            {
                form = new 商品信息管理();
            }
            softkey.locksoft(form);
            if (args.Length > 0 && args[0] == "切换皮肤")
            {
                Skin.ChangeSkin();
            }
            Application.Run(form);
        }

        /// <summary>
        /// 连接文件夹中的 school.db，不存在时按 schema.sql 建库
        /// </summary>
        public static void OpenDatabase(string folder)
        {
            string db = Path.Combine(folder, "school.db");
            // Both connection strings are set before the existence check, because ExecuteSql reads
            // StaticIni.ConnString while the schema runs.
            StaticIni.ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db;
            StaticIni.ConnString1 = StaticIni.ConnString;
            if (!File.Exists(db))
            {
                string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
                // Splits the schema text on ';' and skips the blank pieces, such as the one after
                // the last semicolon.
                foreach (string sql in File.ReadAllText(schema).Split(';'))
                {
                    if (sql.Trim() != "")
                    {
                        DbHelperSQL.ExecuteSql(sql);
                    }
                }
            }
        }
    }
}
