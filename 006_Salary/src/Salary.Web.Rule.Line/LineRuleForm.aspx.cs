/*
 * Edits one line rule across postbacks. A line rule is an ordered list of rule references with a
 * condition expression, a time version and a header rule record. On first load Page_Load finds the
 * line by lineid, then by the first line of the rule given in ruleid, or else builds a new one. It
 * then binds the repeater, time module, field list and rule header. On postbacks it restores the
 * LineRule from ViewState["Line"], and each handler that changes the line writes it back so the
 * next request sees the change. Save and delete each run in one WebContext transaction and then
 * return to the rule manager list filtered to the line type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Salary.Rule;
using Salary.Rule.Line;
using Salary.Common;
using Fetch.Common;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.Rule.Common;
using System.Data.SqlClient;

namespace Salary.Web.Rule.Line
{
	public class LineRuleForm : System.Web.UI.Page
	{
		/// <summary>
		/// Built anew in Page_Load on each request and used to show errors and messages.
		/// </summary>
		private WebCommonDialog Dialog;
		protected Fetch.WebControls.TextButton TextButton1;
		/// <summary>
		/// Rebuilt from ViewState in Page_Load on every postback. Control events fire after Load,
		/// so the handlers can use it directly.
		/// </summary>
		protected LineRule _Line = null;
		protected RuleDataModule RuleDataModule1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label LblRuleName;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageTextButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected Fetch.WebControls.ImageTextButton BtnDescription;
		protected Fetch.WebControls.ImageTextButton BtnRuleData;
		protected Fetch.WebControls.ImageTextButton BtnAddItem;
		protected System.Web.UI.WebControls.Repeater RptItems;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected System.Web.UI.WebControls.TextBox TxtLineName;
		protected Fetch.WebControls.TextButton BtnCondition;
		protected RuleListModule RuleListModule1;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Fetch.WebControls.TextButton btnExport;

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
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnEtype.Click += new System.EventHandler(this.BtnEtype_Click);
			this.BtnRuleData.Click += new System.EventHandler(this.BtnRuleData_Click);
			this.BtnAddItem.Click += new System.EventHandler(this.BtnAddItem_Click);
			this.RptItems.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.RptItems_ItemDataBound);
			this.RptItems.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.RptItems_ItemCommand);
			this.ModalDialog1.SelectOK += new System.EventHandler(this.ModalDialog1_SelectOK);
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Handles the row buttons of RptItems. e.Item.ItemIndex is also the index into _Line,
		/// because the repeater is only ever bound to _Line.Items.
		/// </summary>
		private void RptItems_ItemCommand(object source, RepeaterCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Select":
					// Select replaces an existing slot, so any leftover insertion flag is cleared;
					// otherwise RuleListModule1_OK would treat the choice as an insertion.
					this.ViewState.Remove("Inserting");
					this.ViewState["Index"] = e.Item.ItemIndex;
					RuleListModule1.SelectedRule = (RuleData)_Line[e.Item.ItemIndex];
					RuleListModule1.Show();
					break;
				case "MovePre":
					// The first row cannot move up; returning skips the rebind and the ViewState
					// write because nothing changed.
					if(e.Item.ItemIndex == 0)
						return;
					RuleData rule1 ;
					rule1 = _Line[e.Item.ItemIndex];
					// Swaps two rows; for example, for index 2 the rule at 2 is kept in rule1, the
					// rule at 1 moves to 2, and rule1 goes to 1.
					_Line[e.Item.ItemIndex] = _Line[e.Item.ItemIndex - 1];
					_Line[e.Item.ItemIndex - 1] = rule1;
					RptItems.DataSource = _Line.Items;
					RptItems.DataBind();
					this.ViewState["Line"] = _Line;
					break;
				case "MoveNext":
					// The last row cannot move down, which also keeps index + 1 inside the list.
					if(e.Item.ItemIndex == _Line.Items.Count -1 )
						return ;
					RuleData rule ;
					rule = _Line[e.Item.ItemIndex];
					_Line[e.Item.ItemIndex] = _Line[e.Item.ItemIndex + 1];
					_Line[e.Item.ItemIndex + 1] = rule;
					RptItems.DataSource = _Line.Items;
					RptItems.DataBind();
					this.ViewState["Line"] = _Line;
					break;
				case "Insert":
					//添加引用
					this.ViewState["Inserting"] = 1;
					// Puts a Guid.Empty placeholder at the clicked row and pushes that row and the
					// ones below it down by one. RuleListModule1_OK fills the placeholder and
					// RuleListModule1_CANCEL removes it, both by ViewState["Index"].
					_Line.Items.Insert(e.Item.ItemIndex , new RuleData(System.Guid.Empty));
					RptItems.DataSource = _Line.Items;
					RptItems.DataBind();
					this.ViewState["Line"] = _Line;
					this.ViewState["Index"] = e.Item.ItemIndex ;
					RuleListModule1.Show();
					break ;
				case "Delete":
					// Removes the row at once, with no confirmation, and rebinds so the row
					// indexes match the list again.
					_Line.Items.RemoveAt(e.Item.ItemIndex);
					RptItems.DataSource = _Line.Items;
					RptItems.DataBind();
					this.ViewState["Line"] = _Line;
					break ;
			}
		}
		/// <summary>
		/// Sends the browser to the editor page for the rule's type. Passing false lets the request
		/// finish, a null rule is ignored, and types not listed here do nothing.
		/// </summary>
		private void RedirectConcreteRule(RuleData rule)
		{
			if(rule == null) return ;
			switch(rule.RuleType)
			{
				case (int)RuleTypeConstant.SysRange :
					Response.Redirect("../RuleManagerForm.aspx?ruleid=" + rule.ID,false);
					break ;
				case (int)RuleTypeConstant.SysECode :
					Response.Redirect("../Code/CodeRuleForm.aspx?ruleid=" + rule.ID,false);
					break ;
				case (int)RuleTypeConstant.SysComplex :
					Response.Redirect("../Complex/ComplexRuleForm.aspx?ruleid=" + rule.ID,false);
					break ;
				case (int)RuleTypeConstant.SysParam :
					Response.Redirect("../Param/ParamRuleForm.aspx?ruleid=" + rule.ID,false);
					break ;
				case (int)RuleTypeConstant.SysFormula :
					Response.Redirect("../Formula/FormulaRuleForm.aspx?ruleid=" + rule.ID,false);
					break ;
				case (int)RuleTypeConstant.SysLine :
					Response.Redirect("../Line/LineRuleForm.aspx?ruleid=" + rule.ID,false);
					break ;
			}
		}
		private void BtnAddItem_Click(object sender, System.EventArgs e)
		{
			this.ViewState["Inserting"] = 1;
			// Appends a placeholder, and Index points at it; for example, with 3 items the
			// placeholder is at index 3.
			_Line.Items.Add(new RuleData(System.Guid.Empty));
			RptItems.DataSource = this._Line.Items;
			RptItems.DataBind();
			this.ViewState["Index"] = _Line.Items.Count - 1;
			this.ViewState["Line"] = _Line;
			RuleListModule1.Show();					      
		}

		private void BtnRuleData_Click(object sender, System.EventArgs e)
		{
			RuleDataModule1.Show();
		}

		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			ModalDialog1.Visible = true;
			// Passes the current ES value, URL-encoded, to the selection page; the returned choice
			// arrives in ModalDialog1_SelectOK.
			ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + System.Web.HttpUtility.UrlEncode(_Line.Rule.ES.ToString());
		}

		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context = new WebContext(this.Page);
			// The delete runs inside a transaction that is committed before the redirect; on
			// failure the error is shown and the rollback is tried.
			context.BeginTrans();
			try
			{
				TimeController.Delete(this._Line,context);
				context.Commit();
				context.Close();
				this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType=" + ((int)RuleTypeConstant.SysLine).ToString());
			}
			catch(Exception ex)
			{
				Dialog.ShowError("", ex);
				try
				{
					context.Rollback();
					context.Close();
				}
				catch
				{}
			}
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			this.Page.Response.Redirect("LineRuleForm.aspx", false);
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context = new WebContext(this.Page);			
			context.BeginTrans();
			try
			{
				RuleData rule = this._Line.Rule;
				// The rule header is written first, then the line name and the accepted times, and
				// the line is saved last; all of this is in one transaction.
				RuleDataAccess.UpdateRule(rule, context);
				this._Line.Rule = rule;
				this._Line.Name = this.TxtLineName.Text ;
				// TimeModule1 was given _Line as its TimeObject in Page_Load, so the times
				// accepted here belong to the object saved on the next line.
				TimeModule1.AcceptTime();
				TimeController.Save(this._Line,context);
				context.Commit();
				context.Close();
				this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType=" + ((int)RuleTypeConstant.SysLine).ToString());
			}
			catch(Exception ex)
			{
				Dialog.ShowError("", ex);
				try
				{
					context.Rollback();
					// After the rollback the rule cache is reloaded and the rule is looked up
					// again. If storage no longer has it, _Line.Rule becomes a copy built on
					// Guid.Empty, the same way a new rule starts in Page_Load.
					RuleDataAccess.ReLoad(context);
					RuleData rule = RuleDataAccess.GetRuleDataByID(this._Line.Rule.ID, context);
					if(rule == null)
					{
						rule = new RuleData(System.Guid.Empty);
						RuleData.Copy(_Line.Rule, rule);
						_Line.Rule = rule;
					}
					context.Close();
				}
				catch
				{}
			}
			// Runs whether the save succeeded or not, so the time module always shows the current
			// state.
			this.TimeModule1.DataBind();
		}

		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// Copies the header into a fresh Guid.Empty rule and clears the line ID. The copy only
			// reaches storage when BtnSave is clicked; RuleDataModule1 lets the user rename it
			// first.
			RuleData rule = new RuleData(System.Guid.Empty);
			RuleData.Copy(this._Line.Rule, rule);
			_Line.Rule = rule;
			_Line.ID = System.Guid.Empty.ToString();
			RuleDataModule1.Rule = this._Line.Rule;
			RuleDataModule1.Show();
			this.ViewState["Line"] = _Line;
		}

		private void BtnAddOk_Click(object sender, EventArgs e)
		{
			// A rule name is required: with an empty name the dialog is bound to the current rule
			// and shown again instead of closing.
			if(RuleDataModule1.Rule.RuleName == null || RuleDataModule1.Rule.RuleName == "")
			{
				RuleDataModule1.Rule = _Line.Rule;
				RuleDataModule1.DataBind();
				RuleDataModule1.Show();
				return ;
			}
			LblRuleName.Text = RuleDataModule1.Rule.RuleName;
			_Line.Rule = RuleDataModule1.Rule;
			this.ViewState["Line"] = _Line;
		}
		
		private void BtnAddCancel_Click(object sender, EventArgs e)
		{
			// An empty name on cancel, as with a rule created new in Page_Load, leaves the page
			// for the rule manager list.
			if(RuleDataModule1.Rule.RuleName == null || RuleDataModule1.Rule.RuleName == "")
			{
				this.Page.Response.Redirect("../RuleManagerForm.aspx");
				return ;
			}
			_Line.Rule = RuleDataModule1.Rule;	
			this.ViewState["Line"] = _Line;
		}

		//表达式编辑器翻译支持
		public Salary.Common.Expression.Translater translater
		{
			get
			{
				return this.ExpressionEditor1.Translater;
			}
		}

		/// <summary>
		/// The field list for the rule's ES and the line's time scope. It is kept in ViewState so
		/// the expression editor can use it on later requests.
		/// </summary>
		DataFieldManager DFM ;
		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			string select = this.ModalDialog1.ReturnValue ;

			// The new object is not kept; the call works on _Line.Rule with the value returned
			// from the dialog.
			new Salary.Common.Etype.EtypeSelection(_Line.Rule, select);

			this.ViewState["Line"] = this._Line ;
			WebContext context = new WebContext(this.Page, true);
			// The field list depends on ES, so it is rebuilt after the selection and handed to the
			// expression editor.
			DFM = new DataFieldManager(_Line.Rule.ES, new TimeScope(this._Line), context);
			context.Close();
			this.ViewState["DataFieldManager"] = DFM ;
			this.ExpressionEditor1.Fields = DFM.DFC ;
			ExpressionEditor1.AttachFixFields();
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this.Page) ;
			// These events are not wired in InitializeComponent, so they are attached here on
			// every request, before the postback events fire.
			this.TimeModule1.SelectedIndexChanged += new EventHandler(TimeModule1_SelectedIndexChanged);
			this.ExpressionEditor1.OK += new EventHandler(ExpressionEditor1_OK);
			this.BtnCondition.Click += new EventHandler(BtnCondition_Click);
			this.BtnDescription.Click += new EventHandler(BtnDescription_Click);
			this.RuleListModule1.OK += new EventHandler(RuleListModule1_OK);
			this.RuleListModule1.CANCEL += new EventHandler(RuleListModule1_CANCEL);
			this.BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click);
			RuleDataModule1.OK += new EventHandler(BtnAddOk_Click);
			RuleDataModule1.CANCEL += new EventHandler(BtnAddCancel_Click);
			if(!this.Page.IsPostBack)
			{
				string lineid = this.Page.Request.QueryString["lineid"] ;
				string ruleid = this.Page.Request.QueryString["ruleid"] ;
				WebContext context = new WebContext(this.Page, true);
				// Lookup order: lineid first, then the ruleid path below, and otherwise a new line
				// and rule.
				if(lineid != null && lineid != "")
				{
					this._Line = LineRuleDataAccess.SearchByID(lineid, context);
					RuleData r = RuleDataAccess.GetRuleDataByID(_Line.RuleID, context);
					_Line.Rule = r;
				}
				if(_Line == null )
				{
					if(PowerTools.IsGuidString(ruleid) == true)
					{
						RuleData r = RuleDataAccess.GetRuleDataByID(new Guid(ruleid), context);
						if(r != null)
						{
							// Takes the first line stored for the rule; if there is none, an empty
							// LineRule is set up by TimeController.
							this._Line = LineRuleDataAccess.SearchFirstByRule(r, context);
							if(_Line == null)
							{	//增加一个没有IDRULE的逻辑
								this._Line = new LineRule();
								TimeController.InitObject(this._Line, context);
							}
							_Line.Rule = r;
						}
					}
				}
				if(this._Line == null )
				{
					// Neither a line nor a rule was found, so a new rule of type SysLine is
					// created and RuleDataModule1 is opened to name it.
					RuleData rule = new RuleData(System.Guid.Empty);
					rule.RuleType = (int)RuleTypeConstant.SysLine;
					this._Line = new LineRule();
					_Line.Rule = rule;
					TimeController.InitObject(this._Line, context);
					RuleDataModule1.Show();
				}
				else
				{
					// Only lines that already exist have their item list and details loaded.
					LineRuleDataAccess.LoadDetail(this._Line, context);
				}
				this.TimeModule1.TimeObject = this._Line;
				this.TimeModule1.DataBind();
				DFM = new DataFieldManager(_Line.Rule.ES, new TimeScope(_Line), context);
				context.Close();
				this.ViewState["DataFieldManager"] = DFM ;
				this.ExpressionEditor1.Fields = DFM.DFC;
				ExpressionEditor1.AttachFixFields();
				this.RptItems.DataSource = this._Line.Items;
				this.RptItems.DataBind();
				this.TxtLineName.Text = this._Line.Name ;
				this.LblRuleName.DataBind();
				this.RuleDataModule1.Rule = _Line.Rule;
				this.RuleDataModule1.DataBind();
				// Stored so that every later postback can restore the line.
				this.ViewState["Line"] = this._Line ;
				BtnCondition.DataBind();
			}
			else
			{
				// Assumes the first load stored the line; the rule dialog is given its header
				// again because it is not restored here.
				_Line = (LineRule)this.ViewState["Line"] ;
				this.TimeModule1.TimeObject = this._Line;
				this.RuleDataModule1.Rule = _Line.Rule;
			}
		}

		private void TimeModule1_SelectedIndexChanged(object sender,System.EventArgs e)
		{
			string Select = TimeModule1.SelectItem  ;
			// Switching to another time version reloads the page for that lineid, and passing true
			// ends this request.
			this.Page.Response.Redirect("LineRuleForm.aspx?lineid=" + Select,true)  ;
		}

		private void RuleListModule1_OK(object sender, System.EventArgs e)
		{
			// Fills the pending slot. When adding at the end, a new placeholder is appended and
			// picking goes on; for example, with [A, B, slot] at index 2 a slot appears at 3 and
			// Index becomes 3. A mid-list insert or a plain Select closes the list.
			int index = (int)this.ViewState["Index"];
			//区分是不是正在插入中
			this._Line[index] = RuleListModule1.SelectedRule ;
			if(ViewState["Inserting"] != null)
			{
				if(index == this._Line.Items.Count - 1)
				{

					this._Line.Items.Add(new RuleData(System.Guid.Empty));
					this.ViewState["Index"] = this._Line.Items.Count - 1;
				}
				else
				{
					this.ViewState.Remove("Inserting");
					RuleListModule1.Hide();
				}
			}
			else
				RuleListModule1.Hide();
			this.ViewState["Line"] = this._Line;
			RptItems.DataSource = this._Line.Items;
			RptItems.DataBind();
		}
		private void RuleListModule1_CANCEL(object sender, System.EventArgs e)
		{
			// Only an insertion leaves a placeholder, so only then is the slot at Index removed;
			// cancelling a Select leaves the list unchanged.
			if(ViewState["Inserting"] != null)
			{
				int index = (int)this.ViewState["Index"];
				this._Line.Items.RemoveAt(index);
				this.ViewState.Remove("Inserting");
				RptItems.DataSource = this._Line.Items;
				RptItems.DataBind();
				this.ViewState["Line"] = this._Line;
			}
			RuleListModule1.Hide();
		}
		private void BtnCondition_Click(object sender, EventArgs e)
		{
			// Loads the line's current condition into the editor; ExpressionEditor1_OK writes the
			// result back.
			ExpressionEditor1.Expression = this._Line.Condition.Exp ;
			ExpressionEditor1.Show();
		}

		private void ExpressionEditor1_OK(object sender, EventArgs e)
		{
			// Stores the edited expression on the line's condition and rebinds BtnCondition to
			// show it.
			this._Line.Condition.Exp = this.ExpressionEditor1.Expression ;	
			this.ViewState["Code"] = _Line;
			BtnCondition.DataBind();
		}
		
		private void RptItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Only data rows contain HyperLink1; header, footer and separator rows are skipped.
			if(e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
				((HyperLink)e.Item.FindControl("HyperLink1")).NavigateUrl = BindUrl(_Line[e.Item.ItemIndex]);
		}

		/// <summary>
		/// Builds the link to a rule's editor from its type. A null rule or an unlisted type gives
		/// an empty string, and SysRange and SysECode both link to RuleManagerForm.
		/// </summary>
		private string BindUrl(RuleData rule)
		{
			if(rule != null)
			{
				string url = "";
				switch(rule.RuleType)
				{
					case (int)RuleTypeConstant.SysRange:
						url = "../RuleManagerForm.aspx?ruleid=" + rule.ID ;
						break ;
					case (int)RuleTypeConstant.SysECode:
						url = "../RuleManagerForm.aspx?ruleid=" + rule.ID ;
						break ;
					case (int)RuleTypeConstant.SysParam:
						url = "../Param/ParamRuleForm.aspx?ruleid=" + rule.ID ;
						break ;
					case (int)RuleTypeConstant.SysFormula:
						url = "../Formula/FormulaRuleForm.aspx?ruleid=" + rule.ID ;
						break ;
					case (int)RuleTypeConstant.SysLine:
						url = "../Line/LineRuleForm.aspx?ruleid=" + rule.ID ;
						break ;
					case (int)RuleTypeConstant.SysExt:
						url = "../ExtProperty/ExtPropertyRuleForm.aspx?ruleid=" + rule.ID ;
						break ;
					case (int)RuleTypeConstant.SysComplex:
						url = "../Complex/ComplexRuleForm.aspx?ruleid=" + rule.ID ;
						break ;
				}
				return url;	
			}
			return "";
		}

		private void BtnDescription_Click(object sender, System.EventArgs e)
		{
			string url = "../RuleDescripForm.aspx?notmastered=yes&ruleid=" + _Line.RuleID ; ;
			// Opens the description page in a modal window with a startup script registered under
			// the key "Load".
			string Word ="<script>window.showModalDialog('" + url + "','','status=no;scroll=no;help=no;');</script>";
			this.Page.RegisterStartupScript("Load",Word);
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this.Page);
			WebContext context = new WebContext(this.Page) ;
			// The file name in Temp uses a new Guid, so exports running at the same time do not
			// clash.
			string strFileName = SystemFramework.ApplicationConfiguration.ApplicationFilePath + "\\Temp\\"+Guid.NewGuid().ToString() + ".exchange" ;
			System.IO.FileInfo  fileinfo = null ;
			Salary.Feedback.Exchange exchange = Salary.Feedback.Exchange.GetBlank(strFileName);
			//选中 "工资计算方法"
			exchange.AddEntity("工资计算方法", this._Line.RuleID.ToString(),_Line.Rule.RuleName);
			Salary.Feedback.DTOComment comment = exchange.GetComment() ;
			comment.WorkingDate = TimeController.CurrentDate(context);
			comment.BuildDate = DateTime.Today ;
			comment.Builder = context.Logon.RealName;
			exchange.SetComment(comment);
			exchange.Generate(context);
			// An empty ErrorMessage array means the file was generated.
			if(exchange.ErrorMessage.Length == 0)
			{
				fileinfo = new System.IO.FileInfo(strFileName);
				//自动销毁
				this.Session["FileInfo"]  = fileinfo ;
				// The download name is the rule name followed by the working date as yyyy-MM-dd
				// and the .exchange extension.
				string Date = DateFormat.Format(TimeController.CurrentDate(context),"yyyy-MM-dd") + ".exchange" ;
				context.Close();
				Response.Redirect(Request.ApplicationPath.TrimEnd('/') + "/Common/FileDownload.aspx?FileName=" + _Line.Rule.RuleName + Date + "&DeleteFile=yes",false);
			}
			else
			{
				context.Close();
				string[] message = exchange.ErrorMessage;
				// Each generation error is shown on its own line below the heading.
				Dialog.ShowMessage("发生如下错误\r\n" + String.Join("\r\n",message));
			}
		}
		
	}
}
