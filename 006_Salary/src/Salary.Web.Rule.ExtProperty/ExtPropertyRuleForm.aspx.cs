/*
 * Edits one extended-property rule: its rule header, extension table, access mode, run condition,
 * filter and a list of field-to-expression value settings, and saves, deletes or exports it. The
 * first request loads or creates the rule object from the query string and stores it in view
 * state; each postback reads it back, rebuilds the field manager and the dynamic value table, then
 * runs any row action posted through the hidden fields. The dialogs (FieldSelect,
 * ExpressionEditor1/2, RuleDataModule1, ModalDialog1) call back into handlers that change the
 * object in place. ViewState keys such as Edit, Change and UpdatePlace record which edit a dialog
 * was opened for.
 */
namespace Salary.Web.Rule.ExtProperty
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.Common.Field;
	using Salary.Common.Time;
	using Salary.Common.Context;
	using Salary.Rule;
	using Salary.Rule.Common;
	using Salary.Rule.ExtProperty;
	using Salary.Web.Common;
	using Salary.Web.Common.Field;
	using Salary.Web.Common.Expression;
	using Salary.Web.Common.Time;
	using Fetch.Common;
	using Fetch.WebControls;

	/// <summary>
	/// Code-behind page; all editing state lives in the Extproperty object and a few view-state
	/// keys, since page fields do not survive between requests.
	/// </summary>
	public class ExtPropertyRuleForm : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LblRuleName;
		protected Fetch.WebControls.TextButton BtnCondition;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation5;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation6;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation7;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation8;
		protected Fetch.WebControls.TextButton BtnFilet;
		protected System.Web.UI.WebControls.Table ExtPItems;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor2;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected RuleDataModule RuleDataModule1;
		/// <summary>
		/// Created again at the start of every Page_Load; btnExport_Click replaces it with one
		/// bound to Page.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;
		/// <summary>
		/// The rule being edited; built on the first request and read back from
		/// ViewState["ExtProperty"] on every postback, so handlers change this shared instance.
		/// </summary>
		private Salary.Rule.ExtProperty.ExtPropertyRule Extproperty;
		protected System.Web.UI.WebControls.TextBox TxtExtPropertyName;
		protected System.Web.UI.WebControls.DropDownList drdTable;
		protected Fetch.WebControls.ImageTextButton btnSave;
		protected Fetch.WebControls.ImageTextButton btnSaveAs;
		protected Fetch.WebControls.ImageTextButton btnNew;
		protected Fetch.WebControls.ImageTextButton btnDelete;
		protected Fetch.WebControls.ImageTextButton btnEtype;
		protected Fetch.WebControls.ImageTextButton btnRule;
		protected Fetch.WebControls.ImageTextButton btnAddOneExt;
		protected System.Web.UI.HtmlControls.HtmlInputHidden DelPE;
		protected System.Web.UI.HtmlControls.HtmlInputHidden dgGridScroll;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ShowPro;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ShowExpr;
		protected System.Web.UI.WebControls.DropDownList drdAccessMode;
		protected Fetch.WebControls.ImageTextButton BtnDescription;
		protected Fetch.WebControls.TextButton btnExport;

		#region Controls
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Wires drdTable, BtnFilet, btnExport and Load once during OnInit; the dialog and toolbar
		/// events are attached separately in Page_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.drdTable.SelectedIndexChanged += new System.EventHandler(this.drdTable_SelectedIndexChanged);
			this.BtnFilet.Click +=new EventHandler(this.BtnFilet_Click);
			this.btnExport.Click+=new EventHandler(this.btnExport_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// Sets up the dialog helper and event handlers on every request, then splits into
		/// first-load setup (find or create the rule) and postback restore (rebuild derived state
		/// and dispatch row actions).
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this);

			#region 不可删除事件
			// ASP.NET does not keep delegate subscriptions between requests, so these handlers
			// must be attached again on each load, before control events are raised.
			this.ExpressionEditor1.OK += new System.EventHandler(this.EditOK);
			this.ExpressionEditor2.OK += new EventHandler(this.ExpressionEditor2_OK);
			this.ExpressionEditor2.CANCEL += new System.EventHandler(this.ExpressionEditor2_CANCLE);
			this.FieldSelect.OK += new System.EventHandler(this.FieldSelect_OK);
			this.TimeModule1.SelectedIndexChanged += new EventHandler(this.TimeModule1_SelectedIndexChanged);
			this.ModalDialog1.SelectOK += new System.EventHandler(this.ModalDialog1_SelectOK);
			this.btnSave.Click += new EventHandler(this.BtnSave_Click);
			this.BtnCondition.Click += new EventHandler(this.BtnCondition_Click);
			this.BtnFilet.Click += new EventHandler(this.BtnFilet_Click);
			this.btnAddOneExt.Click += new EventHandler(this.BtnAddOneExt_Click);
			this.btnSaveAs.Click += new EventHandler(this.BtnSaveAs_Click);
			this.btnNew.Click += new EventHandler(this.BtnNew_Click);
			this.btnDelete.Click += new EventHandler(this.BtnDelete_Click);
			this.btnEtype.Click += new EventHandler(this.BtnEtype_Click);
			this.btnRule.Click += new EventHandler(this.BtnRule_Click);
			this.RuleDataModule1.OK += new EventHandler(this.BtnAddOk_Click);
			this.RuleDataModule1.CANCEL +=new EventHandler(this.BtnAddCancel_Click);
			this.BtnDescription.Click+=new EventHandler(this.BtnDescription_Click);
			#endregion

			if(!Page.IsPostBack)
			{
				#region Init
				WebContext context = new WebContext(this,true);

				// extpropertyid names an existing rule object directly; ruleid names a rule header
				// whose object may or may not exist yet.
				string _exitm = Page.Request.QueryString["extpropertyid"];
				string _id = Page.Request.QueryString["ruleid"];
				if(_exitm!=null && _exitm!="") 
				{
					//存在行变动item
					this.Extproperty = ExtPropertyDataAccess.SearchByID(_exitm,context);
					RuleData _rule = RuleDataAccess.GetRuleDataByID(this.Extproperty.RuleID,context);
					this.Extproperty.Rule = _rule;
				}

				// With a valid rule id, the first object already stored for that rule is reused;
				// if none exists, a new object is created for the rule and given its time data by
				// TimeController.InitObject.
				if(this.Extproperty == null)
				{//进入新模式
					if(PowerTools.IsGuidString(_id))
					{
						RuleData _rule = RuleDataAccess.GetRuleDataByID(new Guid(_id),context);
						if(_rule != null)
						{
							ExtPropertyRule[] _exexist = ExtPropertyDataAccess.SearchByRule(_rule,context);
							if(_exexist != null && _exexist.Length>0)
							{
								this.Extproperty = _exexist[0];
							}
							else
							{
								this.Extproperty = new ExtPropertyRule(_rule);
								Salary.Common.Time.TimeController.InitObject(this.Extproperty,context);
							}
							this.Extproperty.Rule = _rule;
						}
					}
				}

				// Neither query parameter gave a rule, as after BtnNew: build a rule with an empty
				// Guid and open RuleDataModule1 so the user can fill in its header.
				if(this.Extproperty == null)
				{
					RuleData _rule = new RuleData(Guid.Empty);
					_rule.RuleType = (int)RuleData.ERuleType.ExtProperty;
					this.Extproperty = new ExtPropertyRule(_rule);
					Salary.Common.Time.TimeController.InitObject(this.Extproperty,context);
					this.RuleDataModule1.Show();
				}

				// The time selector needs the object before it binds, and the field lists below
				// are built for the object's own time scope.
				TimeModule1.TimeObject = this.Extproperty;
				TimeModule1.DataBind();
				DataFieldCollection dfc = Salary.Common.Field.DataFieldManager.GetCommonFields(null,this.Extproperty.Rule.ES,new TimeScope(this.Extproperty),context);
				this.ExpressionEditor1.Fields = dfc;
				this.TxtExtPropertyName.Text = this.Extproperty.Name;
				LblRuleName.Text = this.Extproperty.Rule.RuleName;
				
				this.RuleDataModule1.Rule = this.Extproperty.Rule;
				this.RuleDataModule1.DataBind();
				

				// The DFM setter also fills FieldSelect and both expression editors, so it
				// replaces the field list set on ExpressionEditor1 a few lines above.
				this.DFM = new DataFieldManager(this.Extproperty.Rule.ES,new TimeScope(this.Extproperty),context);
				this.DataBindTable(context);

				// The empty item added by DataBindTable stays selected when the object has no
				// table name.
				if(this.Extproperty.ExtProperty.TableName != null && this.Extproperty.ExtProperty.TableName != "")
				{
					this.drdTable.SelectedValue = this.Extproperty.ExtProperty.TableName;
				}
				this.drdAccessMode.SelectedValue = this.Extproperty.AccessMode.ToString();

				// BindText and DataBindExtProperItems below open their own WebContext objects, so
				// this context can be closed first.
				context.Close();

				this.FieldSelect.DFM = this.DFM;
				this.BindText("Condition");
				this.BindText("Filter");
				DataBindExtProperItems(this.Extproperty.ValueSettings);
				// The only place that stores the object under the key Page_Load reads back; the
				// object must be serializable for view state.
				this.ViewState["ExtProperty"] = this.Extproperty;
				#endregion
			}
			else
			{
				#region PostBack
				// Restores the object saved on the first load; everything below is rebuilt from it
				// for this request.
				this.Extproperty = (ExtPropertyRule)this.ViewState["ExtProperty"];
				TimeModule1.TimeObject = this.Extproperty;
				TimeScope scope = TimeModule1.TimeScope;
				WebContext context = new WebContext(this);
				// When the time selector shows a scope other than the object's own, AcceptTime is
				// called and the field manager is built for the selected scope; otherwise the
				// object's scope is used.
				if(!scope.Equals(new TimeScope(this.Extproperty)))
				{
					TimeModule1.AcceptTime();
					this.DFM = new Salary.Common.Field.DataFieldManager(this.Extproperty.Rule.ES,scope,context);
				}
				else
				{
					this.DFM = new Salary.Common.Field.DataFieldManager(this.Extproperty.Rule.ES,new TimeScope(this.Extproperty),context);
				}

				this.RuleDataModule1.Rule = this.Extproperty.Rule;

				// Rows of ExtPItems are added in code and not kept by ASP.NET, so the table is
				// rebuilt on every postback before any handler runs.
				DataBindExtProperItems(this.Extproperty.ValueSettings);


				// Row buttons post back with a row index in one of the hidden fields DelPE,
				// ShowPro or ShowExpr; a non-empty integer value starts the matching action.
				if(Request.Form["DelPE"] != null && Request.Form["DelPE"].ToString() != "" && PowerTools.IsInteger(Request.Form["DelPE"].ToString()))
				{
					Delete_Project_Expression(Request.Form["DelPE"].ToString());
				}
				if(Request.Form["ShowPro"] != null && Request.Form["ShowPro"].ToString() != "" && PowerTools.IsInteger(Request.Form["ShowPro"].ToString()))
				{
					Show_Project(Request.Form["ShowPro"].ToString());
				}
				if(Request.Form["ShowExpr"] != null && Request.Form["ShowExpr"].ToString() != "" && PowerTools.IsInteger(Request.Form["ShowExpr"].ToString()))
				{
					Show_Expression(Request.Form["ShowExpr"].ToString());
				}
				#endregion
			}
		}
		/// <summary>
		/// Opens the field picker to replace the field of row str; FieldSelect_OK reads Change =
		/// ChangePro and UpdatePlace to find that row. An index at or past the row count does
		/// nothing.
		/// </summary>
		private void Show_Project(string str)
		{
			if(int.Parse(str) < (this.Extproperty.ValueSettings.Count))
			{
				FieldSelect.DFM = this.DFM;
				FieldSelect.Title = "项目";
				this.ViewState["Change"] ="ChangePro";
				this.ViewState["UpdatePlace"] = str;
				FieldSelect.Show();
			}
			// Cleared so the same hidden value does not trigger the action again on the next
			// postback.
			ShowPro.Value="";
		}
		/// <summary>
		/// Opens ExpressionEditor2 on the current expression of row str and records ChangeExpr with
		/// UpdatePlace; ExpressionEditor2_OK writes the result back to that row.
		/// </summary>
		private void Show_Expression(string str)
		{
			if(int.Parse(str) < (this.Extproperty.ValueSettings.Count))
			{
				this.ViewState["Change"] = "ChangeExpr";
				this.ExpressionEditor2.Title="编辑表达式条件";
				this.ExpressionEditor2.Expression = Extproperty.ValueSettings[int.Parse(str)].Exp.Exp;
				this.ViewState["UpdatePlace"] = str;
				this.ExpressionEditor2.Show();
			}
			ShowExpr.Value="";
		}
		#endregion

		#region Databind
		/// <summary>
		/// Not kept between requests; Page_Load rebuilds it on every load and ModalDialog1_SelectOK
		/// replaces it.
		/// </summary>
		private Salary.Common.Field.DataFieldManager _DFM;

		/// <summary>
		/// The setter pushes the new field collection into FieldSelect and both expression editors
		/// before storing it, so the dialogs always use the manager's fields.
		/// </summary>
		private DataFieldManager DFM
		{
			get
			{
				return _DFM;
			}
			set
			{
				this.FieldSelect.DFM = value;
				this.ExpressionEditor1.Fields = value.DFC;
				this.ExpressionEditor1.AttachFixFields();
				this.ExpressionEditor2.Fields = value.DFC;
				this.ExpressionEditor2.AttachFixFields();
				// Adds one keyword per field of the chosen extension table to ExpressionEditor2,
				// shown as "$" plus the field description and mapped to the field name, at
				// positions 0 to n-1.
				if(this.Extproperty != null && this.Extproperty.ExtProperty != null && this.Extproperty.ExtProperty.Fields != null)
				{
					for(int i =0; i< this.Extproperty.ExtProperty.Fields.Count; i++)
					{
						this.ExpressionEditor2.InsertKeyword(i,new NameValue("$"+this.Extproperty.ExtProperty.Fields[i].Desc,this.Extproperty.ExtProperty.Fields[i].Name));
					}
				}

				this._DFM = value;
			}
		}


		/// <summary>
		/// Rebuilds ExtPItems as a header row plus one row per value setting: field button,
		/// expression button and delete button, each carrying its row index in client script.
		/// </summary>
		private void DataBindExtProperItems(Salary.Rule.Common.SetItemCollection _erc)
		{
			// With no value settings the table is hidden and no header is drawn.
			if(_erc.Count <=0)
			{
				ExtPItems.Visible = false;
				return ;				
			}
			ExtPItems.Visible = true;

			ExtPItems.Rows.Clear();

			// Header cell widths 36%, 60% and 4% add up to the full table width; each data row
			// uses the same widths.
			TableRow row = new TableRow();
			TableCell cell = new TableCell();
			cell.CssClass = "lockedhead";
			cell.Text = "项目";
			cell.Width = new Unit("36%");

			TableCell cell1 = new TableCell();
			cell1.CssClass = "lockedhead";
			cell1.Text = "表达式";
			cell1.Width = new Unit("60%");

			TableCell cell2 = new TableCell();
			cell2.CssClass = "lockedhead";
			cell2.Width = new Unit("4%");
			cell2.Text = "删除";

			row.Cells.Add(cell);
			row.Cells.Add(cell1);
			row.Cells.Add(cell2);
			this.ExtPItems.Rows.Add(row);

			WebContext context = new WebContext(this);
			// Row i shows the field description (name in the tooltip) and the translated
			// expression (its SQL form in the tooltip).
			for(int i =0; i<_erc.Count; i++)
			{
				row = new TableRow();

				cell = new TableCell();
				cell.CssClass = "TableItem";
				cell.Width = new Unit("36%");
				TextButton tb = new TextButton();
				tb.Height = cell.Height;
				tb.Width = new Unit("100%");
				tb.Text = _erc[i].Field.FieldDesc;
				// The row index is written into the client call; it comes back as the ShowPro,
				// ShowExpr or DelPE value handled in Page_Load.
				tb.ClientScript = "if(!Show_Project("+i.ToString()+")) return";
				tb.CssClass = "button";
				tb.ToolTip = _erc[i].Field.FieldName;

				cell1 = new TableCell();
				cell1.CssClass = "TableItem";
				cell1.Width = new Unit("60%");
				TextButton tb1 = new TextButton();
				tb1.Height = cell.Height;
				tb1.Width = new Unit("100%");
				tb1.Text = ExpressionEditor2.Translater.Translate(_erc[i].Exp.Exp);
				tb1.ClientScript = "if(!Show_Expression("+i.ToString()+")) return";
				tb1.CssClass = "button";
				tb1.ToolTip = _erc[i].Exp.ToSql(context);

				cell2 = new TableCell();
				cell2.CssClass = "TableItem";
				cell2.Width = new Unit("4%");
				cell2.Style.Add("align","center");
				TextButton tb2 = new TextButton();
				tb2.Height = cell2.Height;
				tb2.BackColor = Color.Transparent;
				tb2.ToolTip = "删除";
				tb2.Text = "3";
				tb2.ClientScript = "if(!Delete_Project_Expression("+i.ToString()+")) return";
				tb2.Style.Add("FONT-SIZE","12pt");
				tb2.Style.Add("FONT-FAMILY","Wingdings 2");
				tb2.Style.Add("TEXT-ALIGN","center");
				tb2.CssClass = "button";
				tb2.Width = new Unit("30px");

				cell.Controls.Add(tb);
				cell1.Controls.Add(tb1);
				cell2.Controls.Add(tb2);
				row.Cells.Add(cell);
				row.Cells.Add(cell1);
				row.Cells.Add(cell2);
				this.ExtPItems.Rows.Add(row);
			}
		}

		/// <summary>
		/// Fills the table drop-down from ExtTable.TableList.
		/// </summary>
		private void DataBindTable(Context context)
		{
			this.drdTable.Items.Clear();
			// A leading empty item lets the user pick no table; BtnSave_Click stores that as an
			// empty table name.
			this.drdTable.Items.Add("");

			string[] _tables = Salary.DataConfig.Field.ExtTable.TableList(context,-1);
			foreach(string _table in _tables)
			{
				this.drdTable.Items.Add(new ListItem(_table,_table));
			}
		}


		#endregion

	
		#region OnClick
		#region TimeModule事件
		/// <summary>
		/// Each time version loads through a fresh request by id, which runs the extpropertyid
		/// branch of the first load.
		/// </summary>
		private void TimeModule1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string id = this.TimeModule1.SelectItem;
			Page.Response.Redirect("ExtPropertyRuleForm.aspx?extpropertyid="+id,true);
		}
		#endregion

		#region 保存
		/// <summary>
		/// Inside one transaction: update the rule header, copy the table, access mode and name
		/// from the form, apply the chosen time and save the object; success redirects to the rule
		/// list for this rule type.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			WebContext context = new WebContext(this);
			context.BeginTrans();
			try
			{
				RuleData _rule = Extproperty.Rule;
				RuleDataAccess.UpdateRule(_rule,context);
				Extproperty.Rule = _rule;
				
				//对配置信息进行保存
				if(this.drdTable.SelectedValue != null && this.drdTable.SelectedValue != "")
				{
					Extproperty.ExtProperty.TableName = this.drdTable.SelectedValue;
				}
				else
				{
					// No selection is saved as an empty string, not null.
					Extproperty.ExtProperty.TableName = "";
				}

				Extproperty.AccessMode = int.Parse(this.drdAccessMode.SelectedValue);
				Extproperty.Name = this.TxtExtPropertyName.Text;

				TimeModule1.AcceptTime();
				// AcceptTime runs first so the save uses the time chosen in TimeModule1.
				Salary.Common.Time.TimeController.Save(Extproperty,context);

				context.Commit();
				context.Close();

				Page.Response.Redirect("../RuleManagerForm.aspx?RuleType="+((int)RuleData.ERuleType.ExtProperty).ToString());
			}
			catch (Exception exception)
			{
				// On failure the error is shown, the transaction rolled back and rule data
				// reloaded; any error in this recovery is ignored.
				Dialog.ShowError("",exception);
				try
				{
					context.Rollback();
					RuleDataAccess.ReLoad(context);

					// If the rule header is not found after rollback, the object gets a copy of
					// its rule built on RuleData(Guid.Empty).
					RuleData rule = RuleDataAccess.GetRuleDataByID(Extproperty.Rule.ID,context);
					if(rule == null)
					{
						rule = new RuleData(Guid.Empty);
						RuleData.Copy(Extproperty.Rule,rule);
						Extproperty.Rule = rule;
					}

					context.Close();
				}
				catch
				{
				}
			}
			// Rebinds the time selector to the object as it is after the save attempt.
			TimeModule1.DataBind();
		}
		#endregion

		#region BtnCondition_Click
		private void BtnCondition_Click(object sender, System.EventArgs e)
		{	
			this.ExpressionEditor1.Title = "编辑条件";
			this.ExpressionEditor1.Expression = Extproperty.Condition.Exp;
			this.ExpressionEditor1.Show();
		}
		#endregion

		#region BtnFilet_Click
		/// <summary>
		/// Marks the editor session as Filter so ExpressionEditor2_OK writes the result to the
		/// object's filter.
		/// </summary>
		private void BtnFilet_Click(object sender, System.EventArgs e)
		{
			this.ViewState["Edit"] = "Filter";
			this.ExpressionEditor2.Title = "编辑过滤条件";
			this.ExpressionEditor2.Expression = Extproperty.Filter.Exp;
			this.ExpressionEditor2.Show();
		}
		#endregion

		#region ExpressionEditor1Click
		/// <summary>
		/// ExpressionEditor1 is used only for the run condition, so its OK always replaces
		/// Condition and refreshes the button text.
		/// </summary>
		private void EditOK(object sender, System.EventArgs e)
		{
			this.Extproperty.Condition = new Salary.Common.Expression.Expression(this.ExpressionEditor1.Expression);
			this.BindText("Condition");
		}
		#endregion

		#region BindText
		/// <summary>
		/// Shows the translated expression on the button and its SQL in the tooltip. For an empty
		/// expression the text is only the prefix, for example "运行条件=", and is replaced by the
		/// placeholder "运行条件…".
		/// </summary>
		private void BindText(string _str)
		{
			switch(_str)
			{
				case "Condition":
					this.BtnCondition.Text = "运行条件="+this.ExpressionEditor1.Translater.Translate(Extproperty.Condition.Exp);
					this.BtnCondition.ToolTip = Extproperty.Condition.ToSql(new WebContext(this));
					if(this.BtnCondition.Text == "运行条件=")
						this.BtnCondition.Text = "运行条件…";
					break;
				case "Filter":
					this.BtnFilet.Text = "过滤条件="+this.ExpressionEditor2.Translater.Translate(Extproperty.Filter.Exp);
					this.BtnFilet.ToolTip = Extproperty.Filter.ToSql(new WebContext(this));
					if(this.BtnFilet.Text == "过滤条件=")
						this.BtnFilet.Text = "过滤条件…";
					break;
				default:
					break;
			}
		}
		#endregion

		#region OnClick
		/// <summary>
		/// Starts adding a value setting: no Change key is set, so FieldSelect_OK takes the add
		/// path and opens the expression editor next.
		/// </summary>
		private void BtnAddOneExt_Click(object sender, System.EventArgs e)
		{
			this.FieldSelect.DFM = this.DFM;
			this.FieldSelect.Title = "项目";
			this.FieldSelect.Show();
		}
		#endregion

		#region ModalDialog1_Click

		/// <summary>
		/// The selection returned by the modal dialog becomes an EtypeSelection for the rule, and
		/// the field manager and dialogs are rebuilt from it with the object's time scope.
		/// </summary>
		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			string selected = this.ModalDialog1.ReturnValue;

			Salary.Common.Etype.EtypeSelection es = 
				new Salary.Common.Etype.EtypeSelection(Extproperty.Rule,selected);

			this.ViewState["ExtProperty"] = Extproperty;
			WebContext context = new WebContext(this);
			this.DFM = new DataFieldManager(es,new TimeScope(Extproperty),context);
		}
		#endregion

		#region OnFieldClick
		/// <summary>
		/// Two paths: with Change = ChangePro the field at row UpdatePlace is replaced; otherwise a
		/// new SetItem holding the field is stored in ViewState["ExtPItem"] and ExpressionEditor2
		/// opens, empty, to collect its expression.
		/// </summary>
		private void FieldSelect_OK(object sender, System.EventArgs e)
		{
			string fsTag = this.FieldSelect.Selected;
			string fsCaption = this.FieldSelect.SelectedDesc;

			DataField _df = new DataField(fsTag,fsCaption);
			
			// If UpdatePlace is past the last row, the loop finds nothing and the Change and
			// UpdatePlace keys stay set.
			if(this.ViewState["Change"] != null && this.ViewState["Change"].ToString() == "ChangePro")
			{//修改项目
				if(this.ViewState["UpdatePlace"] != null)
				{
					for(int i = 0; i< Extproperty.ValueSettings.Count; i++)
					{
						if(int.Parse(this.ViewState["UpdatePlace"].ToString()) == i)
						{
							Extproperty.ValueSettings[i].Field = _df;
							this.ViewState.Remove("UpdatePlace");
							this.ViewState.Remove("Change");
							DataBindExtProperItems(Extproperty.ValueSettings);
							break;
						}
					}
				}
				this.ViewState["ExtPropertyRule"] = Extproperty;
				return ;
			}

			// The item is added to ValueSettings only when ExpressionEditor2_OK runs under Edit =
			// AddItem; cancelling drops it.
			Salary.Rule.Common.SetItem es = new Salary.Rule.Common.SetItem();
			es.Field = _df;

			this.ViewState["Edit"] = "AddItem";
			this.ViewState["ExtPItem"] = es;
			this.ExpressionEditor2.Expression = "";
			this.FieldSelect.Hide();
			this.ExpressionEditor2.Title = "表达式";

			this.ExpressionEditor2.Show();
		}



		#endregion

		#region 过程扩展

		//另存为
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// Detaches the object from its saved identity: a copied rule header on Guid.Empty and
			// an empty-Guid object ID, then RuleDataModule1 opens to edit the header before
			// saving.
			RuleData rule = new RuleData(Guid.Empty);
			RuleData.Copy(Extproperty.Rule,rule);
			Extproperty.Rule = rule;
			Extproperty.ID = Guid.Empty.ToString();

			this.ViewState["ExtPropertyRule"] = Extproperty;

			this.RuleDataModule1.Show();
		}
		
		//新建
		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			// Loading without a query string runs the new-rule branch of Page_Load.
			Page.Response.Redirect("ExtPropertyRuleForm.aspx",false);
		}

		//删除
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			// Deletes the object through TimeController in one transaction and returns to the rule
			// list; on failure it shows the error and rolls back, ignoring errors from the
			// rollback.
			WebContext context = new WebContext(this);
			context.BeginTrans();
			try
			{
				Salary.Common.Time.TimeController.Delete(Extproperty,context);
				context.Commit();
				context.Close();

				Page.Response.Redirect("../RuleManagerForm.aspx?RuleType="+((int)RuleData.ERuleType.ExtProperty).ToString());
			}
			catch (Exception exception)
			{
				Dialog.ShowError("",exception);
				try
				{
					context.Rollback();
					context.Close();
				}
				catch
				{
				}
			}
		}

		//编辑工资对象
		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			// The current selection is URL-encoded into the dialog URL; the dialog's result comes
			// back through ModalDialog1_SelectOK.
			this.ModalDialog1.Visible = true;
			this.ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value="+HttpUtility.UrlEncode(Extproperty.Rule.ES.ToString());
		}


		#endregion

		#region 部分过程扩展

		//删除项目表达式
		private void Delete_Project_Expression(string str)
		{
			// Removes row str when the index is below the row count, clears DelPE and redraws the
			// table.
			if(int.Parse(str) < (Extproperty.ValueSettings.Count))
			{
				Extproperty.ValueSettings.RemoveAt(int.Parse(str));
			}
			this.DelPE.Value = "";
			this.ViewState["ExtPropertyRule"] = Extproperty;
			DataBindExtProperItems(Extproperty.ValueSettings);
		}
		#endregion

		/// <summary>
		/// Replaces the object's extension table with the selected one, then reloads
		/// ExpressionEditor2 fields and "$" keywords the same way the DFM setter does.
		/// </summary>
		private void drdTable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Extproperty.ExtProperty = new Salary.DataConfig.Field.ExtTable(this.drdTable.SelectedValue,new WebContext(this.Page));
			this.ViewState["ExtPropertyRule"] = Extproperty;

			this.ExpressionEditor2.Fields = DFM.DFC;
			this.ExpressionEditor2.AttachFixFields();
			if(this.Extproperty != null && this.Extproperty.ExtProperty != null && this.Extproperty.ExtProperty.Fields != null)
			{
				for(int i =0; i< this.Extproperty.ExtProperty.Fields.Count; i++)
				{
					this.ExpressionEditor2.InsertKeyword(i,new NameValue("$"+this.Extproperty.ExtProperty.Fields[i].Desc,this.Extproperty.ExtProperty.Fields[i].Name));
				}
			}
		}
		#endregion 

		#region 编辑项目表达式
		/// <summary>
		/// ViewState["Edit"] wins: AddItem completes the pending SetItem and Filter replaces the
		/// filter. Only without it is Change = ChangeExpr checked, and then the expression of row
		/// UpdatePlace is replaced.
		/// </summary>
		private void ExpressionEditor2_OK(object sender, System.EventArgs e)
		{
			if(this.ViewState["Edit"] != null)
			{
				string temp = (string)this.ViewState["Edit"];
				switch(temp)
				{
					case "AddItem":
						if(this.ViewState["ExtPItem"] != null)
						{
							Salary.Rule.Common.SetItem es = (Salary.Rule.Common.SetItem)this.ViewState["ExtPItem"];
							es.Exp = new Salary.Common.Expression.Expression(this.ExpressionEditor2.Expression);
							Extproperty.ValueSettings.Add(es);
							DataBindExtProperItems(Extproperty.ValueSettings);
							this.ViewState.Remove("ExtPItem");
						}
						break;
					case "Filter":
						this.Extproperty.Filter = new Salary.Common.Expression.Expression(this.ExpressionEditor2.Expression);
						this.BindText("Filter");
						break;
					default:
						break;
				}
				this.ViewState.Remove("Edit");
			}
			else
			{
				// The Change and UpdatePlace keys are cleared only when a matching row is found.
				if(this.ViewState["Change"] != null && this.ViewState["Change"].ToString() == "ChangeExpr" && this.ViewState["UpdatePlace"] != null)
				{
					for(int i =0; i< Extproperty.ValueSettings.Count;i++)
					{
						if(int.Parse(this.ViewState["UpdatePlace"].ToString()) == i)
						{
							Extproperty.ValueSettings[i].Exp = new Salary.Common.Expression.Expression(this.ExpressionEditor2.Expression);
							this.ViewState.Remove("UpdatePlace");
							this.ViewState.Remove("Change");
							DataBindExtProperItems(Extproperty.ValueSettings);
							break;
						}
					}
				}
			}
			this.ViewState["ExtPropertyRule"] = Extproperty;
		}

		/// <summary>
		/// Clears the keys of whichever edit was pending, so a later OK cannot apply a cancelled
		/// edit.
		/// </summary>
		private void ExpressionEditor2_CANCLE(object sender, System.EventArgs e)
		{
			if(this.ViewState["Edit"] != null)
			{
				this.ViewState.Remove("Edit");
				if(this.ViewState["ExtPItem"] != null)
				{
					this.ViewState.Remove("ExtPItem");
				}
			}
			else
			{
				if(this.ViewState["Change"] != null)
				{
					this.ViewState.Remove("Change");
					if(this.ViewState["UpdatePlace"] != null)
					{
						this.ViewState.Remove("UpdatePlace");
					}
				}
			}
		}
		#endregion

		#region RuleDataModule1

		/// <summary>
		/// An empty rule name opens the dialog again with the current rule; otherwise the entered
		/// rule becomes the object's rule and the label shows its name.
		/// </summary>
		private void BtnAddOk_Click(object sender, System.EventArgs e)
		{
			if(this.RuleDataModule1.Rule.RuleName == null || this.RuleDataModule1.Rule.RuleName == "")
			{
				this.RuleDataModule1.Rule = Extproperty.Rule;
				this.RuleDataModule1.DataBind();
				this.RuleDataModule1.Show();
				return ;
			}
			this.LblRuleName.Text = this.RuleDataModule1.Rule.RuleName;
			Extproperty.Rule = this.RuleDataModule1.Rule;
			this.ViewState["ExtPropertyRule"] = Extproperty;
		}

		/// <summary>
		/// Cancelling with no rule name, as for a new rule never named, leaves the page for the
		/// rule list.
		/// </summary>
		private void BtnAddCancel_Click(object sender, System.EventArgs e)
		{
			if(this.RuleDataModule1.Rule.RuleName == null || this.RuleDataModule1.Rule.RuleName == "")
			{
				Response.Redirect("../RuleManagerForm.aspx");
				return ;
			}
			Extproperty.Rule = this.RuleDataModule1.Rule;
			this.ViewState["ExtPropertyRule"] = Extproperty;
		}



		/// <summary>
		/// Opens the rule header dialog on the current rule; BtnAddOk_Click and BtnAddCancel_Click
		/// handle the result.
		/// </summary>
		private void BtnRule_Click(object sender, EventArgs e)
		{
			this.RuleDataModule1.Rule = Extproperty.Rule;
			this.RuleDataModule1.DataBind();
			RuleDataModule1.Show();
		
		}
		#endregion

		#region "BtnDescription_Click 显示业务说明"
		/// <summary>
		/// Registers a startup script under the key "Load" that opens the rule description page for
		/// this rule id in a modal browser dialog.
		/// </summary>
		private void BtnDescription_Click(object sender, System.EventArgs e)
		{
			string ScriptStr = "../RuleDescripForm.aspx?notmastered=yes&ruleid="+this.Extproperty.RuleID;
			string Script = "<script>window.showModalDialog('"+ScriptStr+"','','status=no;scroll=no;help=no;');</script>";
			Page.RegisterStartupScript("Load",Script);
		}
		#endregion

		#region 导出
		/// <summary>
		/// Writes the rule into a new exchange file under the Temp folder, named with a fresh Guid,
		/// and adds a comment with working date, build date and user name. On success the file is
		/// handed to the download page; otherwise the errors are shown.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(Page);
			WebContext context = new WebContext(Page);
			string tmpFileName = Salary.SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\" + System.Guid.NewGuid().ToString() + ".exchange";
			Salary.Feedback.Exchange exchange = Salary.Feedback.Exchange.GetBlank(tmpFileName);
			exchange.AddEntity("工资计算方法",this.Extproperty.RuleID.ToString(),this.Extproperty.Rule.RuleName);
			Salary.Feedback.DTOComment comment = exchange.GetComment();
			comment.WorkingDate = Salary.Common.Time.TimeController.CurrentDate(context);
			comment.BuildDate = System.DateTime.Today;
			comment.Builder = context.Logon.RealName;
			exchange.SetComment(comment);
			exchange.Generate(context);
			string[] errors = exchange.ErrorMessage;
			// With no errors the FileInfo goes into Session["FileInfo"]; the download name is the
			// rule name followed by the working date in yyyy-MM-dd form and ".exchange", and
			// DeleteFile=yes is passed along.
			if(errors.Length==0)
			{
				System.IO.FileInfo file = new System.IO.FileInfo(tmpFileName);
				Session["FileInfo"] = file;
				string dateST = Fetch.Common.DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(context),"yyyy-MM-dd") + ".exchange";
				// endResponse is false, so no exception ends the request here; the return stops
				// the error message below from running.
				Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName="+this.Extproperty.Rule.RuleName + dateST+"&DeleteFile=yes",false); 
				return;
			}
			Dialog.ShowMessage("发生如下错误\r\n"+String.Join("\r\n",errors));

		}
		#endregion



	}
}
