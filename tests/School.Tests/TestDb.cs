using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace School.Tests
{
    // A new database in a new folder, made by the program's own start-up code.
    internal static class TestDb
    {
        public static string New()
        {
            string folder = Path.Combine(Path.GetTempPath(), "school-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Program.OpenDatabase(folder);
            return folder;
        }

        // Every property of each read-back object equals that of the one that was written.
        public static void SameProperties(object written, params object[] readBack)
        {
            foreach (object back in readBack)
            {
                foreach (var p in written.GetType().GetProperties())
                {
                    Assert.Equal(p.GetValue(written), p.GetValue(back));
                }
            }
        }

        public static DataTable Rows(string sql)
        {
            return DbHelperSQL.Query(sql).Tables[0];
        }
    }
}
