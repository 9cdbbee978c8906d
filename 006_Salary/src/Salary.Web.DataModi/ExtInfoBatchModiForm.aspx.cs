/*
 * Lets the user pick one entry from the list returned by ExtTable.TableList and shows that table's
 * field descriptions, with four buttons that switch between four panels. The first request fills
 * DdlExtInfo, selects its first entry and builds an ExtPropBatchModi object for that table, which
 * is kept in ViewState and read back into Obj on every postback. Bind runs in OnPreRender on every
 * request, after any click handler, so ListBox1 always reflects the dropdown's current selection.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using Salary.DataConfig.Field;
using Salary.Common.Context;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// Summary description for ExtInfoBatchModiForm.
	/// </summary>
	public class ExtInfoBatchModiForm : System.Web.UI.Page
	{
		#region Skeleton Code
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected System.Web.UI.WebControls.DropDownList DdlExtInfo;
		protected System.Web.UI.WebControls.DropDownList DdlSavedModi;
		protected System.Web.UI.WebControls.Panel PnlCommon;
		protected System.Web.UI.WebControls.Panel PnlFormula;
		protected System.Web.UI.WebControls.Panel PnlParameter;
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.WebControls.TextBox TextDesc;
		protected Fetch.WebControls.TextButton BtgnMain;
		protected Fetch.WebControls.TextButton BtnCommon;
		protected Fetch.WebControls.TextButton BtnFormula;
		protected Fetch.WebControls.TextButton BtnParameter;
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected Fetch.WebControls.TextButton Btn;
		protected Fetch.WebControls.TextButton BtnCondition;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.TextButton BtnEtype;
		protected System.Web.UI.WebControls.TextBox TxtDesc;
		protected System.Web.UI.WebControls.DataGrid DgDiv;
		protected System.Web.UI.WebControls.Panel Panel5;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.ListBox ListBox1;
		#endregion

		/// <summary>
		/// Lives for one request only; KeepObj and LoadObj carry it across postbacks through
		/// ViewState, so its type must be serializable.
		/// </summary>
		private Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi Obj;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request builds the list; on postbacks the dropdown keeps its items
			// through its own view state.
			if(!IsPostBack)
			{
				//初始化
				WebContext ctx=new WebContext(this);
				
				string[] TableList=ExtTable.TableList(ctx,1);
				this.DdlExtInfo.DataSource=TableList;
				this.DdlExtInfo.DataBind();
				this.DdlExtInfo.SelectedIndex=0;

				
				// The data source is a plain string array, so the displayed text is the table name
				// itself.
				string TableName=this.DdlExtInfo.SelectedItem.Text;
				ExtTable Table=new ExtTable(TableName,ctx);
				Obj=new Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi(Table,"");
				
				// Must run after Obj is built, because LoadObj on later postbacks casts whatever
				// was stored here.
				KeepObj();
				
			}
			else
			{
				// Runs in Load, before postback event handlers, so the click handlers can use Obj.
				LoadObj();
			}
		}
		
		private void	KeepObj()
		{
			//保存到ViewState
			ViewState["OBJECT"]=Obj;
		}
		private void LoadObj()
		{
			//读取ViewState
			Obj=(Salary.DataModi.ExtPropertyBatchModi.ExtPropBatchModi)ViewState["OBJECT"];
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}

	
		/// <summary>
		/// Wires only the four panel buttons and Page_Load; the other toolbar buttons get no
		/// handlers here.
		/// </summary>
		private void InitializeComponent()
		{
			this.BtgnMain.Click +=new EventHandler(BtgnMain_Click);
			this.BtnCommon.Click +=new EventHandler(BtnCommon_Click);
			this.BtnFormula.Click +=new EventHandler(BtnFormula_Click);
			this.BtnParameter.Click +=new EventHandler(BtnParameter_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		protected override void OnPreRender(EventArgs e)
		{
			// Called before the base render step, so the list box is bound to the selection as it
			// stands after this request's events.
			Bind();
			
			base.OnPreRender (e);
		}
		private void Bind()
		{
			//绑定
			WebContext ctx=new WebContext(this);
			
			string TableName=this.DdlExtInfo.SelectedItem.Text;
			// Fields are read from the database on every render; nothing is cached between
			// requests.
			ExtTableFieldCollection Fields=ExtTableFieldDataAccess.LoadFromDB(new ExtTable(TableName,ctx),"",ctx);

			this.ListBox1.DataSource=Fields;
			this.ListBox1.DataTextField="Desc";
			this.ListBox1.DataBind();
			
		}

		private void TextBox2_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each of the four panel handlers makes exactly one panel visible and hides the other
		/// three, giving tab-like switching.
		/// </summary>
		private void BtgnMain_Click(object sender, System.EventArgs e)
		{
			PnlMain.Visible=true;
			PnlCommon.Visible=false;
			PnlFormula.Visible=false;
			PnlParameter.Visible=false;
		}

		private void BtnCommon_Click(object sender, System.EventArgs e)
		{
			PnlMain.Visible=false;
			PnlCommon.Visible=true;
			PnlFormula.Visible=false;
			PnlParameter.Visible=false;
		}

		private void BtnFormula_Click(object sender, System.EventArgs e)
		{
			PnlMain.Visible=false;
			PnlCommon.Visible=false;
			PnlFormula.Visible=true;
			PnlParameter.Visible=false;
		}

		private void BtnParameter_Click(object sender, System.EventArgs e)
		{
			PnlMain.Visible=false;
			PnlCommon.Visible=false;
			PnlFormula.Visible=false;
			PnlParameter.Visible=true;
		}
	}
}
