/*
 * Edits one form and its ordered list of items over several postbacks. On first load the form is
 * found by the instancid query value, then by a formid Guid, or else created and initialised by
 * TimeController. It then gets its details, goes to ViewState["Form"] and is bound to the grid. On
 * each postback it is read back from ViewState and the DataFieldManager is rebuilt for the time
 * scope. Grid commands, the field selector, the expression editor and the modal dialog change
 * _Form.Items, rebind RptItems and write the form back. ViewState keys EditMode, Index, Dialog and
 * Alias record what a pending dialog applies to, and Save, SaveAs and Delete go through
 * TimeController inside a transaction.
 */
namespace Salary.Web.DataModi {
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	using System.Collections;

	using Salary.BackDate ;
	using Salary.Common.Field ;
	using Salary.Common.Expression ;
	using Salary.Common.Etype ;
	using Salary.Common.Time ;
	using Salary.Common.Context ;

	using Salary.DataModi.Form;
	using Salary.DataConfig;

	using Fetch.Common ;
	using Fetch.WebControls ;
	using Fetch.Report ;


	/// <summary>
	/// FormEditForm 的摘要说明。
	/// </summary>
	public class FormEditForm : System.Web.UI.Page
	{
		/// <summary>
		/// Rebuilt on every request, from the query string on first load and from ViewState["Form"]
		/// afterwards, so a change that must survive the next postback has to be written back to
		/// ViewState["Form"].
		/// </summary>
		protected Salary.DataModi.Form.Form _Form = null;

		private WebCommonDialog Dialog ;

		/// <summary>
		/// Static, so one table serves every request to this page; it is filled the first time
		/// RptItems_ItemCommand runs and maps each grid command name to its case number.
		/// </summary>
		private static Hashtable cmdhash ;

		protected Fetch.WebControls.TextButton TextButton1;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnAlias;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected Fetch.WebControls.ImageTextButton BtnAddItem;
		protected System.Web.UI.WebControls.DataGrid RptItems;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected System.Web.UI.WebControls.TextBox TxtFormulaName;
		protected System.Web.UI.WebControls.TextBox TxtFormName;
		protected Fetch.WebControls.ImageTextButton BtnQueryList;
		protected System.Web.UI.WebControls.DataGrid dgForms;


		#region DFM
		private Salary.Common.Field.DataFieldManager _DFM ;
		/// <summary>
		/// Assigning DFM is what refreshes the field selector and the expression editor's field
		/// list (common fields plus fixed fields), so every place that builds a new manager assigns
		/// it here rather than to _DFM.
		/// </summary>
		private Salary.Common.Field.DataFieldManager DFM 
		{
			get 
			{
				return _DFM ;
			}
			set 
			{
				this.FieldSelect.DFM = value ;
				this.ExpressionEditor1.Fields = value.GetCommonFields();
				this.ExpressionEditor1.AttachFixFields();
				_DFM = value ;
			}

		}
		#endregion

		public Translater translater 
		{
			get 
			{
				return this.ExpressionEditor1.Translater;
			}
		}
	

		/// <summary>
		/// Event handlers are attached on every request because delegates are not kept between
		/// requests; they must be in place before the control events of a postback are raised.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            this.ExpressionEditor1.ExpressionStyle = ExpressionStyle.Form;
			this.Dialog = new WebCommonDialog(this.Page);
			this.ExpressionEditor1.OK+=new EventHandler(EditOK);
			this.ExpressionEditor1.CANCEL+=new EventHandler(EditCancel);
			this.FieldSelect.OK+=new EventHandler(FieldSelectOK);
			this.FieldSelect.CANCEL+=new EventHandler(FieldSelect_CANCEL);

			this.BtnAddItem.Click+=new EventHandler(BtnAddItem_Click);
			this.BtnDelete.Click+=new EventHandler(BtnDelete_Click);
			this.BtnEtype.Click+=new EventHandler(BtnEtype_Click);
			this.BtnNew.Click+=new EventHandler(this.BtnNew_Click);
			this.BtnSave.Click+=new EventHandler(BtnSave_Click);
			this.BtnSaveAs.Click+=new EventHandler(BtnSaveAs_Click);

			this.ModalDialog1.SelectOK +=new EventHandler(ModalDialog1_SelectOK);
			this.RptItems.ItemCommand +=new DataGridCommandEventHandler(RptItems_ItemCommand);

			this.BtnAlias.Click +=new EventHandler(BtnAlias_Click);
 
