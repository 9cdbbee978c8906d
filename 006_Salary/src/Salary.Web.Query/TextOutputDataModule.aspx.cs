/*
 * Dialog panel for adding or editing one text-output definition: name, format file, data provider
 * class, parameters, and the local-define and stopped flags. The host sets Title, Text and Switch
 * before data binding. OnDataBinding then clears the inputs and fills them for "Edit" or "Add",
 * keeping the edited Id in ViewState across postbacks. BtnOk_Click builds a new TextOutput from
 * the inputs through Upate_Add. It updates the record when an Id is present and inserts it
 * otherwise, then writes script that reloads TextOutputForm.aspx. When the inputs were locked, it
 * only hides the dialog and raises OK.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Salary.Common;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.CodeRule;
namespace Salary.Web.Query
{
	public class TextOutputDataModule : Fetch.Common.PanleDialogBase
	{
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtFormat;
		protected System.Web.UI.WebControls.Label LblTitle;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label7;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;

		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.WebControls.TextBox TxtProvider;
		protected System.Web.UI.WebControls.TextBox TxtParameter;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList DrpDefine;
		protected Salary.Query.TextOutput text;
		protected System.Web.UI.WebControls.DropDownList DrpStoped;
		protected System.Web.UI.WebControls.Label lblStoped;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		/// <summary>
		/// Backs Switch; OnDataBinding acts only on the values "Edit" and "Add".
		/// </summary>
		protected string str;
	
		
		

		#region Web 窗体设计器生成的代码

		private void Page_Load(object sender, System.EventArgs e)
		{			
		}
		
		#region 运行时参数
		public string Title
		{
			get {return LblTitle.Text;}
			set {LblTitle.Text = value;}
		}
		public Salary.Query.TextOutput Text 
		{
			get {return text;}
			set {text=value;}
		}
		public string Switch
		{
			get{return str;}
			set{str=value;}
		}
		#endregion
		

		

		/// <summary>
		/// Switch is read here, so it must be set before DataBind; any other value leaves the
		/// controls untouched.
		/// </summary>
		protected override void OnDataBinding(EventArgs e)
		{			
			
			switch(Switch)
			{
				case "Edit":
					ClearText();
					// The Id kept in ViewState is what lets BtnOk_Click, on the later postback,
					// tell an edit from an add.
					this.ViewState["TextOutput_Id"]=Text.Id;		
					// Only issued definitions (LocalDefine false) are opened read-only; locally
					// defined ones stay editable.
					ReportEdit(!Text.LocalDefine);
					break;
				case "Add":
					ClearText();
					ReportAdd();
					break;
				default:
					break;
			}
			base.OnDataBinding (e);
		}

		
		//当为"增加"时
		private void ReportAdd()
		{
			// A new definition has no stopped state to show, so that row is hidden;
			// BtnCancel_Click and the add branch of BtnOk_Click make it visible again.
			lblStoped.Visible=false;
			DrpStoped.Visible=false;
			DrpDefine.Items.Add(new ListItem("下发","0"));
			DrpDefine.Items.Add(new ListItem("本地定义","1"));
			// Index 1 holds value "1", so a new definition defaults to local.
			DrpDefine.SelectedIndex=DrpDefine.Items.IndexOf(DrpDefine.Items[1]);
		
		}
		//当为"更改"时
		private void ReportEdit(bool chose)
		{
			//输出系统结果
			TxtName.Text=Text.Name;
			TxtFormat.Text=Text.FormatFile;
			TxtProvider.Text=Text.DataProviderClass;
			TxtParameter.Text=Text.Parameters;
			DrpDefine.Items.Add(new ListItem("下发","0"));
			DrpDefine.Items.Add(new ListItem("本地定义","1"));
			if(Text.LocalDefine)
			{
				DrpDefine.SelectedIndex=DrpDefine.Items.IndexOf(DrpDefine.Items[1]);
			}
			else
				DrpDefine.SelectedIndex=DrpDefine.Items.IndexOf(DrpDefine.Items[0]);
			

			// "是" carries value "1" at index 0, so a stopped definition selects index 0;
			// BtnOk_Click reads the value, where "0" means not stopped.
			DrpStoped.Items.Add(new ListItem("是","1"));
			DrpStoped.Items.Add(new ListItem("否","0"));
			if(Text.Stoped)
				DrpStoped.SelectedIndex=DrpStoped.Items.IndexOf(DrpStoped.Items[0]);
			else
				DrpStoped.SelectedIndex=DrpStoped.Items.IndexOf(DrpStoped.Items[1]);
		
			//为下发时不能修改任何值。
			if(chose)
			{
				TxtName.ReadOnly=true;
				TxtFormat.ReadOnly=true;
				TxtProvider.ReadOnly=true;
				TxtParameter.ReadOnly=true;
				// BtnOk_Click tests DrpDefine.Enabled, so for an issued definition OK only closes
				// the dialog without saving anything.
				DrpDefine.Enabled=false;
				DrpStoped.Enabled=false;
			}
		
		}

		/// <summary>
		/// Resets all four text boxes and both drop-downs to empty and editable, so a reused dialog
		/// does not stay locked after a read-only edit and list items are not added twice.
		/// </summary>
		private void ClearText()
		{
			TxtName.Text=null;
			TxtName.ReadOnly=false;
			TxtFormat.Text=null;
			TxtFormat.ReadOnly=false;
			TxtProvider.Text=null;
			TxtProvider.ReadOnly=false;
			TxtParameter.Text=null;
			TxtParameter.ReadOnly=false;
			DrpDefine.Items.Clear();
			DrpDefine.Enabled=true;
			DrpStoped.Items.Clear();
			DrpStoped.Enabled=true;
		}

		protected override Control[] MainPanel()
		{
			return new Control[]{PnlMain,ifr_DivParent};
		}
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);
			
		}
		#endregion

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			DrpStoped.Visible=true;
			lblStoped.Visible=true;
			// Dropping the Id keeps a later add from being treated as an edit.
			ViewState["TextOutput_Id"]=null;
			this.Hide();
			OnCANCEL(e);
		}
				
		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			
			WebContext context = new WebContext(this.Page);
			text=new Salary.Query.TextOutput();
			
			//Edit
			if(DrpDefine.Enabled&&ViewState["TextOutput_Id"]!=null)
			{
				// Edit path: the Id stored by OnDataBinding picks the row to update and is cleared
				// at once, so the next OK starts without it.
				text.Id=(Guid)ViewState["TextOutput_Id"];
				ViewState["TextOutput_Id"]=null;
				Upate_Add();
				//是否停用。
				if(DrpStoped.Items[DrpStoped.SelectedIndex].Value=="0")
				{
					text.Stoped=false;
				}
				else
				{
					text.Stoped=true;
				}
				//存储修改
				if(Salary.Query.DataAccess.TextOutputDataAccess.Update(text,context.Clone()))
				{
					// Whether or not the update succeeds, the context is closed and
					// TextOutputForm.aspx is reloaded.
					context.Close();
					Response.Write("<script>window.location=\"TextOutputForm.aspx\"</script>");
				}
				else
				{
					context.Close();
					Response.Write("<script>window.location=\"TextOutputForm.aspx\"</script>");
				}
				
			}
				
			//Add
			else if(DrpDefine.Enabled)
			{
				DrpStoped.Visible=true;
				lblStoped.Visible=true;
				Upate_Add();
				if(Salary.Query.DataAccess.TextOutputDataAccess.Insert(text,context.Clone()))
				{
					context.Close();
					Response.Write("<script>window.location=\"TextOutputForm.aspx\"</script>");
				}
				else
				{
					context.Close();
					Response.Write("<script>window.location=\"TextOutputForm.aspx\"</script>");
				}
			}
			else
			{
				// Reached when DrpDefine is disabled (an issued definition opened read-only):
				// nothing is saved, the dialog hides and raises OK.
				context.Close();
				ViewState["TextOutput_Id"]=null;
				this.Hide();
				OnOK(e);
			}
		}
				
		/// <summary>
		/// Copies the four text boxes into text and sets LocalDefine from the selected value ("1"
		/// gives true, anything else false); the stopped flag is set by the caller, and only on
		/// edit.
		/// </summary>
		private void Upate_Add()
		{
			text.Name=TxtName.Text;
			text.FormatFile=TxtFormat.Text;
			text.DataProviderClass=TxtProvider.Text;
			text.Parameters=TxtParameter.Text;
			//定义下拉框确定是否是本地定义。
			if(DrpDefine.Items[DrpDefine.SelectedIndex].Value=="1")
			{
				text.LocalDefine=true;
			}
			else
				text.LocalDefine=false;
		}

	}
}
