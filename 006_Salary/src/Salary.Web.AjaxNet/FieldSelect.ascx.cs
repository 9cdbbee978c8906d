/*
 * Provides a field-selection panel that centers itself in the browser window. At prerender it
 * registers the common and button CSS files. It then emits a startup script that defines a
 * function named after the control's ClientID. That function centers and reveals DivParent and
 * ifr_DivParent. The script first runs it 300 ms after load and then again on every window resize.
 * Title is stored directly in the label's text rather than in a field of its own.
 */
using System;

using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Jordao.MasterPages;

namespace Salary.Web.AjaxNet
{
	/// <summary>
	///		FieldSelect 的摘要说明。
	/// </summary>
	public class AjaxFieldSelect : System.Web.UI.UserControl,ITopControl
	{ 
		protected Label LblTitle;
		protected Panel Panel1;
		protected RadioButton RbField;
		protected RadioButton RbFieldStyle;
		protected RadioButton RbFieldDesc;
		protected RadioButton RbSection;
		protected RadioButton RbAll;
		protected Panel DivParent;
		protected Fetch.WebControls.ImageButton BtnClose;
		protected RadioButton RbDepartmentFix;
		protected RadioButton RbDepartmentUnFix;
		protected RadioButton RbEmployeeUnFix;
		protected RadioButton RbEmployeeFix;
		protected HtmlTable FieldSelect_Cover;
		protected HtmlInputRadioButton FieldSelect_RbAll;
		protected HtmlInputRadioButton FieldSelect_RbDepartmentFix;
		protected HtmlInputRadioButton FieldSelect_RbDepartmentUnFix;
		protected HtmlInputRadioButton FieldSelect_RbSection;
		protected HtmlInputRadioButton FieldSelect_RbEmployeeUnFix;
		protected HtmlInputRadioButton FieldSelect_RbFieldDesc;
		protected HtmlInputRadioButton FieldSelect_RbField;
		protected HtmlInputRadioButton FieldSelect_RbAllType;
		protected HtmlInputRadioButton FieldSelect_RbDecimal;
		protected HtmlInputRadioButton FieldSelect_RbString;
		protected HtmlInputRadioButton FieldSelect_RbDateTime;
		protected HtmlInputRadioButton FieldSelect_RbInt;
		protected HtmlInputRadioButton FieldSelect_RbEmployeeFix;
		protected HtmlGenericControl PnlView;
		protected HtmlGenericControl FieldSelect_BtnClose;
		protected HtmlGenericControl oToolTip;
		protected HtmlGenericControl ifr_DivParent;

		/// <summary>
		/// Backed by LblTitle.Text, so the value lives with the label and comes back from its view
		/// state on postback.
		/// </summary>
		public String Title
		{
			get
			{
				return LblTitle.Text;
			}
			set
			{
				LblTitle.Text = value;
			}
		}


		protected override void OnPreRender(EventArgs e)
		{
			//主题
			Fetch.Common.WebPowerTools.RegistCssFile(this.Page,"/css/Common.css");
			Fetch.Common.WebPowerTools.RegistCssFile(this.Page,"/css/Button.css");

			base.OnPreRender (e);
			// SetPos runs after base prerender, so the ClientIDs it writes into script are final.
			this.SetPos();
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Both controls in this array receive the same centering and reveal steps; adding a
		/// control here is enough to have it positioned too.
		/// </summary>
		protected System.Web.UI.Control[] MainPanel()
		{
			System.Web.UI.Control[] result = new System.Web.UI.Control[2];
			result[0] = DivParent;
			result[1] = this.ifr_DivParent;
			return result;
		}
		/// <summary>
		/// Centering uses half the leftover space, e.g. a body 1000 px wide and a panel 400 px wide
		/// give left = (1000 - 400) / 2 = 300.
		/// </summary>
		private void SetPos()
		{			
			System.Web.UI.Control[] Controls = MainPanel();
			string Script =  "function "+this.ClientID+"_SetPos(){";
			for(int i=0;i<Controls.Length;i++)
			{
				Script +="Form1.all."+Controls[i].ClientID+".style.left=(document.body.offsetWidth-Form1.all."+Controls[i].ClientID+".offsetWidth)/2;";
				Script +="Form1.all."+Controls[i].ClientID+".style.top=(document.body.offsetHeight-Form1.all."+Controls[i].ClientID+".offsetHeight)/2;";
				// Visibility is switched on only after left and top are set for that control.
				Script += "Form1.all."+Controls[i].ClientID+@".style.visibility='visible';";
			}
			// The 300 ms delay lets layout settle before offsetWidth is read; attachEvent is the
			// Internet Explorer event API and repeats centering on every resize.
			Script +="}window.setTimeout('"+this.ClientID+"_SetPos()',300);window.attachEvent('onresize',"+this.ClientID+"_SetPos);";
			// The key includes the ClientID, so each instance of the control registers its own
			// positioning script.
			this.Page.RegisterStartupScript(this.ClientID+"Center"+this.ClientID,"<script>"+Script+"</script>");
		}
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	}
}
