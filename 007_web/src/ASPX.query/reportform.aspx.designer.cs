namespace ASPX.query {
    public partial class reportform {
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
    }
}
