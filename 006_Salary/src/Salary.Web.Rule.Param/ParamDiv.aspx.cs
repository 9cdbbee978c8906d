/*
 * Edits one parameter table heading (a ParamDiv) and its ordered list of scale rows, and saves,
 * copies or deletes it inside a database transaction. The first request loads the heading named by
 * the div_id query value, or starts a new one, and then stores it in ViewState through the Div
 * property. Each later postback rebuilds the object from ViewState, copies the name and type
 * fields into it, and stores it again before any button or grid handler runs. Grid commands use
 * ViewState keys "ScaleEditMode" and "ScaleIndex" to track the one row being added, inserted or
 * updated.
 */
namespace Salary.Web.Rule.Param
{
	using System;
	using System.Data;
	using System.Globalization;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		ParamDiv 的摘要说明。
	/// </summary>
	public class ParamDiv : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LblDiv;
		protected System.Web.UI.WebControls.TextBox TbDivName;
		protected System.Web.UI.WebControls.DropDownList DdDivType;
		protected System.Web.UI.WebControls.TextBox Tb;
		protected Salary.Web.Rule.Param.ParamDivModule ParamDivModule1;
		protected Salary.Web.Rule.Param.ParamDivListModule ParamDivListModule1;
		protected System.Web.UI.WebControls.Panel GridDiv;
		protected System.Web.UI.HtmlControls.HtmlInputHidden GridScroll;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageButton BtnSaveAs;
		protected Fetch.WebControls.ImageTextButton BtnNew;
		protected Fetch.WebControls.ImageTextButton BtnDelete;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ImageTextButton BtnDivList;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Fetch.WebControls.TextButton BtnExpression;
	
		protected DataGrid DgScale;
		protected DropDownList DdInpourParamType;
		
