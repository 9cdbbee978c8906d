/*
 * Code-behind for a page that edits a formula rule. A formula rule has a rule record, a target
 * field, a formula-wide condition and an ordered list of items, each pairing a condition with an
 * expression. On first load the formula comes from the formulaid query value, else from the first
 * formula of the ruleid rule, else it is built new and the rule-data dialog is shown. It is then
 * kept in ViewState under Formula and restored on each postback. One shared ExpressionEditor
 * serves item expressions, item conditions and the formula condition; the ViewState keys Edit,
 * Index and Inserting tell EditOK and EditCancel where to write the result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.Web.Common.Time;
using Salary.Web.Common.Expression;
using Salary.Web.Common.Field;

using Salary.SystemFramework;

using Salary.DataConfig;
using Salary.DataAccess;

using Salary.Rule;
using Salary.Rule.Formula;
using Salary.Rule.Common;

using Fetch.Common;
using Fetch.WebControls;
using Fetch.DatabaseAccess;

using Salary.Web.Common.Etype;

using Salary.Feedback;

namespace Salary.Web.Rule.Formula
{
	/// <summary>
	/// FormulaRuleForm 的摘要说明。
	/// </summary>
	public class FormulaRuleForm : System.Web.UI.Page
	{
		WebCommonDialog Dialog;
		/// <summary>
		/// Formula being edited; it is rebuilt on each request from the query string or from the
		/// ViewState key Formula.
		/// </summary>
		protected FormulaRule _Formula=null;
		protected TextButton TextButton1;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		protected Salary.Web.Rule.RuleDataModule RuleDataModule1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label LblRuleName;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageTextButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected Fetch.WebControls.ImageTextButton BtnRuleData;
		protected Fetch.WebControls.ImageTextButton BtnAddItem;
		protected System.Web.UI.WebControls.DataList RptItems;

		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected System.Web.UI.WebControls.TextBox TxtFormulaName;
		protected Fetch.WebControls.TextButton BtnField;
		protected Fetch.WebControls.TextButton BtnCondition;
		protected Fetch.WebControls.ImageTextButton BtnDescription;
		protected Fetch.WebControls.TextButton btnExport;

		private Salary.Common.Field.DataFieldManager _DFM=null;
		/// <summary>
		/// Field manager for the rule's ES and the formula's time scope, cached in _DFM for the
		/// request and stored in ViewState so postbacks can reuse it.
		/// </summary>
		private Salary.Common.Field.DataFieldManager DFM
		{
			get
			{
				// ViewState is consulted only when nothing was set during this request; the getter
				// returns null if neither holds a value.
				if(_DFM==null)
				{
					object o=this.ViewState["DataFieldManager"];
					if(o!=null)
						_DFM=(Salary.Common.Field.DataFieldManager)o;
				}
				return _DFM;
			}
			set
			{
				// Setting pushes the manager to the field picker and the expression editor, then
				// refreshes the target-field button.
				this.ViewState["DataFieldManager"]=value;
				this.FieldSelect.DFM=value;
				this.ExpressionEditor1.Fields=value.DFC;
				this.ExpressionEditor1.AttachFixFields();

				// _Formula must already be loaded, because its Field is read here. With no field
				// the button gets placeholder text; an unknown field shows its name; a known one
				// shows its description with the name as tooltip.
				if(this._Formula.Field==null)
				{
					this.BtnField.Text="未设置";
				}
				else
				{
					DataField d=value.GetFieldByName(this._Formula.Field.FieldName);
					if(d==null)
					{
						this.BtnField.Text=this._Formula.Field.FieldName;
						this.BtnField.ToolTip=this._Formula.Field.FieldName;
					}
					else
					{
						this.BtnField.Text=d.FieldDesc;
						this.BtnField.ToolTip=d.FieldName;
					}
				}
				this._DFM=value;
			}
		}
		public Salary.Common.Expression.Translater translater
		{
			get
			{
				return ExpressionEditor1.Translater;
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			this.Dialog=new WebCommonDialog(this);

			// These handlers are attached on every request, first load and postback alike.
			this.ExpressionEditor1.OK+=new EventHandler(this.EditOK);
			this.ExpressionEditor1.CANCEL+=new EventHandler(this.EditCancel);
			this.FieldSelect.OK+=new EventHandler(this.FieldSelectOK);

			this.BtnDescription.Click+=new EventHandler(this.BtnDescription_Click);//规则描述事件

			this.TimeModule1.SelectedIndexChanged+=new EventHandler(this.TimeModule1_SelectedIndexChanged);
			this.BtnSaveAs.Click+=new EventHandler(this.BtnSaveAs_Click);

			this.RuleDataModule1.OK+=new EventHandler(this.BtnAddOk_Click);
			this.RuleDataModule1.CANCEL+=new EventHandler(this.BtnAddCancel_Click);

			if(!this.Page.IsPostBack)
			{
				WebContext context=new WebContext(this,true);
		
				string FormulaID=this.Page.Request.QueryString["formulaid"];
				string ruleid=this.Page.Request.QueryString["ruleid"];

				// A non-empty formulaid takes priority, and the loaded formula gets its rule
				// attached explicitly.
				if(FormulaID!=null && FormulaID!="")
				{
					this._Formula=FormulaDataAccess.SearchByID(FormulaID,context);
					RuleData r=RuleDataAccess.GetRuleDataByID(this._Formula.RuleID,context);
					this._Formula.Rule=r;
				}

				if(this._Formula==null)
				{
					// Only a well-formed GUID ruleid is tried. When the rule has formulas, the
					// first one returned is edited; otherwise a new formula is created for the
					// rule and initialised by TimeController.
					if(PowerTools.IsGuidString(ruleid))
					{
						RuleData Rule=RuleDataAccess.GetRuleDataByID(new Guid(ruleid),context);
						if(Rule!=null)
						{
							FormulaRule[] list=FormulaDataAccess.SearchByRule(Rule,context);
							if(list!=null && list.Length>0)
								this._Formula=list[0];
							else
							{
								this._Formula=new FormulaRule(Rule);
								TimeController.InitObject(this._Formula,context);
							}
							this._Formula.Rule=Rule;
						}
					}
				}

				// When neither query value is usable, a blank formula-type rule with an empty ID
				// is created, and the rule-data dialog is opened so the user can name it.
				if(this._Formula==null)
				{
					RuleData rd=new RuleData(Guid.Empty);
					rd.RuleType=RuleType.Formula;
					this._Formula=new FormulaRule(rd);
					TimeController.InitObject(this._Formula,context);
					this.RuleDataModule1.Show();
					this._Formula.Rule=rd;
				}

				// Details are loaded before the formula is stored, so ViewState carries the item
				// list.
				FormulaDataAccess.LoadDetail(_Formula,context);

				this.ViewState["Formula"]=this._Formula;
			
				this.TimeModule1.TimeObject=this._Formula;
				this.TimeModule1.DataBind();

			
				// These common fields seed the editor, but the DFM assignment below sets the
				// editor's fields again from the manager's DFC.
				DataFieldCollection dfc=DataFieldManager.GetCommonFields(null,this._Formula.Rule.ES,new TimeScope(this._Formula),context);

				this.ExpressionEditor1.Fields=dfc;
				this.TxtFormulaName.Text=this._Formula.Name;

				this.LblRuleName.DataBind();
				this.RuleDataModule1.Rule=this._Formula.Rule;
				this.RuleDataModule1.DataBind();
				// Assigned only after _Formula is complete, because the DFM setter reads
				// _Formula.Field.
				this.DFM=new DataFieldManager(_Formula.Rule.ES,new TimeScope(this._Formula),context);

				this.RptItems.DataSource=this._Formula.Items;
				this.RptItems.DataBind();
				this.BtnCondition.DataBind();

				context.Close();
			}
			else
			{

				//读取状态
				this._Formula=(FormulaRule)this.ViewState["Formula"];
				
				// On postback the time module gets the restored formula, and its selected scope is
				// compared with the formula's own scope.
				this.TimeModule1.TimeObject=this._Formula;

					TimeScope tsa=this.TimeModule1.TimeScope;
					// If the user changed the time scope, the new time is accepted into the
					// formula and the field manager is rebuilt for it. Otherwise the stored
					// manager is reassigned so that its setter re-syncs the picker and the editor.
					if(!tsa.Equals(new TimeScope(this._Formula)))
					{
						this.TimeModule1.AcceptTime();
						WebContext context=new WebContext(this,true);
						this.DFM=new DataFieldManager(this._Formula.Rule.ES,new TimeScope(this._Formula),context);
						context.Close();

					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();

					}
					else
						this.DFM=(DataFieldManager)this.ViewState["DataFieldManager"];
			// The rule-data module receives the restored rule on every postback.
			this.RuleDataModule1.Rule=this._Formula.Rule;
			}

		}
		#region Web Form 设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs first, so the handlers, including the Load subscription to
			// Page_Load, exist before the page raises its events.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
			this.BtnNew.Click += new EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
			this.BtnEtype.Click += new EventHandler(this.BtnEtype_Click);
			this.BtnRuleData.Click += new EventHandler(this.BtnRuleData_Click);
			this.BtnAddItem.Click += new EventHandler(this.BtnAddItem_Click);


			this.BtnField.Click+=new EventHandler(this.BtnField_Click);
			this.BtnCondition.Click+=new EventHandler(this.BtnCondition_Click);//条件按钮的单击事件

			this.RptItems.ItemCommand+=new DataListCommandEventHandler(this.RptItems_ItemCommand);
			this.ModalDialog1.SelectOK += new EventHandler(this.ModalDialog1_SelectOK);
			this.btnExport.Click+=new EventHandler(this.btnExport_Click);
			
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Handles per-row commands of the item list. Every branch that changes items rebinds the
		/// list and writes the formula back to ViewState, so the change survives the next postback.
		/// </summary>
		private void RptItems_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				// EditDesc only switches the row into edit mode; EditDescOK copies the text box
				// value into the item and then leaves edit mode.
				case "EditDesc":
					this.RptItems.EditItemIndex=e.Item.ItemIndex;
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					break;
				case "EditDescOK":
					TextBox description=(TextBox)e.Item.FindControl("TxtItemDescription");
					this._Formula.Items[e.Item.ItemIndex].Description=description.Text;
					this.ViewState["Formula"]=this._Formula;
					this.RptItems.EditItemIndex=-1;
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					break;
				case "EditDescCancel":
					this.RptItems.EditItemIndex=-1;
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					break;
				case "SelectExp":
					// Records which part and which row the shared editor is working on, so EditOK
					// knows where to store the result.
					this.ViewState["Edit"]="Exp";
					this.ViewState["Index"]=e.Item.ItemIndex;
					this.ExpressionEditor1.Title="编辑表达式";
					this.ExpressionEditor1.Expression=this._Formula.Items[e.Item.ItemIndex].Exp.Exp;
					this.ExpressionEditor1.Show();
					break;
				case "SelectCondition":
					this.ViewState["Edit"]="Condition";
					this.ViewState["Index"]=e.Item.ItemIndex;
					this.ExpressionEditor1.Title="编辑条件";
					this.ExpressionEditor1.Expression=this._Formula.Items[e.Item.ItemIndex].Condition.Exp;
					this.ExpressionEditor1.Show();
					break;
				case "MovePre":
					// Swaps the row with its neighbour; the first row can't move up and the last
					// can't move down. For example, moving index 2 up swaps items 2 and 1.
					if(e.Item.ItemIndex==0)
						break;
					FormulaItem fip=this._Formula.Items[e.Item.ItemIndex];
					this._Formula.Items[e.Item.ItemIndex]=this._Formula.Items[e.Item.ItemIndex-1];
					this._Formula.Items[e.Item.ItemIndex-1]=fip;
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					this.ViewState["Formula"]=this._Formula;
					break;
				case "MoveNext":
					if(e.Item.ItemIndex==this._Formula.Items.Count-1)
						break;
					FormulaItem fin=this._Formula.Items[e.Item.ItemIndex];
					this._Formula.Items[e.Item.ItemIndex]=this._Formula.Items[e.Item.ItemIndex+1];
					this._Formula.Items[e.Item.ItemIndex+1]=fin;
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					this.ViewState["Formula"]=this._Formula;
					break;
				case "Insert":
					// Inserts a blank item before the clicked row and opens the condition editor
					// for it with Inserting set. EditOK then chains to the expression editor,
					// while EditCancel removes the new item.
					this.ViewState["Inserting"]=1;
					this._Formula.Items.Insert(e.Item.ItemIndex,new FormulaItem(this._Formula));
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					this.ViewState["Formula"]=this._Formula;

					this.ViewState["Edit"]="Condition";
					this.ViewState["Index"]=e.Item.ItemIndex;
					this.ExpressionEditor1.Title="编辑条件";
					this.ExpressionEditor1.Expression=this._Formula.Items[e.Item.ItemIndex].Condition.Exp;
					this.ExpressionEditor1.Show();

					this.ViewState["Formula"]=this._Formula;
					break;
				case "Delete":
					this._Formula.Items.RemoveAt(e.Item.ItemIndex);
					this.RptItems.DataSource=this._Formula.Items;
					this.RptItems.DataBind();
					this.ViewState["Formula"]=this._Formula;
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Creates the target field on the first choice, copies the picked name and description
		/// into it, then hides the picker.
		/// </summary>
		public void FieldSelectOK(object sender, System.EventArgs e)
		{
			this.BtnField.Text=this.FieldSelect.SelectedDesc;
			if(this._Formula.Field==null)
				this._Formula.Field=new DataField();
			this._Formula.Field.FieldName=this.FieldSelect.Selected;
			this._Formula.Field.FieldDesc=this.FieldSelect.SelectedDesc;

			this.FieldSelect.Hide();	
		}

		/// <summary>
		/// Dispatches on the Edit key. Exp stores an item expression and clears Inserting;
		/// Condition stores an item condition and, while inserting, reopens the editor on that
		/// item's expression; FormulaCondition stores the formula-wide condition.
		/// </summary>
		public void EditOK(object sender, System.EventArgs e)
		{
			// Index is read in every mode; FormulaCondition stores -1 there and ignores it.
			int index=(int)this.ViewState["Index"];
			string edit=(string)this.ViewState["Edit"];
			if(edit=="Exp")
			{				
				object inserting=this.ViewState["Inserting"];
				if(inserting!=null)
					this.ViewState.Remove("Inserting");
				this._Formula.Items[index].Exp.Exp=this.ExpressionEditor1.Expression;
				this.ViewState["Formula"]=this._Formula;
				this.RptItems.DataSource=this._Formula.Items;
				this.RptItems.DataBind();
			}
			if(edit=="Condition")
			{
				// For a new item the order is Condition then Exp, so Inserting stays set across
				// both dialogs.
				object inserting=this.ViewState["Inserting"];
				this._Formula.Items[index].Condition.Exp=this.ExpressionEditor1.Expression;
				this.ViewState["Formula"]=this._Formula;
				this.RptItems.DataSource=this._Formula.Items;
				this.RptItems.DataBind();
				if(inserting!=null)
				{
					this.ViewState["Edit"]="Exp";
					this.ExpressionEditor1.Title="编辑表达式";
					this.ExpressionEditor1.Expression=this._Formula.Items[index].Exp.Exp;
					this.ExpressionEditor1.Show();
				}
			}
			if(edit=="FormulaCondition")
			{
				this._Formula.Condition.Exp=this.ExpressionEditor1.Expression;
				this.ViewState["Formula"]=this._Formula;
				this.BtnCondition.DataBind();
			}
		}



		/// <summary>
		/// Only undoes a pending insert by removing the item at Index. Cancelling either dialog of
		/// the insert does this, because Inserting stays set until Exp is accepted.
		/// </summary>
		public void EditCancel(object sender, System.EventArgs e)
		{
			int index=(int)this.ViewState["Index"];
			object inserting=this.ViewState["Inserting"];
			if(inserting!=null)
			{
				this.ViewState.Remove("Inserting");
				this._Formula.Items.RemoveAt(index);
				this.RptItems.DataSource=this._Formula.Items;
				this.RptItems.DataBind();
				this.ViewState["Formula"]=this._Formula;
			}

		}

		private void BtnField_Click(object sender, System.EventArgs e)
		{
			// The picker is given the current manager before it is shown.
			this.FieldSelect.DFM=this.DFM;
			this.FieldSelect.Show();
		}

		/// <summary>
		/// Appends a blank item and starts the same Condition-then-Exp sequence as Insert, with
		/// Index at the new last position. For example, Index becomes 3 when the list had 3 items.
		/// </summary>
		private void BtnAddItem_Click(object sender, System.EventArgs e)
		{
			this.ViewState["Inserting"]=1;
			this._Formula.Items.Add(new FormulaItem(this._Formula));
			this.RptItems.DataSource=this._Formula.Items;
			this.RptItems.DataBind();
			this.ViewState["Formula"]=this._Formula;

			this.ViewState["Edit"]="Condition";
			this.ViewState["Index"]=this._Formula.Items.Count-1;
			this.ExpressionEditor1.Title="编辑条件";
			this.ExpressionEditor1.Expression=this._Formula.Items[this._Formula.Items.Count-1].Condition.Exp;
			this.ExpressionEditor1.Show();
			this.ViewState["Formula"]=this._Formula;

			
		}

		private void BtnRuleData_Click(object sender, System.EventArgs e)
		{
			this.RuleDataModule1.Show();
		}

		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			// Opens the modal selector with the current ES passed as a URL-encoded value; the
			// result arrives in ModalDialog1_SelectOK.
			this.ModalDialog1.Visible=true;
			this.ModalDialog1.Url="/Common/Etype/EtypeSelectCover.aspx?Value="+HttpUtility.UrlEncode(this._Formula.Rule.ES.ToString());
		}

		/// <summary>
		/// Deletes the formula through TimeController in a transaction and returns to the rule
		/// manager. On error the message is shown, and rollback and close are attempted with their
		/// own failures ignored.
		/// </summary>
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			WebContext context=new WebContext(this);

			context.BeginTrans();
			try
			{
				TimeController.Delete(this._Formula,context);
				context.Commit();
				context.Close();
				this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType="+RuleType.Formula.ToString());

			}
			catch(Exception ex)
			{

				this.Dialog.ShowError("",ex);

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

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			// Reloads the page with no query values, which takes the new-rule path of Page_Load.
			this.Page.Response.Redirect("FormulaRuleForm.aspx",false);
		}


		/// <summary>
		/// One transaction saves the rule record first, then the formula with the name from the
		/// text box and the time accepted from the time module.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			WebContext context=new WebContext(this);
			context.BeginTrans();
			try
			{
				RuleData r=_Formula.Rule;
				RuleDataAccess.UpdateRule(r,context);
				
				this._Formula.Rule=r;

				this._Formula.Name=this.TxtFormulaName.Text;

				this.TimeModule1.AcceptTime();

				TimeController.Save(this._Formula,context); 
				context.Commit();

				context.Close();
				this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType="+RuleType.Formula.ToString());
			}
			catch(Exception ex)
			{
				this.Dialog.ShowError("",ex);
				try
				{
					// After a failed save the cached rules are reloaded. If the rule is no longer
					// found, the formula gets a copy of it carrying an empty ID, like a rule that
					// was never stored.
					context.Rollback();
					RuleDataAccess.ReLoad(context);

					RuleData r=RuleDataAccess.GetRuleDataByID(_Formula.Rule.ID,context);
					if(r==null)
					{
						r=new RuleData(Guid.Empty);
						RuleData.Copy(_Formula.Rule,r);
						_Formula.Rule=r;
												
					}
					context.Close();
				}
				catch
				{
				}

			}
			// The time module is rebound whether the save succeeded or not.
			this.TimeModule1.DataBind();
		}

		/// <summary>
		/// Detaches the formula from its stored rule by copying the rule under an empty ID and
		/// clearing the formula ID. It then opens the rule-data dialog for a new name; nothing is
		/// written until Save.
		/// </summary>
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			RuleData r=new RuleData(Guid.Empty);
			RuleData.Copy(this._Formula.Rule,r);
			this._Formula.Rule=r;
			this._Formula.ID=Guid.Empty.ToString();

			this.RuleDataModule1.Show();
			this.ViewState["Formula"]=this._Formula;	
		}
		private void BtnAddOk_Click(object sender, System.EventArgs e)
		{
			// A blank rule name reopens the dialog with the formula's current rule; otherwise the
			// edited rule is taken over and its name shown.
			if(this.RuleDataModule1.Rule.RuleName==null || this.RuleDataModule1.Rule.RuleName=="" )
			{
				this.RuleDataModule1.Rule=this._Formula.Rule;
				this.RuleDataModule1.DataBind();
				this.RuleDataModule1.Show();
				return;
			}
			else
			{
				this.LblRuleName.Text=this.RuleDataModule1.Rule.RuleName;
				this._Formula.Rule=this.RuleDataModule1.Rule;
			}			
			this.ViewState["Formula"]=this._Formula;
		}

		private void BtnAddCancel_Click(object sender, System.EventArgs e)
		{
			// Cancelling without a rule name sends the user back to the rule manager, because the
			// formula has no named rule.
			if(this.RuleDataModule1.Rule.RuleName==null || this.RuleDataModule1.Rule.RuleName=="" )
			{	
				this.Response.Redirect("../RuleManagerForm.aspx");
				return;
			}
			else
			{
				this._Formula.Rule=this.RuleDataModule1.Rule;
			}
			this.ViewState["Formula"]=this._Formula;
		}

		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			// The returned selection string is passed with the rule to EtypeSelection. The field
			// manager is then rebuilt from the rule's ES and the item list is rebound.
			string strCondition = this.ModalDialog1.ReturnValue;
			EtypeSelection es=new EtypeSelection(_Formula.Rule,strCondition);
			this.ViewState["Formula"]=this._Formula;

			WebContext context=new WebContext(this,true);
			this.DFM=new DataFieldManager(_Formula.Rule.ES,new TimeScope(this._Formula),context);
			context.Close();

			this.RptItems.DataSource=this._Formula.Items;
			this.RptItems.DataBind();
			return;
		}

		private void TimeModule1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing another time entry reloads the page for that formula ID and ends the
			// current request.
			string formulaID=this.TimeModule1.SelectItem;
			this.Page.Response.Redirect("FormulaRuleForm.aspx?formulaid="+formulaID,true);
		}

		private void BtnCondition_Click(object sender, System.EventArgs e)
		{
			this.ViewState["Edit"]="FormulaCondition";
			// Index -1 marks the formula-wide condition, which EditOK handles under
			// FormulaCondition.
			this.ViewState["Index"]=-1;//-1表示没有
			this.ExpressionEditor1.Title="编辑条件";
			this.ExpressionEditor1.Expression=this._Formula.Condition.Exp;
			this.ExpressionEditor1.Show();
		}

		private void BtnDescription_Click(object sender, System.EventArgs e)
		{
			// Opens the rule description page in a modal browser window, through a startup script
			// registered under the key Load.
			string strUrl="../RuleDescripForm.aspx?notmastered=yes&ruleid="+this._Formula.RuleID;
			string strScript="<script>window.showModalDialog('"+strUrl+ "','','status=no;scroll=no;help=no;');</script>";
			this.Page.RegisterStartupScript("Load",strScript);

		}

		/// <summary>
		/// Writes an exchange file for this rule to a uniquely named temp path, stamped with the
		/// working date, today's date and the logged-on user's real name.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			this.Dialog=new WebCommonDialog(this.Page);
			WebContext context=new WebContext(this.Page);

			string outPath=ApplicationConfiguration.ApplicationFilePath+@"\Temp\"+Guid.NewGuid().ToString()+".exchange";
			Exchange exchange=Exchange.GetBlank(outPath);

			exchange.AddEntity("工资计算方法",_Formula.RuleID.ToString(),_Formula.Rule.RuleName);
			DTOComment dtoComment=exchange.GetComment();
			dtoComment.WorkingDate=TimeController.CurrentDate(context);
			dtoComment.BuildDate=System.DateTime.Today;
			dtoComment.Builder=context.Logon.RealName;
			exchange.SetComment(dtoComment);
			exchange.Generate(context);

			string[] messages=exchange.ErrorMessage;
			// With no generation errors, the file info is stored in Session and the browser goes
			// to the download page, which is asked to delete the file. The download name is the
			// rule name, then the working date as yyyy-MM-dd, then .exchange. Otherwise the errors
			// are shown one per line.
			if(messages.Length==0)
			{
				FileInfo fi=new FileInfo(outPath);
				
				Session["FileInfo"]=fi;

				string fileName=DateFormat.Format(TimeController.CurrentDate(context),"yyyy-MM-dd")+".exchange";

				this.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx?FileName="+_Formula.Rule.RuleName+fileName+"&DeleteFile=yes",false);
			}
			else
			{
				this.Dialog.ShowMessage("发生如下错误\r\n"+string.Join("\r\n",messages));
			}
		}
	}
}