			this.TimeModule1.SelectedIndexChanged +=new EventHandler(TimeModule1_SelectedIndexChanged);
	
			FieldSelect.IncludeFixFields = true;

			if(!this.Page.IsPostBack)
			{
				Context context = new WebContext(this.Page);

				// The instance id is tried first; only when that finds nothing is formid used, and
				// only if it parses as a Guid and the search returns at least one form.
				string instanceID = (string)this.Page.Request.QueryString["instancid"] ;
				if(instanceID!=null)
				{
					this._Form = FormDataAccess.SearchByInstanceID(instanceID,context);
				}

				if(this._Form==null)
				{
					string formID = (string)this.Page.Request.QueryString["formid"] ;
					if(PowerTools.IsGuidString(formID))
					{
						Form[] forms = FormDataAccess.SearchByID(new Guid(formID),context);
						if(forms.Length>0)
							this._Form = forms[0] ;
					}
				}

				if(this._Form==null)
				{
					this._Form = new Form();
					TimeController.InitObject(this._Form,context); 
				}
 
				// Details and item details are loaded before the form is stored in ViewState, so
				// later postbacks work on the full object without reloading it.
				FormDataAccess.LoadDetail(this._Form,context);
				this._Form.LoadItemDetails(null,_Form.Bgn_Date,context);              
                 
				this.ViewState["Form"]= this._Form ;
  
				this.TimeModule1.TimeObject = this._Form ;
				this.TimeModule1.DataBind();

				this.TxtFormulaName.Text = this._Form.Desc ;
				this.TxtFormName.Text = this._Form.Name;

				// The field manager is built from the form's type selection and its own time
				// scope; it is not kept in ViewState, so both branches below build it again.
				this.DFM = new DataFieldManager(this._Form.ES,new TimeScope(this._Form),context);
	 
				this.RptItems.DataSource = this._Form.Items ;
				this.RptItems.DataBind();
 
			}
			else
			{
				WebContext context = new WebContext(this.Page,true);

				this._Form = (Salary.DataModi.Form.Form)ViewState["Form"];
				this.TimeModule1.TimeObject = this._Form ;
				// If the time chosen in TimeModule1 differs from the form's own scope, the new
				// time is accepted, the field manager is built for the chosen scope and the grid
				// is rebound; otherwise the form's scope is used.
				TimeScope sscope = TimeModule1.TimeScope;
				if(!sscope.Equals(new TimeScope(this._Form)))
				{
					this.TimeModule1.AcceptTime();
					this.DFM = new DataFieldManager(this._Form.ES,sscope,context);
					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind();
				}
				else
				{

					this.DFM = new DataFieldManager(this._Form.ES,new TimeScope(this._Form),context);
				}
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
			this.BtnQueryList.Click += new System.EventHandler(this.BtnQueryList_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Dispatches row commands through cmdhash; most cases change _Form.Items and then rebind
		/// the grid from it, since the grid itself holds no item data.
		/// </summary>
		private void RptItems_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			#region cmd hash

			if(cmdhash==null)
			{
				Hashtable table = new	Hashtable(20,0.5f);			 
				table.Add("SelectItem",0);
 
				table.Add("EditItemOK",1);
				table.Add("EditItemCancel",2);

				table.Add("SelectFld",3);
				table.Add("SelectExp",4);
				table.Add("SelectReadOnly",5);

				table.Add("MovePre",6);
				table.Add("MoveNext",7);

				table.Add("Insert",8);
				table.Add("Delete",9);

				cmdhash = table;
 
			}
			#endregion

			string cmd = e.CommandName;
			// A null or unknown command name is ignored, so buttons in the template with other
			// command names do nothing here.
			if(cmd==null || cmdhash[cmd]==null)
				return;

			switch((int)cmdhash[cmd])
			{
				#region case
				case 0://SelectItem:

					// If another row is still in edit mode, its title, format, key and read-only
					// controls are copied into that item before the selected row becomes the edit
					// row, so switching rows keeps the typed values in _Form.
					if(this.RptItems.EditItemIndex>=0)
					{
						DataGridItem Item = this.RptItems.Items[this.RptItems.EditItemIndex] ;
						this._Form.Items[this.RptItems.EditItemIndex].ItemTitle = ((TextBox)Item.FindControl("TxtTitle")).Text.Trim(); 
						this._Form.Items[this.RptItems.EditItemIndex].ItemFormat = ((DropDownList)Item.FindControl("DdlFormat")).SelectedValue ;
						this._Form.Items[this.RptItems.EditItemIndex].ItemIsKey = ((CheckBox)Item.FindControl("CbIsKey")).Checked ;
						this._Form.Items[this.RptItems.EditItemIndex].ItemReadOnly = ((CheckBox)Item.FindControl("CbReadOnly")).Checked ;
					}

					this.RptItems.EditItemIndex = e.Item.ItemIndex ;
					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind();

					break;

 
				case 1://EditItemOK:

					// The values come from the row that raised the command but are written to the
					// item at EditItemIndex; setting the index to -1 leaves edit mode before the
					// rebind.
					this._Form.Items[this.RptItems.EditItemIndex].ItemTitle = ((TextBox)e.Item.FindControl("TxtTitle")).Text.Trim();
					this._Form.Items[this.RptItems.EditItemIndex].ItemFormat = ((DropDownList)e.Item.FindControl("DdlFormat")).SelectedValue ;
					this._Form.Items[this.RptItems.EditItemIndex].ItemIsKey = ((CheckBox)e.Item.FindControl("CbIsKey")).Checked ;
					this._Form.Items[this.RptItems.EditItemIndex].ItemReadOnly = ((CheckBox)e.Item.FindControl("CbReadOnly")).Checked ;
					this.RptItems.EditItemIndex = -1 ;
					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind(); 
					this.ViewState["Form"] = this._Form;
					break ;

				 
				case 2://EditItemCancel:

					this.RptItems.EditItemIndex = -1 ;
					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind(); 

					break ;

				// Edit mode and the row index tell FieldSelectOK to replace the field of this
				// existing item once a field is picked.
				case 3://SelectFld:

					this.ViewState["EditMode"]="Edit";
					this.ViewState["Index"]= e.Item.ItemIndex ; 

					FieldSelect.DFM = DFM ;
					FieldSelect.Show();

					break ;

				// The row index is kept for EditOK. The editor's field list is emptied and one
				// keyword per item is added in item order (description, name), so the expression
				// offers only this form's own item fields.
				case 4://SelectExp:

					this.ViewState["Edit"]="Exp";
					this.ViewState["Index"]= e.Item.ItemIndex ; 
					this.ExpressionEditor1.Title = "编辑表达式";
    
					this.ExpressionEditor1.Fields = new DataFieldCollection();
#region 绑定只读表达式域
					for(int i=0;i<this._Form.Items.Count;i++)
					{
						DataField field = DFM.GetFieldByName(this._Form.Items[i].ItemField.FieldName);

						this.ExpressionEditor1.InsertKeyword(i,new NameValue(field.FieldDesc,field.FieldName));
					}
#endregion
					this.ExpressionEditor1.BindKeywords();

					this.ExpressionEditor1.Expression = this._Form.Items[e.Item.ItemIndex].ItemExpression.Exp;
					this.ExpressionEditor1.Show();

					break ;

				case 5://SelectReadOnly:

					this.ViewState["Index"]= e.Item.ItemIndex ; 

					// Toggling flips the flag each time, e.g. false becomes true and a second
					// click makes it false again.
					this._Form.Items[e.Item.ItemIndex].ItemReadOnly = !this._Form.Items[e.Item.ItemIndex].ItemReadOnly ;

					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind();

					break ;
				case 6://MovePre:
					// Swaps the row with the one above it; for example row 2 becomes row 1 and row
					// 1 becomes row 2, while row 0 is left in place.
					if(e.Item.ItemIndex==0)
						break ;

					FormItem item_pre = this._Form.Items[e.Item.ItemIndex] ;
					this._Form.Items[e.Item.ItemIndex] = this._Form.Items[e.Item.ItemIndex-1];
					this._Form.Items[e.Item.ItemIndex-1] =item_pre ;


					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind();

					this.ViewState["Form"] = this._Form;

					break ;

				case 7://MoveNext:

					// The last row has nothing below it, so it is left in place; any other row
					// swaps with the next one.
					if(e.Item.ItemIndex == this._Form.Items.Count-1 )
						break ;
					FormItem item_next = this._Form.Items[e.Item.ItemIndex] ;
					this._Form.Items[e.Item.ItemIndex] = this._Form.Items[e.Item.ItemIndex+1];
					this._Form.Items[e.Item.ItemIndex+1] =item_next ;

					this.RptItems.DataSource = this._Form.Items ;
					this.RptItems.DataBind();

					this.ViewState["Form"] = this._Form;
					break;

				// Insert mode makes FieldSelectOK put the new item at this row's index, which
				// pushes the current row and those after it down by one.
				case 8://Insert

					this.ViewState["EditMode"]="Insert";
					this.ViewState["Index"]= e.Item.ItemIndex ; 

					FieldSelect.DFM = DFM ;
					FieldSelect.Show();
					break ;

				case 9://Delete

					this._Form.Items.RemoveAt(e.Item.ItemIndex);
					this.RptItems.DataSource = this._Form.Items;
					this.RptItems.DataBind();
					this.ViewState["Form"] = this._Form ;

					break ;
					#endregion			
			}
		}

		/// <summary>
		/// Builds a field from the form's first type and the selected field, then applies it by
		/// EditMode: Add appends a new item, Insert inserts one at Index, and Edit reuses the item
		/// at Index. The title becomes the selected description, and decimal fields get format
		/// #,##0.00, so 1234.5 is shown as 1,234.50.
		/// </summary>
		public void FieldSelectOK(object sender, EventArgs e )
		{
			EtypeCollection Etypes = this._Form.ES.AllEtypes ;


			// Relies on the form's type selection holding at least one type, because only the
			// first is used to build the field.
			Salary.DataConfig.Field.Field f = new Salary.DataConfig.Field.Field(Etypes[0],this.FieldSelect.Selected);
			f.FieldDesc = this.FieldSelect.SelectedDesc;

			string mode = (string)this.ViewState["EditMode"];

			FormItem formitem = null; 
			if(mode=="Add")
			{
				formitem = new Salary.DataModi.Form.FormItem(_Form); 
				_Form.Items.Add(formitem);
			}
			if(mode=="Insert")
			{
				int index = (int)this.ViewState["Index"];

				formitem = new Salary.DataModi.Form.FormItem(_Form); 
				_Form.Items.Insert(index,formitem);
			}

			if(mode=="Edit")
			{
				int index = (int)this.ViewState["Index"];
				formitem = this._Form.Items[index] ;

			}

			formitem.ItemField = f ;
			formitem.ItemTitle = this.FieldSelect.SelectedDesc ;
			if(formitem.ItemField.DataType == Salary.Common.Field.SupportedType.Decimal)
			{
				formitem.ItemFormat = "#,##0.00";
			}
 

			// In Add mode the selector stays open, so several fields can be added one after
			// another; in the other modes it is hidden after one pick.
			if(mode!="Add") //add 的时候用户可以一下增加多个，并不关闭
			{
				this.FieldSelect.Hide();
			}

			this.RptItems.DataSource = this._Form.Items;
			this.RptItems.DataBind();

			this.ViewState["Form"] = this._Form ;
		}

		/// <summary>
		/// Uses the index saved by the SelectExp command and wraps the editor's text in a new
		/// Expression, replacing the item's previous one.
		/// </summary>
		public void EditOK(object sender, EventArgs e )
		{
			int index =(int)this.ViewState["Index"] ;
			_Form.Items[index].ItemExpression = new Salary.Common.Expression.Expression(ExpressionEditor1.Expression);
			this.ViewState["Form"] = this._Form;

			this.RptItems.DataSource = this._Form.Items;
			this.RptItems.DataBind();
		}

		public void EditCancel(object sender, EventArgs e )
		{

		 
		}
 

		private void BtnAddItem_Click(object sender, System.EventArgs e)
		{
			this.ViewState["EditMode"]="Add"; 
			FieldSelect.DFM = DFM ;
			this.FieldSelect.Show();

 
		}

		/// <summary>
		/// The current type selection is URL-encoded into the dialog address, and Dialog is set to
		/// Etype so that ModalDialog1_SelectOK treats the returned value as a new type selection.
		/// </summary>
		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			   
			
			this.ModalDialog1.Visible=true;
			this.ViewState["Dialog"] = "Etype";
			this.ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value="+System.Web.HttpUtility.UrlEncode(this._Form.ES.ToString()) ;

		}

