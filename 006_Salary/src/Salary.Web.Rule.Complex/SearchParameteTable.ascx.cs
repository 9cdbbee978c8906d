/*
 * Dialog control for picking one parameter table from a list box filled by
 * ParameterDataAccess.List. Page_Load registers script variables holding the client IDs of the
 * list box, the name box and the hidden ID field. DataBindTable must be called to fill the list
 * and preselect a row. BtnOk copies the selected row's ID and name into the control before raising
 * OnOK, while BtnCancel hides the dialog and raises OnCANCEL.
 */
namespace Salary.Web.Rule.Complex
{
	using System;
	using Salary.Common.Context;
	using Fetch.Common;
	using Salary.Rule.Parameter;

	public class SearchParameteTable : PanleDialogBase
	{
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label7;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.WebControls.TextBox TxtAlias;
		protected System.Web.UI.WebControls.TextBox TxtSearch;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.ListBox lbTables;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Search_TableID;

		/// <summary>
		/// Fallback ID that ParaID returns when the hidden field holds no integer; -1 means nothing
		/// has been chosen.
		/// </summary>
		private int _ID = -1;

		public string TableName 
		{
			get{return TxtName.Text;}
		}

		public string TableAlias 
		{
			get{return TxtAlias.Text;}
			set{TxtAlias.Text = value;}
		}

		/// <summary>
		/// The getter prefers the hidden field, which can be set in the browser, over _ID. The
		/// setter writes both so they agree, for example 12 gives _ID = 12 and a field value of
		/// "12".
		/// </summary>
		public int ParaID 
		{
			get{
				if(PowerTools.IsInteger(Search_TableID.Value))
				{
					return int.Parse(Search_TableID.Value);
				}
				else
				{
					return _ID;
				}
			}
			set{
				_ID = value;
				Search_TableID.Value = value.ToString();
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// These keys are page-wide, so with two instances of this control on one page only the
			// first instance's client IDs are written out.
			if (!this.Page.IsClientScriptBlockRegistered("lbTables"))
			{
				this.Page.RegisterClientScriptBlock("lbTables","<script>var Search_Tables=\"" + this.lbTables.ClientID + "\";</script>");
			}
			if (!this.Page.IsClientScriptBlockRegistered("txtName"))
			{
				this.Page.RegisterClientScriptBlock("txtName","<script>var Search_TableName=\"" + this.TxtName.ClientID + "\";</script>");
			}
			if (!this.Page.IsClientScriptBlockRegistered("txtSearchID"))
			{
				this.Page.RegisterClientScriptBlock("txtSearchID","<script>var Search_TableID=\"" + this.Search_TableID.ClientID + "\";</script>");
			}
		}



		/// <summary>
		/// 初始化数据表信息
		/// </summary>
		public void DataBindTable(Context context)
		{
			this.TxtAlias.Text="";
			this.TxtName.Text="";
			Parameter[] paraTab = ParameterDataAccess.List(context);
			lbTables.Items.Clear();
			for(int i=0;i<paraTab.Length;i++)
			{
				lbTables.Items.Add(new System.Web.UI.WebControls.ListItem(paraTab[i].Name,paraTab[i].ID.ToString()));
			}
			// Only a positive _ID is preselected, and its row text is copied into the name box.
			if(_ID>0)
			{
				this.lbTables.SelectedValue = _ID.ToString();
				this.TxtName.Text = this.lbTables.SelectedItem.Text;
			}
			else if(paraTab.Length>0)
			{
				// With no ID, the first row is selected but the name box stays empty.
				this.lbTables.SelectedValue = paraTab[0].ID.ToString();
			}
			this.TxtAlias.Text = this.TableAlias;
		}

		private void BtnAddOk_Click(object sender, System.EventArgs e)
		{
			// With no selection the click returns without raising OnOK, so the dialog stays open.
			if(this.lbTables.SelectedItem == null)
			{
				return;
			}
			this._ID = int.Parse(this.lbTables.SelectedItem.Value);
			this.TxtName.Text = this.lbTables.SelectedItem.Text;
			OnOK(e);
		}

		private void BtnAddCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			OnCANCEL(e);
		}
	
		#region 必需的 DIALOG 方法和属性
		protected override System.Web.UI.Control[] MainPanel()
		{
			System.Web.UI.Control[] panels = new System.Web.UI.Control[2];
			panels[0] = this.PnlMain;
			panels[1] = this.ifr_DivParent;
			return panels;
		}

		protected override void OnPreRender(System.EventArgs e)
		{
			base.OnPreRender(e);
		}
		#endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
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
			this.BtnOk.Click += new System.EventHandler(this.BtnAddOk_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnAddCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
