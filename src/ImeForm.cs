namespace School
{
    using System.Windows.Forms;

    /// <summary>
    /// 窗体基类
    /// </summary>
    public class ImeForm : Form
    {
    }
}
