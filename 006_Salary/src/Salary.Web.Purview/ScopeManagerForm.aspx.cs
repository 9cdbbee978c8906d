/*
 * Edits one scope: on the first request it loads the scope named by the scope_id query string, or
 * starts a blank one, and fills the filter lists, permission list and expression editor. It then
 * keeps everything in ViewState so each later postback can restore it. The scope lives in
 * ViewState["Scope"] and the permission list in ViewState["Purviews"]. The field permission rows
 * live in FieldPurviews, and ViewState["FPBinded"] holds the FieldPurviews indexes of the rows now
 * shown in DgFieldPurview. Page_Load must restore _Scope and rebuild DFM before any button or grid
 * handler runs, since every handler reads them.
 */
namespace Salary.Web.Purview
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.UIP;

	using Fetch.Common;
	using Salary.Common;
	using Salary.Common.Context;
	using Salary.Common.Etype;
	using Salary.Purview;
	using Salary.Common.Time;


	using Salary.Web.Common.Expression;
	using System.Collections;
	using Salary.Web.Common;

	using Salary.Common.Field; 
	public class ScopeManagerForm : System.Web.UI.Page
	{
		Fetch.Common.WebCommonDialog Dialog;

		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox Txt;
		protected System.Web.UI.WebControls.Panel PnlFieldPurview;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtDesc;
		protected Fetch.WebControls.TextButton BtnExpression;
		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTab WebTab1;
		protected System.Web.UI.WebControls.DataGrid DgVariable;
		protected System.Web.UI.WebControls.Panel PnlVariable;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected System.Web.UI.WebControls.DataGrid DgFieldPurview;
		protected ExpressionEditor ExpressionEditor1;
		protected System.Web.UI.WebControls.DataGrid DgObject;
		protected System.Web.UI.WebControls.Panel PnlRule;
		/// <summary>
		/// The scope being edited. Handlers that change its variables or Etype selection store it
		/// back into ViewState["Scope"].
		/// </summary>
		protected Scope _Scope;


		/// <summary>
		/// Backing cache for FieldPurviews, filled lazily from ViewState.
		/// </summary>
		FieldPurview[] _FieldPurviews;
		/// <summary>
		/// Not kept in ViewState; Page_Load and ModalDialog1_SelectOK rebuild it from _Scope.ES.
		/// </summary>
		DataFieldManager _DFM;
		protected Fetch.WebControls.ImageTextButton BtnScopeList;
		protected Fetch.WebControls.WebTabItem WebTabItem3;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected System.Web.UI.WebControls.DropDownList DdlFieldName;
		protected System.Web.UI.WebControls.DropDownList DdlFieldDesc;
		protected System.Web.UI.WebControls.DropDownList DdlEtype;
		/// <summary>
		/// Permission list restored from ViewState on postback; index 0 holds a blank Purview added
		/// in Page_Load.
		/// </summary>
		protected Purview[] _Purviews;


		/// <summary>
		/// The getter reads ViewState only while the cache is null; the setter writes both.
		/// Assigning the property to itself, as several handlers do after changing elements in
		/// place, stores the array into ViewState again.
		/// </summary>
		public FieldPurview[] FieldPurviews		
		{
			get
			{
				if(_FieldPurviews == null)
				{
					object o = ViewState["FieldPurviews"];
					if(o  != null) _FieldPurviews = (FieldPurview[])o;
				}
				return _FieldPurviews;
			}

			set
			{
				ViewState["FieldPurviews"] = value;
				_FieldPurviews = value;
			}
		}
        public DataFieldManager DFM
		{
			get
			{
				return _DFM;
			}
			set
			{
				_DFM = value;
			}
		}
		/// <summary>
		/// Handlers are attached here on every request, which is early enough because control
		/// events are raised after Load. The first request loads data and fills the lists; a
		/// postback only restores state.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            this.ExpressionEditor1.OK += new System.EventHandler(this.EditOK);
            this.ExpressionEditor1.CANCEL += new System.EventHandler(this.EditCancel);
			this.ModalDialog1.SelectOK += new System.EventHandler(this.ModalDialog1_SelectOK);
            this.DdlFieldDesc.SelectedIndexChanged += new System.EventHandler(this.DdlFieldDesc_SelectedIndexChanged);
			this.DdlFieldName.SelectedIndexChanged += new System.EventHandler(this.DdlFieldName_SelectedIndexChanged);
			this.DdlEtype.SelectedIndexChanged += new System.EventHandler(this.DdlEtype_SelectedIndexChanged);
			this.BtnScopeList.Click += new System.EventHandler(this.BtnScopeList_Click);
			this.DgFieldPurview.ItemCommand += new DataGridCommandEventHandler(DgFieldPurview_ItemCommand);
			this.DgVariable.ItemCommand += new DataGridCommandEventHandler(DgVariable_ItemCommand);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnEtype.Click += new System.EventHandler(this.BtnEtype_Click);
			this.BtnExpression.Click += new System.EventHandler(this.BtnExpression_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
			this.WebTab1.TabIndexChanged += new System.EventHandler(this.WebTab1_TabIndexChanged);

			Dialog = new Fetch.Common.WebCommonDialog(this);


			if(!this.Page.IsPostBack)
			{
				string idStr = Request.QueryString["scope_id"];
				WebSystemContext context = new WebSystemContext(this);
				// A missing or non-integer scope_id gives a new, unsaved Scope.
				if(PowerTools.IsInteger(idStr))
				{
					_Scope = ScopeDataAccess.SearchByID(int.Parse(idStr), context);
				}
				else
				{
					_Scope = new Scope();
				}
				ViewState["Scope"] = _Scope; 
				
				DFM = new DataFieldManager(_Scope.ES, new TimeScope(context), context);
				
				FieldPurview[] fps =  FieldPurviewDataAccess.FieldPurviewSettingsOfScope(_Scope, context);
				FieldPurviewDataAccess.LoadDetail(fps, context);
                
                TimeScope ts = new TimeScope(context);
				// SortedList keys come out sorted and unique; the Contains checks are needed
				// because Add throws on a duplicate key.
				SortedList DescList = new SortedList();
				SortedList NameList = new SortedList();
				for(int i = 0; i < fps.Length; i++)
				{
					Salary.DataConfig.Field.Field f = Salary.DataConfig.Field.FieldDictionary.GetField(fps[i].Field, fps[i].Etype, ts, context);
					// Field purviews whose field is not found in the dictionary appear in neither
					// filter list.
					if(f != null)
					{
						// The trimmed description is written back so it matches the text shown in
						// DdlFieldDesc.
						fps[i].Field.FieldDesc = f.FieldDesc.Trim();
						if(!DescList.Contains(fps[i].Field.FieldDesc))
							DescList.Add(fps[i].Field.FieldDesc, fps[i].Field.FieldDesc);
					}
					if(f != null && !NameList.Contains(f.FieldName.Trim()))
						NameList.Add(f.FieldName.Trim(), f.FieldName.Trim());
				}

				// The blank first item sits at index 0; the filter handlers ignore index 0 and
				// reset the other lists to it.
				DdlFieldDesc.Items.Add("");
				foreach(string s in DescList.Keys)
					DdlFieldDesc.Items.Add(s);

				DdlFieldName.Items.Add("");
				foreach(string s in NameList.Keys)
					DdlFieldName.Items.Add(s);

				// Each item's value is the Etype ID as text, parsed back by
				// DdlEtype_SelectedIndexChanged.
				DdlEtype.Items.Add(new ListItem("",""));
				for(int i=0; i<_Scope.ES.AllEtypes.Count; i++)
				{
					DdlEtype.Items.Add(new ListItem(_Scope.ES.AllEtypes[i].Name, _Scope.ES.AllEtypes[i].ID.ToString()));
				}

				FieldPurviews = fps;


				_Purviews = PurviewDataAccess.List(context);
				// Copies the loaded list one place up so index 0 holds an empty Purview; with 3
				// loaded entries the array has 4.
				Purview[] x = new Purview[_Purviews.Length + 1];
				x[0] = new Purview();
				for(int i=0; i<_Purviews.Length; i++)
				{
					x[i + 1] = _Purviews[i];
				}
				_Purviews = x;
				ViewState["Purviews"] = _Purviews;

				this.ExpressionEditor1.Fields = DFM.DFC;
				this.ExpressionEditor1.AttachFixFields();
                // Variable i becomes keyword "$" + (i + 1), so the third variable is "$3". The
                // same loop is repeated in three handlers and must stay in step.
                for(int i=0; i<_Scope.Variables.Count; i++)
				{
					this.ExpressionEditor1.InsertKeyword(i,new NameValue(_Scope.Variables[i].Desc,"$" + (i + 1).ToString()));
				}
				DgVariable.DataSource = _Scope.Variables;
				// Binds the whole page, including DgVariable and any binding expressions on other
				// controls.
				this.DataBind();
			}
            else
			{
				WebSystemContext context = new WebSystemContext(this);
				// Both values were stored on the first request; a postback without them would fail
				// here.
				_Scope = (Scope)ViewState["Scope"]; 
				_Purviews = (Purview[])ViewState["Purviews"];
				DFM = new DataFieldManager(_Scope.ES, new TimeScope(context), context);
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        /// <summary>
        /// Manages the variable grid. Variables are held in _Scope.Variables, and the keyword list
        /// of ExpressionEditor1 is rebuilt whenever that list changes.
        /// </summary>
        private void DgVariable_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			int myIndex = e.Item.ItemIndex;

			#region Add
			switch(e.CommandName)
			{
				case "Add":
					// Appends a blank field only long enough to bind an edit row at the end, then
					// removes it. With 2 variables the edit row is index 2 and the list is back to
					// 2 items. EditOK adds the real field when EditMode is "Add".
					ViewState["EditMode"] = "Add";
					_Scope.Variables.Add(new UnSchemedField());
					DgVariable.EditItemIndex = _Scope.Variables.Count - 1;
					DgVariable.DataSource = _Scope.Variables;
					DgVariable.DataBind();
					_Scope.Variables.RemoveAt(_Scope.Variables.Count -1);
					break;
				case "Edit":
					// Registers key13.js and startup scripts for keyboard handling in the edit
					// row; the fixed script keys keep each block registered once per page.
					RegistKey13Function();
					ViewState["EditMode"] = "Edit";
					Page.RegisterStartupScript("KeyContainer", 
						"<script>document.body.onkeydown=keyenter; window.setTimeout('curr_container=DgVariable;',300)</script>" ); 
					Page.RegisterStartupScript("submitform", 
						"<script>function submitform(){}</script>" );

					DgVariable.EditItemIndex = myIndex;
					DgVariable.DataSource = _Scope.Variables;
					DgVariable.DataBind();
					break;	
				case "Delete":
					// Later variables move down one place, so the keyword rebuild below renumbers
					// their $ names.
					_Scope.Variables.RemoveAt(myIndex);
					DgVariable.DataSource = _Scope.Variables;
					DgVariable.DataBind();

					ViewState["Scope"] = _Scope;

					WebSystemContext context1 = new WebSystemContext(this, true);
					this.ExpressionEditor1.Fields = DFM.DFC;
					this.ExpressionEditor1.AttachFixFields();
					for(int i=0; i<_Scope.Variables.Count; i++)
					{
						this.ExpressionEditor1.InsertKeyword(i,new NameValue(_Scope.Variables[i].Desc,"$" + (i + 1).ToString()));
					}
					context1.Close();
					this.BtnExpression.DataBind();
					break;
				case "EditOK":
					// Cells 0 to 2 of the edit row hold the name, description and type editors,
					// each as the second control of its cell; the grid templates must keep that
					// layout.
					string name = ((TextBox)e.Item.Cells[0].Controls[1]).Text;
					string desc = ((TextBox)e.Item.Cells[1].Controls[1]).Text;
					string t = 
						((DropDownList)e.Item.Cells[2].Controls[1]).SelectedValue;

					// A missing EditMode, as well as "Add", appends a new variable.
					if(((string)ViewState["EditMode"]) == "Edit")
						_Scope.Variables[DgVariable.EditItemIndex] = new UnSchemedField(name,new SupportedType(t),"",desc);
					else 
						_Scope.Variables.Add(new UnSchemedField(name, new SupportedType(t),"",desc));

					ViewState["Scope"] = _Scope;

					DgVariable.EditItemIndex = -1;
					DgVariable.DataSource = _Scope.Variables;
					DgVariable.DataBind();
					
					this.ExpressionEditor1.Fields = DFM.DFC;
					this.ExpressionEditor1.AttachFixFields();
					for(int i=0; i<_Scope.Variables.Count; i++)
					{
						this.ExpressionEditor1.InsertKeyword(i,new NameValue(_Scope.Variables[i].Desc,"$" + (i + 1).ToString()));
					}
					this.BtnExpression.DataBind();
					break;
				case "EditCancel":

					// The temporary row from Add was already removed, so cancelling only leaves
					// edit mode.
					ViewState.Remove("EditMode");

					DgVariable.EditItemIndex = -1;
					DgVariable.DataSource = _Scope.Variables;
					DgVariable.DataBind();
					break;
			}
			#endregion	
		}

		private void RegistKey13Function()
		{
			WebPowerTools.RegistScriptFile(Page, "/aspnet_client/Salary.Net/key13.js");
		}

		/// <summary>
		/// Tab 0 shows variables, tab 1 field permissions and tab 2 object permissions. Tab 1 needs
		/// a saved scope (ID not 0); otherwise it shows a message and switches back to tab 0.
		/// </summary>
		private void WebTab1_TabIndexChanged(object sender, EventArgs e)
		{
			if (WebTab1.ActiveTab == 1)
			{
                if(_Scope.ID == 0)
				{
					Dialog.ShowMessage("请先保存当前范围。");
					WebTab1.ActiveTab = 0;
					return;
				}
				this.PnlFieldPurview.Visible = true;
				this.PnlVariable.Visible = false;
				this.PnlRule.Visible = false;
			}
			else if(WebTab1.ActiveTab == 0) // variable
			{
				this.PnlFieldPurview.Visible = false;
				this.PnlVariable.Visible = true;
				this.PnlRule.Visible = false;
			}
			else if(WebTab1.ActiveTab == 2)
			{
                Salary.Rule.RuleData rd = new Salary.Rule.RuleData();
				this.ObjectTab(rd);
				this.PnlFieldPurview.Visible = false;
				this.PnlVariable.Visible = false;
				this.PnlRule.Visible = true;
			}
		}

		/// <summary>
		/// Builds the grid columns only while it has none. The first column shows ObjectDisp, then
		/// one column per purview attribute, whose DataField is the attribute value plus "_name"; a
		/// value "dept" binds "dept_name". Rows are then loaded fresh for the current scope.
		/// </summary>
		private void ObjectTab(IPurviewObject ipo)
		{
			if(this.DgObject.Columns.Count == 0)
			{
				BoundColumn dc = new BoundColumn();
				dc.DataField = "ObjectDisp";
				dc.HeaderText = ipo.PurviewObjectTypeInZH;
				DgObject.Columns.Add(dc);

				for(int i=0; i<ipo.PurviewAttribute.Count; i++)
				{
					dc = new BoundColumn();
					dc.HeaderText = ipo.PurviewAttribute[i].Text;
					dc.DataField = ipo.PurviewAttribute[i].Value+"_name";
					DgObject.Columns.Add(dc);
				}
			}
			

			WebContext context = new WebContext(this.Page, true);
			ObjectPurview[] ops = 
				ObjectPurviewDataAccess.ObjectPurviewSettingsOfScope(ipo, _Scope, context);
			ObjectPurviewDataAccess.LoadDetail(ops,context);
			context.Close();

			DgObject.DataSource = ops;
			DgObject.DataBind();

		}

		/// <summary>
		/// Copies name and description from the text boxes, then saves inside a transaction. Any
		/// exception rolls back, closes the context and shows the error, so the page stays open
		/// with its edits.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			_Scope.Name = TxtName.Text;
			_Scope.Desc = TxtDesc.Text;
			

			WebSystemContext context = new WebSystemContext(this, false);

			context.BeginTrans();
			try
			{
				_Scope.Save(context);
				context.Commit();
				context.Close();
			}
			catch(Exception err)
			{
				context.Rollback();
				context.Close();
				
				Dialog.ShowError("保存范围定义时出错",err);
			}

		}
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// Clears the ID before reusing the save path; the tab check treats ID 0 as not yet
			// saved.
			_Scope.ID = 0;
			BtnSave_Click(sender,e);
		}
		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("ScopeManagerForm.aspx");
		}

		/// <summary>
		/// On success it leaves for the scope list; on failure it closes the context and shows the
		/// error.
		/// </summary>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			WebSystemContext context = new WebSystemContext(this, true);
			try
			{
				ScopeDataAccess.Delete(_Scope, context);
				context.Close();
				
				Page.Response.Redirect("ScopeListForm.aspx");
			}
			catch(Exception err)
			{
				context.Close();
				Dialog.ShowError("删除范围定义时出错",err);
			}
		}
        

		/// <summary>
		/// Opens the Etype selector with the current selection as URL-encoded text;
		/// ModalDialog1_SelectOK receives the result.
		/// </summary>
		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			ModalDialog1.Visible = true;
			ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + 
				HttpUtility.UrlEncode(_Scope.ES.ToString());
		}

		/// <summary>
		/// Builds an EtypeSelection from the dialog's return value and _Scope, then stores the
		/// scope again. DFM must be rebuilt from _Scope.ES before FillDataField runs on each
		/// permission row's field, and the list is stored back after the changes.
		/// </summary>
		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			WebSystemContext context = new WebSystemContext(this, false);
			string esstring = ModalDialog1.ReturnValue;
			EtypeSelection es = new EtypeSelection(_Scope,esstring);
			ViewState["Scope"] = _Scope;

			DFM = new DataFieldManager(_Scope.ES, new TimeScope(context), context);
			
			FieldPurview[] fps = FieldPurviews;
			for(int i = 0; i < fps.Length; i++)
			{
				DFM.FillDataField(fps[i].Field);
			}

			FieldPurviews = fps;
			
		}

		/// <summary>
		/// Copies the edited expression into the scope and rebinds BtnExpression so it shows the
		/// new text.
		/// </summary>
		public void EditOK(object sender, EventArgs e)
		{
			_Scope.Expression.Exp = this.ExpressionEditor1.Expression;
			this.BtnExpression.DataBind();
		}
		public void EditCancel(object sender,EventArgs e)
		{

		}
		/// <summary>
		/// The editor's fields, fixed fields and $ keywords must be set, and BindKeywords called,
		/// before Show; the current scope expression is loaded last.
		/// </summary>
		private void BtnExpression_Click(object sender, System.EventArgs e)
		{
			this.ExpressionEditor1.Fields = DFM.DFC;
			this.ExpressionEditor1.AttachFixFields();
			for(int i=0; i<_Scope.Variables.Count; i++)
			{
				this.ExpressionEditor1.InsertKeyword(i,new NameValue(_Scope.Variables[i].Desc,"$" + (i + 1).ToString()));
			}
			this.ExpressionEditor1.BindKeywords();
			this.ExpressionEditor1.Title = "编辑范围表达式";
			this.ExpressionEditor1.Expression = _Scope.Expression.Exp;
			this.ExpressionEditor1.Show();
		}

		/// <summary>
		/// Row n of DgFieldPurview shows FieldPurviews[FPBinded[n]]; with FPBinded {4, 7, 9}, row 1
		/// is FieldPurviews[7]. Nothing is done while no filter has been chosen.
		/// </summary>
		private void DgFieldPurview_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			int myIndex = e.Item.ItemIndex;
			switch(e.CommandName)
			{
				case "SetAllRead":
				case "SetAllWrite":
					// Uses the first shown entry as the source. Its drop-downs are read only when
					// row 0 is in edit mode. Its read or write ID is then copied to every shown
					// entry, and each entry is saved and its detail reloaded.
					object o = ViewState["FPBinded"];
					if(o == null) return;
					int[] fpIndex = (int[])o;
					// Leaves when the edit index is past the shown rows; an index of -1 (no edit
					// row) passes.
					if(fpIndex.Length <= DgFieldPurview.EditItemIndex)
						return;

					FieldPurview fp = FieldPurviews[fpIndex[(int)0]];
					fp.ScopeID = _Scope.ID;

					if(DgFieldPurview.EditItemIndex == 0)
					{
						fp.ReadID = int.Parse(((DropDownList)((TableRow)DgFieldPurview.Items[0]).Cells[2].Controls[1]).SelectedValue);
						fp.WriteID = int.Parse(((DropDownList)((TableRow)DgFieldPurview.Items[0]).Cells[3].Controls[1]).SelectedValue);
					}
					
					
					WebSystemContext context2 = new WebSystemContext(this, true);

					try
					{
						for(int i=0; i< fpIndex.Length; i++)
						{
							if(e.CommandName == "SetAllRead")
								FieldPurviews[fpIndex[i]].ReadID = fp.ReadID;
							else
								FieldPurviews[fpIndex[i]].WriteID = fp.WriteID;
							
							FieldPurviewDataAccess.Update(FieldPurviews[fpIndex[i]], context2);

							FieldPurviewDataAccess.LoadDetail(FieldPurviews[fpIndex[i]],context2);
						}
					}
					catch(Exception err)
					{
						// An error stops the loop, so entries after the failing one keep their old
						// values.
						Dialog.ShowError("修改项目权限时出错", err);
					}
					context2.Close();

					//对象改变，要重绑
					FieldPurviews = FieldPurviews;
					DgFieldPurview.EditItemIndex = -1 ; 
					BindFieldPurview();

					break;
				case "Edit":
					// A row already in edit mode is saved before another row is opened.
					if(DgFieldPurview.EditItemIndex >= 0)
					{
						UpdateFieldPurviewFromPg();
					}
					ViewState["FieldEditMode"] = "Edit";
					DgFieldPurview.EditItemIndex = myIndex ; 
					BindFieldPurview();
					break;	
				case "EditOK":
					UpdateFieldPurviewFromPg();

					ViewState.Remove("FieldEditMode");

					DgFieldPurview.EditItemIndex = -1;
					BindFieldPurview();
					break;
				case "EditCancel":
					ViewState.Remove("FieldEditMode");
					DgFieldPurview.EditItemIndex = -1;
					BindFieldPurview();
					break;
				// Clears the IDs and the loaded Read and Write objects of the clicked row's entry
				// in memory, then rebinds.
				case "Delete":
					o = ViewState["FPBinded"];
					if(o == null) return;
					fpIndex = (int[])o;
					if(fpIndex.Length <= DgFieldPurview.EditItemIndex)
						return;

					fp = FieldPurviews[fpIndex[myIndex]];
					fp.ReadID = 0;
					fp.WriteID = 0;
					fp.Read = null;
					fp.Write = null;
					BindFieldPurview();
										
					break;
			}
		}

		/// <summary>
		/// Reads the read and write drop-downs (cells 2 and 3) of the edit row, parses their values
		/// as ints, saves the entry and reloads its detail. When saving fails, the error is shown
		/// and the detail is still reloaded and stored.
		/// </summary>
		private void UpdateFieldPurviewFromPg()
		{
			object o = ViewState["FPBinded"];
			if(o == null) return;
			int[] fpIndex = (int[])o;

			if(fpIndex.Length <= DgFieldPurview.EditItemIndex)
				return;

			FieldPurview fp = FieldPurviews[fpIndex[DgFieldPurview.EditItemIndex]];
			fp.ScopeID = _Scope.ID;
			fp.ReadID = int.Parse(((DropDownList)((TableRow)DgFieldPurview.Items[DgFieldPurview.EditItemIndex]).Cells[2].Controls[1]).SelectedValue);
			fp.WriteID = int.Parse(((DropDownList)((TableRow)DgFieldPurview.Items[DgFieldPurview.EditItemIndex]).Cells[3].Controls[1]).SelectedValue);

			WebSystemContext context = new WebSystemContext(this, true);

			try
			{
				FieldPurviewDataAccess.Update(fp, context);
			}
			catch(Exception err)
			{
				Dialog.ShowError("修改项目权限时出错", err);
			}

			FieldPurviewDataAccess.LoadDetail(fp,context);
			FieldPurviews = FieldPurviews;
			context.Close();
		}

		/// <summary>
		/// Exposes the expression editor's translator to outside callers.
		/// </summary>
		public Salary.Common.Expression.Translater translater
		{
			get
			{
				return this.ExpressionEditor1.Translater;
			}
		}

		private void BtnScopeList_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("ScopeListForm.aspx");
		}

		/// <summary>
		/// Builds the shown rows in FPBinded order. Without FPBinded the grid is left unbound.
		/// </summary>
		private void BindFieldPurview()
		{
			object o = ViewState["FPBinded"];
			if(o == null) return;
			int[] ia = (int[])o;

			FieldPurview[] t = new FieldPurview[ia.Length];

			for(int i=0;i<ia.Length;i++)
			{
				t[i] = FieldPurviews[ia[i]];
			}

			this.DgFieldPurview.DataSource = t;
			this.DgFieldPurview.DataBind();

		}

		/// <summary>
		/// Shows only the entries whose FieldDesc equals the chosen text. Choosing one filter
		/// resets the other two, so only one applies at a time. Picking the blank item keeps the
		/// current rows.
		/// </summary>
		private void DdlFieldDesc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(DdlFieldDesc.SelectedIndex > 0)
			{
				DdlEtype.SelectedIndex = 0;
				DdlFieldName.SelectedIndex = 0;

				string s = DdlFieldDesc.SelectedValue;

				ArrayList a = new ArrayList(8);

				for(int i = 0; i < FieldPurviews.Length; i ++)
					if(FieldPurviews[i].FieldDesc == s)
						a.Add(i);

				ViewState["FPBinded"] = (int[])a.ToArray(typeof(int));
				BindFieldPurview();
			}
		}

		/// <summary>
		/// Same as the description filter, matching FieldName instead.
		/// </summary>
		private void DdlFieldName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(DdlFieldName.SelectedIndex > 0)
			{
				DdlEtype.SelectedIndex = 0;
				DdlFieldDesc.SelectedIndex = 0;

				string s = DdlFieldName.SelectedValue;

				ArrayList a = new ArrayList(8);

				for(int i = 0; i < FieldPurviews.Length; i ++)
					if(FieldPurviews[i].FieldName == s)
						a.Add(i);

				ViewState["FPBinded"] = (int[])a.ToArray(typeof(int));
				BindFieldPurview();
			}
		}

		/// <summary>
		/// Same as the other filters, matching Etype.ID against the chosen value, which Page_Load
		/// set to the Etype ID as text.
		/// </summary>
		private void DdlEtype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(DdlEtype.SelectedIndex > 0)
			{
				DdlFieldDesc.SelectedIndex = 0;
				DdlFieldName.SelectedIndex = 0;

				int s = int.Parse(DdlEtype.SelectedValue);

				ArrayList a = new ArrayList(8);

				for(int i = 0; i < FieldPurviews.Length; i ++)
					if(FieldPurviews[i].Etype.ID == s)
						a.Add(i);

				ViewState["FPBinded"] = (int[])a.ToArray(typeof(int));
				BindFieldPurview();
			}
		}
	}
}
