/*
 * Lists forms filtered by a type selection and an alias from the dropdown. The selection lives in
 * ViewState as a string through the ES setter and is parsed again on each postback. First load
 * fills the alias list, sets the default selection *0 and binds through BindEtype, which always
 * calls BindDataGrid. The type dialog replaces the selection and rebinds, and grid rows either
 * open the edit page or delete a form and rebind.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using Salary.DataModi.Form;
using Salary.DataConfig;
using Salary.Common.Context ;
using Salary.Common.Etype;
 

using Fetch.Common;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// Summary description for FormListForm.
	/// </summary>
	public class FormListForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;

		
	 
		protected Fetch.WebControls.TextButton BtnEtype2;
		protected Fetch.WebControls.TextButton btnAdd;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.DataGrid dgForms;
		protected System.Web.UI.WebControls.DropDownList ddlAlias;

		#region ES
		private EtypeSelection _es;
		/// <summary>
		/// The setter also writes the string form to ViewState; only that string survives a
		/// postback, so Page_Load builds a new selection from it each time.
		/// </summary>
		private EtypeSelection ES
		{
			set
			{
				_es = value;
				ViewState["EtypeSelection"] = value.ToString();
			}
			get
			{
				return _es;
			}
		}

		#endregion
	

	 
		private void Page_Load(object sender, System.EventArgs e)
		{
		
			this.ModalDialog1.SelectOK +=new EventHandler(ModalDialog1_SelectOK);
			this.dgForms.ItemCommand+=new DataGridCommandEventHandler(dgForms_ItemCommand);
 
			this.BtnEtype2.Click+=new EventHandler(BtnEtype2_Click);
			this.btnAdd.Click+=new EventHandler(btnAdd_Click);


			Context context = new WebContext(this.Page);

			if(!this.IsPostBack)
			{

				#region 初始化别名下拉框

				String[] alists  = FormDataAccess.AliasList(context);

				ES = new EtypeSelection("*0");

				ddlAlias.DataSource = alists ;
				ddlAlias.DataBind(); 

				// The all-aliases item with value * is inserted at 0 first and the blank item is
				// inserted at 0 after it, so the list reads blank, all aliases, then the stored
				// aliases, and the blank is the default selection.
				ListItem li =new ListItem("全部别名","*") ;
				ddlAlias.Items.Insert(0,li) ;
				li =new ListItem("","") ;
				ddlAlias.Items.Insert(0,li) ;

				#endregion

	 
				BindEtype();
				BindDataGrid();
			}
			else
			{
				ES = new EtypeSelection((string)ViewState["EtypeSelection"]);
			}
		}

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
			this.ddlAlias.SelectedIndexChanged += new System.EventHandler(this.ddlAlias_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


		private void BindDataGrid()
		{
			Context context = new WebContext(this.Page);

			// The selected value is passed to the search as it is, together with every type in the
			// current selection.
			string aliastr = ddlAlias.SelectedValue.ToString() ; 

			Salary.DataModi.Form.Form[] fomrs = FormDataAccess.SearchFormByEtypesAndAlias(ES.AllEtypes,aliastr,context);
			this.dgForms.DataSource = fomrs ;

			this.dgForms.DataBind();
		}
        

		private void BtnEtype2_Click(object sender, System.EventArgs e)
		{
			
			ModalDialog1.Visible=true;
			ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value="+ System.Web.HttpUtility.UrlEncode(ES.ToString());
	    
		}

		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			String ret = ModalDialog1.ReturnValue;
			ES = new EtypeSelection(ret);
	 
			BindEtype();
	 
		}

		/// <summary>
		/// Joins the type names with commas, so types A and B give A,B on the button; an empty
		/// selection shows the prompt text instead, and the grid is rebound in either case.
		/// </summary>
		private void BindEtype()
		{

			string s = "";

			for(int i =0;i<ES.AllEtypes.Count;i++)
			{
				s += ES.AllEtypes[i].Name;
				if(i<ES.AllEtypes.Count-1)
					s+=",";
			}

			if(s=="")
			{
				BtnEtype2.Text = "选择人员类型…";
			}
			else
			{
				BtnEtype2.Text = "人员类型："+ s ;
			}
			BindDataGrid();
		}

	 

		private void dgForms_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// The form id is read from the row's LblFormID label rather than from DataKeys.
			string id =    ((Label)e.Item.FindControl("LblFormID")).Text.Trim(); 

			Context context = new WebContext(this.Page);

			// Select redirects to the edit page with formid and ends the response. Delete parses
			// the id as a Guid, deletes the first form found with it and rebinds so the row
			// disappears.
			switch(((LinkButton)e.CommandSource).CommandName)
			{
 

				case "Select":

					this.Page.Response.Redirect("FormEditForm.aspx?formid="+id,true);
 
					break ;
				case "Delete":
 
					Guid fid = new Guid(id);

					Salary.DataModi.Form.Form[] forms = FormDataAccess.SearchByID(fid,context) ;
					if(forms.Length>0)
					{
						FormDataAccess.Delete(forms[0],context);
					}

					BindDataGrid();
					break ;
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("FormEditForm.aspx");
		}

		private void ddlAlias_SelectedIndexChanged(object sender, EventArgs e)
		{
             BindDataGrid();
		}


 
	}
}