		/// <summary>
		/// Created again in each Page_Load, so every handler can use it to show messages and
		/// errors.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;
		/// <summary>
		/// Keeps the heading in ViewState, with each scale spread over five keys per row
		/// ("PDSDT_i", "PDSDP_i", "PDSV_i", "PDSEV1_i", "PDSEV2_i") and the row count under
		/// "PDS_Count". Reading it rebuilds the scale list from those keys. Every change to the
		/// scales must therefore be followed by the setter, or it is lost.
		/// </summary>
		private Salary.Rule.Parameter.ParamDiv Div
		{
			get
			{
				Salary.Rule.Parameter.ParamDiv div = (Salary.Rule.Parameter.ParamDiv)this.ViewState["ParamDiv"];
				// The scale list on the stored object is always replaced. Only the per-row keys
				// count, up to "PDS_Count", so keys left over from a longer earlier list are
				// ignored.
				div.scales = new Salary.Rule.Parameter.ParamDivScaleList();
				int count = (int)this.ViewState["PDS_Count"];
				for(int i = 0;i<count;i++)
				{
					Salary.Rule.Parameter.ParamDivScale scale = new Salary.Rule.Parameter.ParamDivScale((Salary.Common.Field.SupportedType)this.ViewState["PDSDT_"+i.ToString()]);
					scale.Disp = (string)this.ViewState["PDSDP_"+i.ToString()];
					scale.Value = (string)this.ViewState["PDSV_"+i.ToString()];
					scale.ExpressionValue1 = (int)this.ViewState["PDSEV1_"+i.ToString()];
					scale.ExpressionValue2 = (int)this.ViewState["PDSEV2_"+i.ToString()];
					div.scales.Add(scale);
				}
				return div;
			}
			set
			{
				this.ViewState["ParamDiv"] = value;
				this.ViewState["PDS_Count"] = value.scales.Count;
				for(int i=0;i<value.scales.Count;i++)
				{
					this.ViewState["PDSDT_"+i.ToString()] = value.scales[i].DataType;
					this.ViewState["PDSDP_"+i.ToString()] = value.scales[i].Disp;
					this.ViewState["PDSV_"+i.ToString()] = value.scales[i].Value;
					this.ViewState["PDSEV1_"+i.ToString()] = value.scales[i].ExpressionValue1;
					this.ViewState["PDSEV2_"+i.ToString()] = value.scales[i].ExpressionValue2;
				}
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// These handlers must be attached again on every request, because the page object does
			// not live across postbacks.
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);
			ParamDivListModule1.ItemSelected += new EventHandler(ParamDivListModule1_ItemSelected);
			ExpressionEditor1.OK += new EventHandler(ExpressionEditor1_OK);
			int div_id = 0;
			Salary.Rule.Parameter.ParamDiv div;
			if(!IsPostBack)
			{
				div = new Salary.Rule.Parameter.ParamDiv();
				string strDevId = Request.QueryString["div_id"];
				LblDiv.Text = "新增标题";
				// Without a valid integer div_id, the page keeps the new empty heading and the
				// "new heading" label.
				if(strDevId != null && Fetch.Common.PowerTools.IsInteger(strDevId))
				{
					div_id = int.Parse(strDevId);
					LblDiv.Text = "标题编辑";
					Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this,true);
					// If no row is found for the ID, the ID is reset to 0, so the page carries on
					// as a new heading.
					if(div.LoadFromDB(div_id,context))
						div.LoadDetailFromDB(context);
					else
						div.ID = 0;
					context.Close();
				}
				// The drop-downs are bound before SelectedValue is set, because their items must
				// exist to be selected.
				DdDivType.DataBind();
				DdInpourParamType.DataBind();
				this.Div = div;
				this.ExpressionEditor1.Fields = new Salary.Common.Field.DataFieldCollection();
				// These keywords give the expression editor fixed names, which map to the
				// placeholder texts {0} and {1} shown here.
				this.ExpressionEditor1.InsertKeyword(0,new Fetch.Common.NameValue("原值","{0}.scale_C"));
				this.ExpressionEditor1.InsertKeyword(1,new Fetch.Common.NameValue("参数1","{0}.param_expression_value1"));
				this.ExpressionEditor1.InsertKeyword(2,new Fetch.Common.NameValue("参数2","{0}.param_expression_value2"));
				this.ExpressionEditor1.InsertKeyword(3,new Fetch.Common.NameValue("入口参数","{1}"));

				// The edit modes are "" (no row open), "Add", "Insert" (a new placeholder row that
				// is not yet confirmed) and "Update" (an existing row open for edit).
				this.ViewState["ScaleEditMode"] = "";
				TbDivName.Text = div.Name;
				string dataType = div.DataType.ShortName;
				DdDivType.SelectedValue = dataType;
				string inpourParamDataType = div.InputParamDataType.ShortName;
				DdInpourParamType.SelectedValue = inpourParamDataType;
				DgScale.DataSource = div.scales;
				DgScale.DataBind();
				BtnExpression.Text = ExpressionEditor1.Translater.Translate(Div.MatchExpression.Exp);

			}
			else
			{
				// Page_Load runs before the control events, so this copy puts the current name and
				// both type choices into ViewState before any handler reads Div.
				div = this.Div;
				div.Name = TbDivName.Text;
				div.DataType = new Salary.Common.Field.SupportedType(DdDivType.SelectedValue);
				div.InputParamDataType = new Salary.Common.Field.SupportedType(DdInpourParamType.SelectedValue);
				this.Div = div;
			}
			RegistKey13Function();
		}
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
			this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
			this.BtnDivList.Click += new System.EventHandler(this.BtnDivList_Click);
			this.BtnExpression.Click += new System.EventHandler(this.BtnExpression_Click);
			this.DgScale.ItemCommand += new DataGridCommandEventHandler(DgScale_Command);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		
		#endregion

		/// <summary>
		/// Handles every row command of the scale grid. Each branch reads Div, changes it, rebinds
		/// the grid and writes Div back. If an "Add" or "Insert" placeholder is still open when
		/// another command arrives, most branches first remove that placeholder, so at most one new
		/// row exists at a time.
		/// </summary>
		private void DgScale_Command(object sender, DataGridCommandEventArgs e)
		{
			Salary.Rule.Parameter.ParamDiv div = this.Div;
			// The index of the row the command came from. It is shifted down when a placeholder
			// above it is removed first.
			int delay = e.Item.ItemIndex;
			switch(((LinkButton)e.CommandSource).CommandName)
			{
				case "Delete":
				{
					// Example: a placeholder inserted at index 2, then Delete clicked on row 4.
					// The placeholder is removed, row 4 becomes 3, and index 3 is deleted.
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
						DgScale.DataSource = div.scales;
						DgScale.DataBind();
						this.Div = div;
						if(delay > (int)this.ViewState["ScaleIndex"])
							delay--;
					}
					div.DeleteScale(delay);
					DgScale.EditItemIndex = -1;
					this.ViewState["ScaleIndex"] = -1;
					this.ViewState["ScaleEditMode"] = "";
					DgScale.DataSource = div.scales;
					DgScale.DataBind();
					this.Div = div;
				}
					break;
				case "Edit":
				{
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
						DgScale.DataSource = div.scales;
						DgScale.DataBind();
						this.Div = div;
						if(delay > (int)this.ViewState["ScaleIndex"])
							delay--;
					}
					this.ViewState["ScaleIndex"] = delay;
					this.ViewState["ScaleEditMode"] = "Update";
					DgScale.DataSource = div.scales;
					DgScale.EditItemIndex = delay;
					// The +2 turns the zero-based row index into the grid's generated control
					// number, so row 0 focuses DgScale__ctl2_TxtValue.
					RegisterStartupScript("Focus:DgScale__ctl","<script>Form1.DgScale__ctl"+(delay+2)+"_TxtValue.focus();</script>");
					DgScale.DataBind();
				}
					break;
				case "Insert":
				{
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
						DgScale.DataSource = div.scales;
						DgScale.DataBind();
						this.Div = div;
						if(delay > (int)this.ViewState["ScaleIndex"])
							delay--;
					}
					// The new empty scale uses the heading's current data type, and it stays a
					// placeholder until EditItemOK or a cancel.
					div.InsertScale(delay,new Salary.Rule.Parameter.ParamDivScale(div.DataType));
					this.ViewState["ScaleIndex"] = delay;
					this.ViewState["ScaleEditMode"] = "Insert";
					DgScale.DataSource = div.scales;
					DgScale.EditItemIndex = delay;
					DgScale.DataBind();
					this.Div = div;
					RegisterStartupScript("Focus:DgScale__ctl","<script>Form1.DgScale__ctl"+(delay+2)+"_TxtValue.focus();</script>");
				}
					break;
				case "Add":
				{
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
					}
					div.AddScale(new Salary.Rule.Parameter.ParamDivScale(div.DataType));
					// An added row always goes at the end, so its index is Count - 1.
					this.ViewState["ScaleIndex"] = div.scales.Count - 1;
					this.ViewState["ScaleEditMode"] = "Add";
					DgScale.DataSource = div.scales;
					DgScale.EditItemIndex = div.scales.Count - 1;
					DgScale.DataBind();
					this.Div = div;
					// Count + 1 equals (Count - 1) + 2, which is the same row-to-control offset
					// used for Edit and Insert.
					RegisterStartupScript("Focus:DgScale__ctl","<script>Form1.DgScale__ctl"+(div.scales.Count+1)+"_TxtValue.focus();</script>");
				}
					break;
				case "EditItemCancel":
				{
					DgScale.EditItemIndex = -1;
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
					}
					DgScale.DataSource = div.scales;
					DgScale.DataBind();
					this.ViewState["ScaleIndex"] = -1;
					this.ViewState["ScaleEditMode"] = "";
					this.Div = div;
				}
					break;
				case "EditItemOK":
				{
					// Builds a fresh scale from the edited row's text boxes instead of changing
					// the old one. It then puts it at ScaleIndex, which covers both an update and
					// a confirmed add or insert.
					Salary.Rule.Parameter.ParamDivScale scale = new Salary.Rule.Parameter.ParamDivScale(div.DataType);
					scale.Value = ((TextBox)e.Item.FindControl("TxtValue")).Text.Trim();
					scale.Disp = ((TextBox)e.Item.FindControl("TxtDisp")).Text.Trim();
					int param1 = 0;
					// Text that is blank or not an integer in either parameter box is stored as 0,
					// not reported.
					try
					{
						param1 = Convert.ToInt32(((TextBox)e.Item.FindControl("TxtParam1")).Text.Trim());
						scale.ExpressionValue1 = param1;
					}
					catch
					{
						scale.ExpressionValue1 = 0;
					}
					int param2 = 0;
					try
					{
						param2 = Convert.ToInt32(((TextBox)e.Item.FindControl("TxtParam2")).Text.Trim());
						scale.ExpressionValue2 = param2;
					}
					catch
					{
						scale.ExpressionValue2 = 0;
					}
					div.UpdateScale((int)this.ViewState["ScaleIndex"],scale);
					DgScale.EditItemIndex = -1;
					DgScale.DataSource = div.scales;
					DgScale.DataBind();
					this.ViewState["ScaleIndex"] = -1;
					this.ViewState["ScaleEditMode"] = "";
					this.Div = div;
				}
					break;
				case "MovePre":
				{
					// The first row cannot move up, so the command ends without changing any
					// state.
					if(e.Item.ItemIndex == 0)
						return;
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
						DgScale.DataSource = div.scales;
						DgScale.DataBind();
						this.Div = div;
						if(delay > (int)this.ViewState["ScaleIndex"])
							delay--;
					}
					DgScale.EditItemIndex = -1;
					// Moving up swaps the row with the one above it. For example, delay 3 swaps
					// positions 3 and 2.
					if(delay > 0)
						div.TranspositionScale(delay,delay-1);
					DgScale.DataSource = div.scales;
					DgScale.DataBind();
					this.ViewState["ScaleIndex"] = -1;
					this.ViewState["ScaleEditMode"] = "";
					this.Div = div;
				}
					break;
				case "MoveNext":
				{
					
					// The last row cannot move down. The check uses the count before any
					// placeholder is removed.
					if(e.Item.ItemIndex == div.scales.Count - 1)
						return;
					if((string)this.ViewState["ScaleEditMode"] == "Add" || ((string)this.ViewState["ScaleEditMode"] == "Insert") )
					{
						div.DeleteScale((int)this.ViewState["ScaleIndex"]);
						DgScale.DataSource = div.scales;
						DgScale.DataBind();
						this.Div = div;
						if(delay > (int)this.ViewState["ScaleIndex"])
							delay--;
					}
					DgScale.EditItemIndex = -1;
					if(delay < div.scales.Count - 1)
						div.TranspositionScale(delay,delay+1);
					DgScale.DataSource = div.scales;
					DgScale.DataBind();
					this.ViewState["ScaleIndex"] = -1;
					this.ViewState["ScaleEditMode"] = "";
					this.Div = div;
				}
					break;
			}
		}
		
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Salary.Rule.Parameter.ParamDiv div = Div;
			// The check reads the text box. Div.Name already holds the same trimmed-free text,
			// copied in Page_Load.
			if(TbDivName.Text.Trim() == "")
			{
				Dialog.ShowMessage("名称不能为空！");
				return;
			}
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this);
			// SaveDiv runs inside one transaction. Any exception rolls it back, reports the error
			// and leaves ViewState unchanged.
			context.BeginTrans();
			try
			{
				div.SaveDiv(context);
				context.Commit();
				// Stores the saved object back, so any state that SaveDiv changed on it is kept
				// for later postbacks.
				this.Div = div;
				Dialog.ShowMessage("保存成功");
			}
			catch(Exception ex)
			{
				context.Rollback();
				Dialog.ShowError("保存维定义时发生错误",ex);
			}
			finally
			{
				context.Close();
			}
		}

		private void RegistKey13Function()
		{
			Fetch.Common.WebPowerTools.RegistScriptFile(this,"/aspnet_client/Salary.Net/key13.js");
		}

		protected override void OnPreRender(EventArgs e)
		{
			string scroll = Request.Form["GridScroll"];
			double scrollValue;
			// Only a value that parses as a number is written into the script, and anything else
			// becomes 0. This restores the grid panel's scroll offset after each postback.
			if(scroll == null || scroll == "" || !double.TryParse(scroll, NumberStyles.Float, CultureInfo.InvariantCulture, out scrollValue))
				scroll = "0";
			this.Page.RegisterStartupScript("GridScroll","<script language=javascript>GridDiv.scrollTop="+scroll+";</script>");
			base.OnPreRender (e);
		}

		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			// Going back to the page with no div_id gives an empty new heading.
			Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDiv.aspx",true);
		}

		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			Salary.Rule.Parameter.ParamDiv div = Div;
			// Setting ID 0 and prefixing the name changes the instance held in ViewState.
			// BtnSave_Click reads that same instance again, so it saves it as a new heading under
			// the copied name.
			div.ID = 0;
			TbDivName.Text = "复件" + div.Name;
			div.Name = TbDivName.Text;
			this.BtnSave_Click(null,null);
		}

		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			Salary.Common.Context.WebContext context = new Salary.Common.Context.WebContext(this.Page);
			context.BeginTrans();
			try
			{
				Salary.Rule.Parameter.ParamDiv div = this.Div;
				div.DeleteDiv(context);
				context.Commit();
				// Passing false skips the thread abort that endResponse true would raise. That
				// abort would be caught here and would roll back the transaction that was just
				// committed.
				Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDiv.aspx",false);
			}
			catch(Exception ex)
			{
				context.Rollback();
				Dialog.ShowError("删除参数表标题出错",ex);
			}
			finally
			{
				context.Close();
			}
		}

		private void BtnDivList_Click(object sender, System.EventArgs e)
		{
			ParamDivListModule1.Show();
		}

		private void ParamDivListModule1_ItemSelected(object sender, EventArgs e)
		{
			// Reloads the page for the heading the list dialog selected, so the whole
			// first-request load runs again.
			Response.Redirect(Request.ApplicationPath.TrimEnd('/')+"/Rule/Param/ParamDiv.aspx?div_id="+ParamDivListModule1.SelectedID.ToString(),false);
		}

		private void BtnExpression_Click(object sender, EventArgs e)
		{
			ExpressionEditor1.Title = "编辑匹配表达式";
			// The editor gets the current match expression. Its OK event writes the result back in
			// ExpressionEditor1_OK.
			ExpressionEditor1.Expression = this.Div.MatchExpression.Exp;
			ExpressionEditor1.Show();
		}

		private void ExpressionEditor1_OK(object sender, EventArgs e)
		{
			// Changes the instance held in ViewState directly, then shows the translated text on
			// the button.
			this.Div.MatchExpression.Exp = ExpressionEditor1.Expression;
			this.BtnExpression.Text = ExpressionEditor1.Translater.Translate(Div.MatchExpression.Exp);
			ExpressionEditor1.Hide();
		}
	}
}
