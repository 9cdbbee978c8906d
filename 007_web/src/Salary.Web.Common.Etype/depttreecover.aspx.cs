namespace Salary.Web.Common.Etype
{
    /// <summary>
    /// 此页仅用于单位树(工资/主菜单单位树)中，单位树的防覆盖
    /// </summary>
    public class DeptTreeCover : System.Web.UI.Page
    {
    }
}
