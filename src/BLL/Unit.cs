namespace School.BLL
{
    /// <summary>
    /// 计量单位(单位保存在 dw.ini 中)
    /// </summary>
    public class Unit
    {
    }
}
