/*
 * Adds the text of one column from every row of a DataTable to a ComboBox. Items already in the
 * box stay, so calling it twice lists each value twice.
 */
namespace School
{
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 界面辅助
    /// </summary>
    public class UserHind
    {
        /// <summary>
        /// 把数据表中一列的值填入下拉框
        /// </summary>
        public static void ComBoxBD(DataTable dt, ComboBox cb, string column)
        {
            foreach (DataRow row in dt.Rows)
            {
                cb.Items.Add(row[column].ToString());
            }
        }
    }
}
