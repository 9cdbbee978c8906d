/*
 * Edits and runs a saved data-comparison definition (a DataCompareDefine). Page_Load wires the
 * handlers. On the first request it loads the definition named by the dataCompareID query value,
 * or a blank one, into the controls. On postback it restores the definition from ViewState, and
 * every handler that changes it writes it back there. Etype, Dept and condition choices come back
 * through ModalDialog1 or ExpressionEditor1 and are kept in Info, while Bind refreshes the button
 * captions. Save, Save As and Delete each run in a context transaction and then redirect. Execute
 * puts the comparison results in Session for ExcelFormat.aspx, and OnPreRender redraws the
 * compared fields after all handlers have run.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;

using Salary.DataAccess ; 
using Salary.Common;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.DataConfig;
using Salary.Common.Expression;
using Salary.Common.Time ; 
using Salary.Common.Context;
using Salary.Purview ; 
using Salary.Query ; 
using Salary.Query.DataAccess ; 
using Fetch.Common;
using Salary.Web.Common.Field;
using Salary.Web.Common.Expression ; 

using Salary.DataModi ; 

namespace Salary.Web.Query
{
	/// <summary>
	/// DataComparerDefineForm 的摘要说明。
	/// </summary>
	public class DataComparerDefineForm : Salary.UIP.WebViewBase
	{
		/// <summary>
		/// Runtime info kept by the base view between requests; holds the Etypes, Dept IDs, scope
		/// and additional condition that Bind and the comparison read.
		/// </summary>
		Salary.DataAccess.RuntimeInfo Info;
		protected ExpressionEditor ExpressionEditor1;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected  Fetch.WebControls.ImageTextButton BtnExecute;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected  Fetch.WebControls.ImageTextButton BtnSave;
		protected  Fetch.WebControls.ImageTextButton BtnSaveAs;
		protected  Fetch.WebControls.ImageTextButton BtnNew;
		protected  Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected FieldSelect2 FieldSelect;
		protected Fetch.WebControls.TextButton BtnFieldSelect;
		Fetch.Common.WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.Panel PnlView;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SelectedField;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SelectedFieldDesc;
		/// <summary>
		/// The definition being edited, rebuilt from ViewState on each postback, so any change must
		/// be stored back into ViewState["DataCompareDefine"] to survive to the next request.
		/// </summary>
		DataCompareDefine DCD;
		protected Fetch.WebControls.ImageTextButton BtnDataCompareDefineList;
		protected System.Web.UI.WebControls.Label Label2;
		protected Fetch.WebControls.TextButton BtnDept2;
		protected Fetch.WebControls.TextButton BtnCondition2;
		protected Fetch.WebControls.TextButton BtnEtype2;
		protected System.Web.UI.WebControls.DropDownList DdlScope;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtDeleteName ; 
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtOtherName ; 
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList DdlTarget;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox TxtBeginTime;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox TxtEndTime;
		protected System.Web.UI.WebControls.DropDownList DDLCompareList;
		protected System.Web.UI.WebControls.CheckBox cbDiff;
		protected System.Web.UI.WebControls.CheckBox cbNew;
		protected System.Web.UI.WebControls.CheckBox cbDel;

		private DataFieldManager _DFM ; 
		/// <summary>
		/// Setting this also hands its field collection to ExpressionEditor1 and attaches the fixed
		/// fields, so the editor offers the same fields; only the first-request branch of Page_Load
		/// assigns it, and postbacks rebuild FieldSelect.DFM directly instead.
		/// </summary>
		private DataFieldManager DFM
		{
			get
			{
				return _DFM;
			}
			set
			{
				_DFM = value ; 
				ExpressionEditor1.Fields = value.DFC ; 
                ExpressionEditor1.AttachFixFields() ; 
			}
		}
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Handlers are attached on every request because event wiring is not kept across
			// postbacks.
			ExpressionEditor1.OK += new EventHandler (ExpressionEditor1_OK);
			ModalDialog1.SelectOK += new EventHandler (ModalDialog1_SelectOK);
			BtnDept2.Click += new EventHandler(BtnDept2_Click);	
			BtnCondition2.Click += new EventHandler(BtnCondition2_Click);	
			BtnEtype2.Click += new EventHandler(BtnEtype2_Click);	
			FieldSelect.OK += new EventHandler (FieldSelect_OK);
			BtnNew.Click += new EventHandler(BtnNew_Click) ; 
			BtnDataCompareDefineList.Click += new EventHandler(BtnDataCompareDefineList_Click) ; 
			BtnSaveAs.Click += new EventHandler(BtnSaveAs_Click) ; 
			BtnSave.Click += new EventHandler(BtnSave_Click) ; 
			BtnDelete.Click += new EventHandler(BtnDelete_Click) ; 
			BtnFieldSelect.Click += new EventHandler(BtnFieldSelect_Click) ; 
			BtnExecute.Click += new EventHandler(BtnExecute_Click) ; 
			cbDel.CheckedChanged += new EventHandler(cbDel_CheckedChanged) ; 
			cbNew.CheckedChanged += new EventHandler(cbNew_CheckedChanged) ; 
			cbDiff.CheckedChanged += new EventHandler(cbDiff_CheckedChanged) ; 
			FieldSelect.IncludeFixFields = true ; 
			//获得context
			Salary.Common.Context.WebContext Context = new WebContext(this);
			
			//获得info
			Info = base.GetRuntimeInfo();
			
			// Info is reused when the base view already holds one; otherwise it is built from the
			// query string and stored so later requests can read it back.
			if(Info==null)
			{
				Info = new RuntimeInfo(Request.QueryString,Context);
				base.SetRuntimeInfo(Info);
			}

			Dialog = new Fetch.Common.WebCommonDialog(this);
			if(!Page.IsPostBack)
			{
				Scope[] scopes = ScopeDataAccess.List(Context);	
				DdlScope.DataSource = scopes;
				DdlScope.DataBind();
				
				//编辑状态显示
				//查询id
				String DCID = Page.Request.QueryString["dataCompareID"] ; 
				// A well-formed dataCompareID loads that definition and builds the field manager
				// from its Etype selection; without one, a blank definition and the default field
				// manager are used.
				if(PowerTools.IsGuidString(DCID))
				{
					DCD = DataCompareDefineDataAccess.SearcherById(new Guid(DCID),Context);
					if(DCD==null)
					{
						// 此种状态不应该发生 
						DCD = new DataCompareDefine() ; 
					}
					this.ViewState["DataCompareDefine"] = DCD ; 
					
					DFM =  new DataFieldManager(DCD.ES,new TimeScope(Context) , Context); 
				}

				else
				{
					DCD = new DataCompareDefine();
					this.ViewState["DataCompareDefine"] = DCD;
					DFM =  new DataFieldManager(Context); 
				}
				cbDiff.Checked = DCD.CompareDiff ; 
				cbNew.Checked = DCD.CompareNew ; 
				cbDel.Checked = DCD.CompareDel ; 
				Info.EC = DCD.ES.AllEtypes ; 
				Info.AddtionalCondition = DCD.Exp ; 
				TxtName.Text = DCD.Name ; 
				TxtOtherName.Value = DCD.Name;
				// The compare target is held as the enum's integer value to match the DdlTarget
				// item values; Save, Save As and Execute parse the same integer back.
				DdlTarget.SelectedValue = ((int)DCD.comapreTarget).ToString() ; 
				DdlScope.SelectedValue = Info.Scope.ID.ToString() ; 

				FieldSelect.DFM = DFM ; 

				// Begin defaults to the current date and end to one month earlier; AddMonths
				// clamps the day, so the 31st following a 30-day month gives the 30th.
				TxtBeginTime.Text = TimeController.CurrentDate(Context).Date.ToShortDateString();
				//回退一个月
				TxtEndTime.Text = TimeController.CurrentDate(Context).Date.AddMonths(-1).ToShortDateString() ; 
				DDLCompareList.DataTextField = "Name" ; 
				DDLCompareList.DataValueField = "ID" ; 
				DDLCompareList.DataSource = DataCompareDefineDataAccess.DataCompareDefines(Context); 
				DDLCompareList.DataBind() ; 
				// A blank first item allows no selection; choosing it fails the GUID check in
				// DDLCompareList_SelectedIndexChanged, so nothing is reloaded.
				DDLCompareList.Items.Insert(0,"");
				// Guid.Empty is excluded so a new definition leaves the blank item selected.
				if(PowerTools.IsGuidString(DCID)&&(new Guid(DCID)!=Guid.Empty))
				{
					DDLCompareList.SelectedValue=DCID ; 
				}
				Bind("Etype") ;
				Bind("Dept") ;
				Bind("Condition");

				// Any Type query value, as sent by the list page's Select command, runs the
				// comparison straight away on the first request.
				if(Request["Type"]!=null)
				{
					BtnExecute_Click(null,null) ; 
				}
			}
			else
			{
				if(this.ViewState["DataCompareDefine"]!=null)
				{
					DCD = (DataCompareDefine)this.ViewState["DataCompareDefine"];

					// TxtDeleteName carries the position of a field to remove, posted from a
					// delete button drawn in DrawTable; it is applied here, before the field
					// manager is rebuilt and before the event handlers run.
					if(Request.Form["TxtDeleteName"]!=null&&Request.Form["TxtDeleteName"]!="")
					{
						BtnDeleteProject_Click(Request.Form["TxtDeleteName"]) ; 
					}
	
					// Rebuilt from the restored Etype selection on each postback so the field
					// picker and DrawTable see the fields for that selection.
					FieldSelect.DFM = new DataFieldManager(DCD.ES,new TimeScope(Context) , Context); 
	 
					// Scope follows the dropdown on every postback.
					Info.Scope.ID = int.Parse(DdlScope.SelectedValue) ; 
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
			DDLCompareList.SelectedIndexChanged += new EventHandler(DDLCompareList_SelectedIndexChanged) ; 
			BtnDept2.Click += new EventHandler(BtnDept2_Click);
			BtnFieldSelect.Click += new EventHandler (BtnFieldSelect_Click) ; 
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BtnDept2_Click(object sender, EventArgs e)
		{
			ModalDialog1.DialogFeatures = "status:no;scroll=auto;help=no;edge=sunken;";
			ModalDialog1.Visible = true;
			// Records which dialog was opened so ModalDialog1_SelectOK, raised on a later
			// postback, knows how to read the returned value.
			this.ViewState["Dialog"] = "Dept";
			ModalDialog1.Url ="/Common/Runtime/DeptTreeModule.aspx";
		}

		private void BtnEtype2_Click(object sender, EventArgs e)
		{
			ModalDialog1.Visible = true ; 
			this.ViewState["Dialog"] = "Etype" ; 
			// The current Etype selection is URL-encoded into the dialog address as its starting
			// value.
			ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + HttpUtility.UrlEncode(DCD.ES.ToString());
		}

		private void BtnCondition2_Click(object sender, EventArgs e)
		{
			// The editor starts from the current additional condition; ExpressionEditor1_OK stores
			// the edited result.
			ExpressionEditor1.Expression = Info.AddtionalCondition.Exp;
			ExpressionEditor1.Show();
		}

		/// <summary>
		/// Refreshes one toolbar caption from Info for "Etype", "Dept" or "Condition"; any other
		/// value changes nothing.
		/// </summary>
		private void Bind(string cmd)
		{
			switch(cmd)
			{
				case "Etype":
					StringBuilder buf = new StringBuilder ();
					// Names are joined with commas, so Etypes A and B give "人员类型：A,B"; with no
					// Etypes the prompt text is shown.
					for(int i = 0 ; i < Info.EC.Count; i++)
					{
						buf.Append(Info.EC[i].Name);
						if(i<Info.EC.Count-1)
						{
							buf.Append(",");
						}
					}
					if(buf.ToString()=="")
					{
						BtnEtype2.Text= "选择人员类型…";

					}
					else
					{
						BtnEtype2.Text= "人员类型：" + buf.ToString();
					}
					break;
				case "Dept":
					// A single DeptID takes precedence; otherwise the first of several IDs is
					// shown with their count, so three IDs give the first name followed by
					// "等3个单位". With neither set, the caption is left unchanged.
					if(Info.DeptID!=0)
					{
						WebContext Context = new WebContext(Page);
						DeptFixDS FDS = DeptFixDS.GenerateDeptFixDS (Context);
						BtnDept2.Text = FDS.GetNameByID(Info.DeptID) ; 
					}
					else 
					{
						if(Info.DeptIDs.Length > 0)
						{
							WebContext Context = new WebContext(Page);
							DeptFixDS FDS = DeptFixDS.GenerateDeptFixDS  (Context);
							BtnDept2.Text = FDS.GetNameByID(Info.DeptIDs[0]) + "等" + Info.DeptIDs.Length + "个单位" ; 
						}
                    
					}
					break;
				case "Condition":
					BtnCondition2.Text = ExpressionEditor1.Translater.Translate(Info.AddtionalCondition.Exp);
					// An empty translation falls back to the prompt caption.
					if(BtnCondition2.Text=="")
					{
						BtnCondition2.Text = "其他条件…";
					}
					break;
			}
		}

		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			String value = ModalDialog1.ReturnValue;
			// The dialog kind recorded by the button click decides how ReturnValue is applied; for
			// either kind, Info's Etypes and the field manager are then refreshed from DCD and the
			// matching caption is rebound.
			switch((string)this.ViewState["Dialog"])
			{
				case "Etype":
					// The EtypeSelection instance is not kept; DCD is stored back afterwards and
					// read again for Info.EC below.
					new EtypeSelection (DCD,value) ;
					this.ViewState["DataCompareDefine"] = DCD ; 
					break ; 
				case "Dept":
					// An integer return value is taken as one Dept ID; any other non-empty value
					// is expanded by DeptSelection into a list of IDs, and a null or empty value
					// changes nothing.
					if(PowerTools.IsInteger(value))
					{
						Info.DeptID = int.Parse (value);
					}
					else if(value != "" && value != null )
					{
						WebContext Context = new WebContext(this) ; 
						DeptSelection SeletedDept = new DeptSelection (value,Context) ;
						Info.DeptIDs = SeletedDept.AllDepts;
					}
					break ; 
			}
			Info.EC = DCD.ES.AllEtypes ; 
			WebContext Context1 = new WebContext(this);
			FieldSelect.DFM = new DataFieldManager(DCD.ES,new TimeScope(Context1) , Context1) ; 
			Bind((string)this.ViewState["Dialog"]); 
		}

		private void ExpressionEditor1_OK(object sender, EventArgs e)
		{
			// The condition is held in Info rather than in DCD; Save and Save As copy it into
			// DCD.Exp.
			Info.AddtionalCondition = new Expression(ExpressionEditor1.Expression);
			Bind("Condition");
		}

		private void BtnFieldSelect_Click(object sender, EventArgs e)
		{
			FieldSelect.Show();
		}

		private void FieldSelect_OK(object sender, EventArgs e)
		{
			string FieldName = FieldSelect.Selected ; 
			string FieldDesc = FieldSelect.SelectedDesc ; 
			DataField DF = new DataField(FieldName,FieldDesc) ; 
			// The new field is drawn on this same request because DrawTable runs in OnPreRender.
			DCD.Projects.Add(DF) ; 
			//保存复制
			this.ViewState["DataCompareDefine"] = DCD ; 
		}

		/// <summary>
		/// The checkbox flags are not read here; they reach DCD through the CheckedChanged
		/// handlers, which ASP.NET raises before the click event on the same postback.
		/// </summary>
		private void BtnSave_Click(object sender, EventArgs e)
		{
			WebContext Context = new WebContext(this);			
			DCD.Name = TxtName.Text.Trim();
			DCD.comapreTarget =(DataTableCategoryEnum) int.Parse(DdlTarget.SelectedValue) ; 
			DCD.Exp = Info.AddtionalCondition ; 
			Context.BeginTrans();
			try
			{
				// An empty ID means the definition has never been stored, so it is inserted;
				// otherwise the stored row is updated.
				if(DCD.ID!=Guid.Empty)
				{
					//UPDATE
					DataCompareDefineDataAccess.Update (DCD,Context) ; 
				}
				else
				{
					//new register
					DataCompareDefineDataAccess.Insert(DCD,Context) ; 

				}
				Context.Commit();
			}
			catch (Exception ex)
			{
				// Rolling back, showing the error and returning skips the redirect, while the
				// finally block still closes the context.
				Context.Rollback();
				Dialog.ShowError("保存出错",ex);
				return ; 
			}
			finally
			{
				Context.Close();
			}
			// Reloading by ID reruns the first-request path, so the form shows the definition as
			// stored.
			Page.Response.Redirect("DataComparerDefineForm.aspx?dataCompareID=" + DCD.ID.ToString());
		}

		private void BtnDelete_Click(object sender, EventArgs e)
		{
			WebContext Context = new WebContext(this);			
			
			Context.BeginTrans();
			try
			{
				// A definition that was never stored has nothing to delete, but the empty
				// transaction still commits and the page moves to a blank form.
				if(DCD.ID!=Guid.Empty)
				{
					DataCompareDefineDataAccess.Delete (DCD.ID,Context) ; 
				}
				Context.Commit();
			}
			catch( Exception Ex )
			{
				Context.Rollback();
				Dialog.ShowError("删除查询时出错",Ex) ; 
				return ; 
			}
			finally
			{
				Context.Close();
			}
			Page.Response.Redirect("DataComparerDefineForm.aspx");
		}

		private void BtnNew_Click(object sender, EventArgs e)
		{
			Page.Response.Redirect("DataComparerDefineForm.aspx");
		}

		private void BtnSaveAs_Click(object sender, EventArgs e)
		{
			// Save As does nothing unless the name differs from the one the definition was loaded
			// with, which TxtOtherName holds.
			if(TxtName.Text == TxtOtherName.Value) 
			{
				return ; 
			}
			DCD.Name = TxtName.Text;
			DCD.comapreTarget =(DataTableCategoryEnum) int.Parse(DdlTarget.SelectedValue) ; 
			// Clearing the ID makes Insert add a new definition instead of overwriting the loaded
			// one.
			DCD.ID = Guid.Empty ; 
			DCD.Exp = Info.AddtionalCondition ; 
			DCD.CompareDiff = cbDiff.Checked ; 
			DCD.CompareNew = cbNew.Checked ; 
			DCD.CompareDel = cbDel.Checked ; 

			WebContext Context = new WebContext(this);			
			try
			{
				Context.BeginTrans();
				DataCompareDefineDataAccess.Insert (DCD,Context) ; 
				Context.Commit();
			}
			catch (Exception Ex)
			{
				Context.Rollback();
				Dialog.ShowError("另存出错",Ex) ; 
				return ; 
			}
			finally
			{
				Context.Close();
			}
			Page.Response.Redirect("DataComparerDefineForm.aspx?dataCompareID=" + DCD.ID.ToString());
		}

		private void BtnDataCompareDefineList_Click(object sender, EventArgs e)
		{
			Page.Response.Redirect("DataComparerDefineListForm.aspx");
		}

		private void BtnDeleteProject_Click(string str)
		{
			// The string is a list position; empty or non-integer values are ignored. Clearing the
			// hidden field stops the same removal from being posted again.
			if(str !="" && PowerTools.IsInteger(str))
			{
				DCD.Projects.RemoveAt(int.Parse(str)) ; 
				this.ViewState["DataCompareDefine"] = DCD ; 
				TxtDeleteName.Value = null;
			}
		}

		private void BtnExecute_Click(object sender, EventArgs e)
		{
			//必须有一个日期差异体参数
			if(TxtBeginTime.Text == "" || TxtEndTime.Text == "")
			{
				return ; 
			}

			DataComparer DC ; 
			DateTime beginDate = new DateTime () ; 
			DateTime endDate = new DateTime () ; 
			DCD.comapreTarget =(DataTableCategoryEnum) int.Parse(DdlTarget.SelectedValue) ; 
			Context Context = new WebContext(this);
			DataField[] DF = new DataField[DCD.Projects.Count] ; 
			for(int i = 0 ; i < DCD.Projects.Count ; i++)
			{
				DF[i] = DCD.Projects[i] ; 
			}
			try
			{
				// Only an ArgumentException from date parsing is reported as a format error here.
				beginDate = DateFormat.Format(TxtBeginTime.Text) ; 
				endDate = DateFormat.Format(TxtEndTime.Text) ; 
			}
			catch(ArgumentException Ex)
			{
				Dialog.ShowError("输入日期的格式错误",Ex) ; 
				return ;
			}
			try
			{

				// The comparer receives the definition, the date range, the current date and Info
				// with its Etypes, Dept IDs and condition.
				DC = new DataComparer(DCD,beginDate,endDate,TimeController.CurrentDate(Context),Info);
				DC.Compare(Context);
				QueryResultCollection QRC = DC.CompareResults ; 
				// When all three result tables are empty, a no-difference message is shown;
				// otherwise the results go into Session under a fresh GUID key, and
				// ExcelFormat.aspx gets that key as resultid.
				if( QRC[2].DataMatrix.Rows.Count == 0 && QRC[0].DataMatrix.Rows.Count == 0 && QRC[1].DataMatrix.Rows.Count == 0 )
				{
					Dialog.ShowMessage("数据比较没有差异!!");
				}
				else
				{
					Guid key = System.Guid.NewGuid() ; 
					Session["QueryObject" + key.ToString()] = QRC ; 
					Response.Redirect("ExcelFormat.aspx?rowsperpage=30&notmastered=yes&resultid=" + key.ToString(),true);
				}
			}
			catch (Exception Ex)
			{
				Dialog.ShowError("数据比较的参数配置有错!!!" , Ex);
			}
		}

		private void DDLCompareList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the blank first item, whose value is not a GUID.
			if(PowerTools.IsGuidString(DDLCompareList.SelectedValue))
			{
				Response.Redirect("DataComparerDefineForm.aspx?dataCompareID=" + DDLCompareList.SelectedValue) ; 
			}
		}
	
		/// <summary>
		/// Rebuilds the per-field buttons from DCD.Projects on every request, because dynamically
		/// added controls are not recreated from ViewState. Each field gets a caption button, which
		/// shows its description from FieldSelect.DFM or its name when the manager lacks it. It
		/// also gets a delete button whose client script passes position i to Delete_Project, the
		/// value that returns through TxtDeleteName.
		/// </summary>
		private void DrawTable()
		{
			if(DCD.Projects!=null)
			{
				PnlView.Controls.Clear();
				DataFieldCollection DFC = DCD.Projects ; 
				for(int i=0;i<DFC.Count;i++)
				{
					DataField DF = FieldSelect.DFM.GetFieldByName(DFC[i].FieldName) ;
					Fetch.WebControls.TextButton OBTN = new Fetch.WebControls.TextButton();
					if(DF == null)
					{
						OBTN.Text = DFC[i].FieldName;
					}
					else
					{
						OBTN.Text = DF.FieldDesc;
					}
					OBTN.Width =Unit.Parse("120px") ;
					OBTN.BackColor = Color.Transparent;
					OBTN.ToolTip = DFC[i].FieldName;
					// Control IDs are taken from the field name.
					OBTN.ID = DFC[i].FieldName;
					OBTN.Style.Add("TEXT-ALIGN","center");
					OBTN.CssClass="button";

					Fetch.WebControls.TextButton DTB = new Fetch.WebControls.TextButton();
					DTB.Width = Unit.Parse("30px");
					DTB.Height = OBTN.Height;
					DTB.ID ="btn_" + DFC[i].FieldName ;
					DTB.BackColor = Color.Transparent;
					DTB.ToolTip = "删除";
					DTB.Text = "3";
					DTB.ClientScript = "if(!Delete_Project(" + i.ToString() + ")) return";
					DTB.Style.Add("FONT-SIZE","12pt");
					DTB.Style.Add("FONT-FAMILY","Wingdings 2");
					DTB.Style.Add("TEXT-ALIGN","center");
					DTB.CssClass="button";
					
					PnlView.Controls.Add(OBTN);
					PnlView.Controls.Add(DTB);
				}
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Drawing here, after every event handler, shows additions and removals made on the
			// same postback immediately.
			DrawTable();
			base.OnPreRender(e);
		}

		private void cbDel_CheckedChanged(object sender, EventArgs e)
		{
			// Each checkbox handler copies its state into DCD and stores it back, so Save sees the
			// current flags.
			DCD.CompareDel = cbDel.Checked ; 
			this.ViewState["DataCompareDefine"] = DCD ; 
		}

		private void cbNew_CheckedChanged(object sender, EventArgs e)
		{
			DCD.CompareNew = cbNew.Checked ; 
			this.ViewState["DataCompareDefine"] = DCD ; 
		}

		private void cbDiff_CheckedChanged(object sender, EventArgs e)
		{
			DCD.CompareDiff = cbDiff.Checked ; 
			this.ViewState["DataCompareDefine"] = DCD ; 
		}
	}
}