		/// <summary>
		/// Deletes the form in one transaction. On success it redirects to the list with
		/// endResponse false, so the rest of the request still runs. On failure the error is shown
		/// and rollback and close run with their own errors ignored.
		/// </summary>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			Context context = new WebContext(this.Page);
			context.BeginTrans();
			try
			{
				TimeController.Delete(this._Form,context);

				context.Commit();
				context.Close();

				this.Page.Response.Redirect("FormListForm.aspx",false);
  
			}
			catch(Exception error)
			{
				this.Dialog.ShowError("",error);
				try{context.Rollback();context.Close();}catch{}
			}
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("FormEditForm.aspx",false);
		}

		/// <summary>
		/// Accepts the chosen time, copies both names into the form and saves it, committing before
		/// a second transaction opens for aliases, so a failed alias save does not undo the form
		/// save. Any message set by SaveAlias is shown in the finally block.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Context context = new WebContext(this.Page);
			context.BeginTrans();
			string message="";
			try
			{
				this.TimeModule1.AcceptTime();
				this._Form.Desc = TxtFormulaName.Text ;
				this._Form.Name = TxtFormName.Text;
				TimeController.Save(this._Form,context);

				context.Commit(); 
				context.BeginTrans();

				#region 处理别名
				// Aliases are saved only when ViewState holds a non-empty string; it is split on
				// semicolons, so a;b gives the two aliases a and b.
				if(ViewState["Alias"]!=null && ViewState["Alias"].ToString()!="")
				{
					string ss = ViewState["Alias"].ToString();
					string[] sa = ss.Split(";".ToCharArray());
					this._Form.SaveAlias(sa ,context,ref message);
				}
				context.Commit();
				context.Close();
				#endregion

			}
			catch(Exception error)
			{  
				context.Rollback();
				this.Dialog.ShowError("",error);
			}
			finally
			{
				context.Close();
				if(message!="")
				{
					Dialog.ShowMessage(message);
				}
			}

		}

		/// <summary>
		/// Clears InstanceId and ID to empty values before saving, so the saved copy does not carry
		/// the ids of the form that was loaded; it runs in its own transaction with the same error
		/// handling as Delete.
		/// </summary>
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			Context context = new WebContext(this.Page);
			context.BeginTrans(); 

			try
			{
				this.TimeModule1.AcceptTime();
				this._Form.Desc = TxtFormulaName.Text ;

				this._Form.Name = TxtFormName.Text;
				this._Form.InstanceId = System.Guid.Empty.ToString();
				this._Form.ID = Guid.Empty;
				TimeController.Save(this._Form,context);		 

				context.Commit(); 
				context.Close();
			}
			catch(Exception error)
			{ 
				this.Dialog.ShowError("",error);
				try{context.Rollback();context.Close();}catch{}
			} 
		}

		/// <summary>
		/// The branch depends on which button opened the dialog. An Alias result equal to the
		/// form's AliasString is stored as an empty string, so Save skips aliases. Any other result
		/// is passed with the form to the EtypeSelection constructor, after which the form is
		/// stored, the field manager is rebuilt from _Form.ES and the grid is rebound.
		/// </summary>
		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			string ret = this.ModalDialog1.ReturnValue; 

			if(((string)this.ViewState["Dialog"])=="Alias")
			{
				//如果与缺省相等（选择所有表达式～～需要清空返回
				if(_Form.AliasString == ret)
				{
					ViewState["Alias"]="";
					return ;
				}

				this.ViewState["Alias"]=ret;
				return ;
			}

			new EtypeSelection(this._Form,ret);
 
			this.ViewState["Form"] = this._Form;
			Context context = new WebContext(this.Page,true);
			this.DFM = new DataFieldManager(this._Form.ES,new TimeScope(this._Form),context);
			context.Close();
			this.RptItems.DataSource = this._Form.Items;
			this.RptItems.DataBind();

		}

		/// <summary>
		/// Redirects with endResponse true to the chosen instance id, so that instance goes through
		/// the first-load path.
		/// </summary>
		private void TimeModule1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string instanceId = TimeModule1.SelectItem ;

			this.Page.Response.Redirect("FormEditForm.aspx?instancid="+instanceId ,true);
 
		}

		private void FieldSelect_CANCEL(object sender, System.EventArgs e)
		{

		}

	 

		/// <summary>
		/// The alias page gets the pending alias string from ViewState if one exists, even an empty
		/// one, and only otherwise the form's own AliasString.
		/// </summary>
		private void BtnAlias_Click(object sender, System.EventArgs e)
		{
			this.ModalDialog1.DialogFeatures="status:no;scroll=no;help=no;";
			this.ModalDialog1.Visible=true;
			this.ViewState["Dialog"] = "Alias";
			
			this.ModalDialog1.Url = "/Query/SetAlias.htm";

			if(this.ViewState["Alias"]==null)
			{
				this.ModalDialog1.Parameter=_Form.AliasString;  
			}
			else
			{
				this.ModalDialog1.Parameter=this.ViewState["Alias"].ToString();  
			}


 
		}

		private void BtnQueryList_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("FormListForm.aspx");
		}
	}
}
