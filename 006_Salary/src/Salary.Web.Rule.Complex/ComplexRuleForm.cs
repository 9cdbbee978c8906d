/*
 * Provides the web page for editing one complex salary rule. It builds the rule's value items (a
 * field plus an expression), its parameter tables (table, alias and relation expression), a
 * condition, a where clause and an access mode. On the first request the rule is loaded from the
 * query string or created. From then on it travels in ViewState["ComplexRule"], and every handler
 * that changes it writes it back there. Client script puts a row index into a hidden input, and
 * Page_Load sends that index to the matching handler. The dialogs (FieldSelect, ExpressionEditor1,
 * ExpressionEditor2, SearchParameteTable1) finish on a later postback, so ViewState flags record
 * which pending edit their OK applies to. OnPreRender rebuilds the grids and editor keywords on
 * every request, and save, delete and export each run against their own WebContext.
 */
#region using
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fetch.DatabaseAccess;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Expression;
using Salary.SystemFramework;
using Salary.Rule.Common;
using Salary.Rule.Parameter;
using Salary.Rule.Complex;
using Salary.Common;
using Salary.Web.Common.Expression;
using Salary.Web.Common.Field;



#endregion

namespace Salary.Web.Rule.Complex
{
	/// <summary>
	/// complexrule 的摘要说明。
	/// </summary>
	public class ComplexRuleForm : System.Web.UI.Page
	{
		#region unuse
		protected Fetch.WebControls.TextButton TextButton1;
		#endregion unuse

		/// <summary>
		/// Created again in Page_Load on every request, and again in btnExport_Click, for showing
		/// errors and messages.
		/// </summary>
		private Fetch.Common.WebCommonDialog Dialog;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor1;
		protected Salary.Web.Common.Expression.ExpressionEditor ExpressionEditor2;
		protected SearchParameteTable SearchParameteTable1;
		protected Salary.Web.Common.Field.FieldSelect2 FieldSelect;
		protected Salary.Web.Rule.RuleDataModule RuleDataModule1;
		protected System.Web.UI.WebControls.Label LblRuleName;
		protected Fetch.WebControls.ImageTextButton BtnSave;
		protected Fetch.WebControls.ImageTextButton BtnSaveAs; 
		protected Fetch.WebControls.ImageTextButton BtnNew; 
		protected Fetch.WebControls.ImageTextButton BtnDelete; 
		protected Fetch.WebControls.ImageTextButton BtnEtype; 
		protected Fetch.WebControls.ImageTextButton BtnRuleData;	
		protected Fetch.WebControls.ImageTextButton BtnAddItem;
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation1;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation3;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation4;
		protected Salary.Web.Common.Time.TimeModule TimeModule1;
		protected System.Web.UI.WebControls.TextBox TxtFormulaName;
		protected Fetch.WebControls.TextButton BtnCondition;
		protected System.Web.UI.WebControls.DropDownList drdAccessMode;
		/// <summary>
		/// Never assigned or read on this page apart from this null initializer.
		/// </summary>
		protected Salary.Rule.Formula.FormulaRule _Formula = null;
		/// <summary>
		/// The complex rule being edited. Page_Load restores it from ViewState on each postback, so
		/// a change made in a handler is lost unless the handler stores it under "ComplexRule"
		/// again.
		/// </summary>
		private Salary.Rule.Complex.ComplexRule _Complex = null;
		protected Fetch.WebControls.TextButton BtnWhere;
		protected System.Web.UI.WebControls.Table ComplexItems;
		/// <summary>
		/// This hidden input and the five like it below each carry one row index set by client
		/// script. Page_Load reads them from Request.Form by the same names, and each handler
		/// blanks its input so the action does not repeat on the next postback.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden DelPE;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ShowPro;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ShowExpr;
		protected System.Web.UI.HtmlControls.HtmlInputHidden dgGridScroll;
		protected System.Web.UI.WebControls.Table ComplexTable;
		protected System.Web.UI.HtmlControls.HtmlInputHidden DelComplex;
		protected System.Web.UI.HtmlControls.HtmlInputHidden EditOkComplex;
		protected System.Web.UI.HtmlControls.HtmlInputHidden EditCancleComplex;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ComplexExpression;
		protected Fetch.WebControls.ImageTextButton BtnAddTable;
		protected System.Web.UI.HtmlControls.HtmlInputHidden ComplexTableAlias;
		protected Fetch.WebControls.ImageTextButton BtnDescription;
		protected Fetch.WebControls.TextButton btnExport;

		/// <summary>
		/// Exposes the translater of ExpressionEditor1, which turns stored expression text into its
		/// display form.
		/// </summary>
		public Salary.Common.Expression.Translater translater 
		{
			get {return ExpressionEditor1.Translater;}
		}
		/// <summary>
		/// Backing store for DFM. It is not in ViewState, so Page_Load rebuilds it on every
		/// request.
		/// </summary>
		private DataFieldManager _DFM;

		private DataFieldManager DFM
		{
			get {return _DFM;}
			// Setting the manager also pushes its field collection to FieldSelect and to both
			// expression editors, then reattaches their fixed fields. The value is dereferenced at
			// once, so it must not be null.
			set
			{
				this.FieldSelect.DFM = value;
				this.ExpressionEditor1.Fields = value.DFC;
				this.ExpressionEditor1.AttachFixFields ();
				this.ExpressionEditor2.Fields = value.DFC;
				this.ExpressionEditor2.AttachFixFields ();

				this._DFM = value;
			}
		}

		#region 初始化控件，加载数据
		/// <summary>
		/// Wires every dialog and button event on each request, because delegates are not kept
		/// between requests. It then either loads the rule (first request) or restores it and
		/// handles the hidden-input commands (postback).
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.Dialog = new WebCommonDialog (this);
			this.ExpressionEditor1.OK += new System.EventHandler(this.EditOK);
			this.ExpressionEditor1.CANCEL += new System.EventHandler(this.EditCancel);
			this.FieldSelect.OK +=new EventHandler(FieldSelect_OK);
			this.TimeModule1.SelectedIndexChanged +=new EventHandler(this.TimeModule1_SelectedIndexChanged);	
			this.BtnSaveAs.Click +=new EventHandler(BtnSaveAs_Click);
			this.RuleDataModule1.OK +=new EventHandler(this.BtnAddOk_Click);
			this.RuleDataModule1.CANCEL +=new EventHandler(this.BtnAddCancel_Click);
			this.BtnCondition.Click +=new EventHandler(this.BtnCondition_Click);
			this.BtnWhere.Click +=new EventHandler(this.BtnWhere_Click );
			this.ModalDialog1.SelectOK +=new EventHandler(ModalDialog1_SelectOK);
			this.ExpressionEditor2.OK +=new EventHandler(ExpressionEditor2_OK);
			this.ExpressionEditor2.CANCEL +=new EventHandler(ExpressionEditor2_CANCLE);
			this.BtnSave.Click +=new EventHandler(this.BtnSave_Click);
			this.BtnNew.Click +=new EventHandler(this.BtnNew_Click);
			this.BtnDelete.Click +=new EventHandler(this.BtnDelete_Click);
			this.BtnEtype.Click +=new EventHandler(this.BtnEtype_Click);
			this.BtnRuleData.Click +=new EventHandler(this.BtnRuleData_Click);
			this.BtnAddItem.Click +=new EventHandler(this.BtnAddItem_Click);
			this.BtnAddTable.Click +=new EventHandler(this.BtnAddTable_Click);
			this.SearchParameteTable1.OK +=new EventHandler (SearchParameteTable1_OK );
			this.SearchParameteTable1.CANCEL +=new EventHandler(SearchParameteTable1_Cancel );
			this.BtnDescription.Click +=new EventHandler(BtnDescription_Click);

			WebContext context;
			// First request: find or create the rule, bind the time module, rule data module and
			// access mode, build the field manager, and cache the rule in ViewState.
			if (!this.Page.IsPostBack)
			{
				context = new WebContext (this, true);
				//complexRule ID  ruleID
				string id=this.Page.Request.QueryString["complexid"];
				string ruleId=this.Page.Request.QueryString["ruleid"];
				// A complexid in the query string loads the complex rule directly, then attaches
				// its RuleData looked up by RuleID.
				if ( id !=null && id !="" )
				{
					this._Complex = ComplexDataAccess.SearchByID(id,context);
					Salary.Rule.RuleData Rule = RuleDataAccess.GetRuleDataByID(this._Complex.RuleID,context);
					this._Complex.Rule=Rule;
				}

				// A ruleid is checked after complexid and can replace the rule just loaded. It
				// takes the first complex rule found for that RuleData, or creates a new one bound
				// to it and initialises its time data.
				if (PowerTools.IsGuidString ( ruleId)==true )  
				{ 
					Salary.Rule.RuleData Rule = RuleDataAccess.GetRuleDataByID(new Guid(ruleId),context);
					if (Rule !=null)
					{
						Salary.Rule.Complex.ComplexRule[] complex=ComplexDataAccess.SearchByRule(Rule,context);
						if (complex!=null&&complex.Length>0)
						{ 
							this._Complex=complex[0]; 
						}
						else 
						{ 
							this._Complex = new Salary.Rule.Complex.ComplexRule (Rule ); 
							this._Complex.Rule =Rule;
							TimeController.InitObject(this._Complex ,context);
						}
					}
				}


				// Neither parameter produced a rule. A blank RuleData with an empty Guid and
				// RuleType 7 is created, and the rule data dialog opens so the user can give it a
				// name.
				if (this._Complex == null)
				{
					Salary.Rule.RuleData Rule = new Salary.Rule.RuleData(Guid.Empty);
					Rule.RuleType = 7;
					this._Complex = new Salary.Rule.Complex.ComplexRule (Rule);
					TimeController.InitObject(this._Complex , context);
					this.RuleDataModule1.Show();				
				}

				this.TimeModule1.TimeObject = this._Complex;
				this.TimeModule1.DataBind();

				// datafield
				DataFieldCollection Items 
					= DataFieldManager.GetCommonFields(null, this._Complex.Rule.ES, new TimeScope(this._Complex), context);				
				// The DFM assignment below overwrites these editor fields with the manager's
				// collection, so these are in effect only until then.
				this.ExpressionEditor1.Fields = Items;
				this.ExpressionEditor2.Fields =Items;
					
				this.LblRuleName.Text = this._Complex.Rule.RuleName ;
				this.RuleDataModule1.Rule = this._Complex.Rule ;
				this.RuleDataModule1.DataBind();

				//AccessMode
				this.drdAccessMode.SelectedValue =this._Complex.AccessMode.ToString();

				this.DFM=new DataFieldManager (this._Complex .Rule .ES ,
					new TimeScope (this._Complex ),context);	

				// Closed before Bind, which opens its own WebContexts for the SQL tooltips.
				context.Close();

				// Only the condition button is bound here. The where button is bound in
				// OnPreRender on every request.
				this.Bind("Condition");
				// Storing the rule in ViewState requires ComplexRule and everything it holds to be
				// serializable.
				this.ViewState["ComplexRule"]=this._Complex;

			}
			else
			{
				// Postback: the rule comes back from ViewState. The time module is pointed at it
				// before its TimeScope is compared with the rule's own.
				this._Complex = (Salary.Rule.Complex.ComplexRule) this.ViewState["ComplexRule"];
				this.TimeModule1.TimeObject = this._Complex;

				// datafield
				TimeScope thisData = this.TimeModule1.TimeScope;
				WebContext webcontexts=new WebContext(this );
				// If the user picked another time scope, AcceptTime copies it into the rule before
				// the field manager is built, so the fields match the chosen period.
				if (!(thisData.Equals(new TimeScope(this._Complex))))
				{
					TimeModule1.AcceptTime();
					DFM = new DataFieldManager(this._Complex.Rule.ES,
						new TimeScope(this._Complex), webcontexts);
					webcontexts.Close();

				}
				else 
				{
					DFM = new DataFieldManager(this._Complex.Rule.ES,
						new TimeScope(this._Complex), webcontexts);

				}
				// Gives the rule data module the current rule so its OK and cancel handlers read
				// and edit the same data.
				this.RuleDataModule1.Rule = this._Complex.Rule ;

				//delete exp
				if ( Request.Form["DelPE"] !=null && Request.Form["DelPE"].ToString() !=""&& PowerTools.IsInteger ( Request.Form["DelPE"].ToString() ))
				{ 
					// Each command runs only when its hidden input holds a non-empty integer. The
					// handlers check the index against the upper bound of the list. Commands run
					// in this fixed order when several inputs are set at once.
					Delete_Project_Expression( Request.Form["DelPE"].ToString()); 
				}
				if ( Request.Form["ShowPro"] !=null && Request.Form["ShowPro"].ToString() !="" && PowerTools.IsInteger (Request.Form["ShowPro"].ToString() ))
				{ 
					Show_Project( Request.Form["ShowPro"].ToString()); 
				}
				if ( Request.Form["ShowExpr"] !=null && Request.Form["ShowExpr"].ToString() !="" && PowerTools.IsInteger (Request.Form["ShowExpr"].ToString() ))
				{ 
					Show_Expression( Request.Form["ShowExpr"].ToString()); 
				}
				if ( Request.Form["DelComplex"] !=null && Request.Form["DelComplex"].ToString() !="" && PowerTools.IsInteger (Request.Form["DelComplex"].ToString() ))
				{ 
					Delete_Complex( Request.Form["DelComplex"].ToString() ); 
				}					
				if ( Request.Form["ComplexTableAlias"] !=null && Request.Form["ComplexTableAlias"].ToString() !="" && PowerTools.IsInteger (Request.Form["ComplexTableAlias"].ToString() ))
				{ 
					Show_Complex_TableAlias( Request.Form["ComplexTableAlias"].ToString() ); 
				}		
				if ( Request.Form["ComplexExpression"] !=null && Request.Form["ComplexExpression"].ToString() !="" && PowerTools.IsInteger (Request.Form["ComplexExpression"].ToString()  ))
				{ 
					Show_Complex_Expression( Request.Form["ComplexExpression"].ToString() ); 
				}				
			}
		}
		#endregion
        #region 初始化控件，并使更改有效

        /// <summary>
        /// InitializeComponent runs before base.OnInit so the Load handler is attached before the
        /// page raises Load.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

		/// <summary>
		/// Only the export button and Page_Load are wired here. Every other handler is attached
		/// inside Page_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 绑定数据事件
		//标志串
		private void Bind(string cmd)
		{
			// The "Condition" command uses ExpressionEditor1's translater and "Where" uses
			// ExpressionEditor2's. Any other command changes nothing. An empty translation shows
			// placeholder text, and the tooltip shows the generated SQL.
			switch (cmd)
			{
				case "Condition":
					this.BtnCondition.Text = ExpressionEditor1.Translater.Translate(_Complex.Condition.Exp);
					this.BtnCondition.ToolTip = _Complex.Condition.ToSql(new WebContext(this));
					if ( this.BtnCondition.Text =="")
						 this.BtnCondition.Text = "表达条件…";
					break;
				case "Where":
                    this.BtnWhere.Text = ExpressionEditor2.Translater.Translate(_Complex.WhereClause.Exp);
                    this.BtnWhere.ToolTip = _Complex.WhereClause.ToSql(new WebContext(this));
                    if (this.BtnWhere.Text == "")
                        this.BtnWhere.Text = "其他条件…";
					break;
			}
		}
		#endregion

		#region 绑定表达式条件的点击触发事件
		/// <summary>
		/// Applies ExpressionEditor1's result. It relies on BtnCondition_Click having set
		/// ViewState["Edit"], since ToString is called on that entry without a null check.
		/// </summary>
		private void EditOK(object sender, System.EventArgs e)
		{
			string cmd = this.ViewState["Edit"].ToString();
			switch (cmd)
			{
				case "Condition":
					_Complex.Condition = new Salary.Common.Expression.Expression(this.ExpressionEditor1.Expression);
					break;
			}
			this.Bind(cmd);
			this.ViewState.Remove("Edit");
			this.ViewState["Complexrule"] = this._Complex ;
		}
		/// <summary>
		/// Only clears the "Condition" marker. The rule is unchanged.
		/// </summary>
		private void EditCancel(object sender, System.EventArgs e)
		{
            if (this.ViewState["Edit"] != null && this.ViewState["Edit"].ToString() == "Condition")
            {
				this.ViewState.Remove("Edit");
			}
		}
		#endregion

		#region 绑定自定义项目的点击触发事件
		/// <summary>
		/// Starts the add-item flow. The field is chosen in FieldSelect, FieldSelect_OK opens
		/// ExpressionEditor2, and ExpressionEditor2_OK appends the finished SetItem.
		/// </summary>
		private void BtnAddItem_Click(object sender, System.EventArgs e)
		{
			this.FieldSelect.DFM = this.DFM;
			this.FieldSelect.Title = "项目";
			this.FieldSelect.Show();
		}
		/// <summary>
		/// Runs in two modes. With Change = "ChangePro" (set by Show_Project) it replaces the field
		/// of the item at UpdatePlace and rebinds. Otherwise it starts a new item and opens the
		/// expression editor.
		/// </summary>
		private void FieldSelect_OK(object sender, System.EventArgs e)
		{
			string ID = this.FieldSelect.Selected;
			string Description = this.FieldSelect.SelectedDesc;
			DataField df = new DataField(ID,Description);

			if ( this.ViewState["Change"]!=null && this.ViewState["Change"].ToString()=="ChangePro" )
			{
				if ( this.ViewState["UpdatePlace"]!=null )
				{	
					// The loop compares each index with UpdatePlace. If the stored index is not
					// below Count, nothing is replaced and the flags stay set.
					for (int i=0;i<_Complex.ValueSettings.Count ;i++)
					{
						if ( int.Parse (this.ViewState["UpdatePlace"].ToString() )==i)
						{ 
							_Complex.ValueSettings[i].Field = df;
							this.ViewState.Remove("UpdatePlace");
							this.ViewState.Remove("Change");
							this.DataBindComplexItems(_Complex.ValueSettings);
							break;
						}
					}
				}
				this.ViewState["ComplexRule"]=this._Complex ;
			}
			else
			{
				// The new item is not added to the rule yet. It waits in ViewState under
				// "ComplexItem" until ExpressionEditor2_OK gives it an expression, and a cancel
				// drops it.
				Salary.Rule.Common.SetItem item=new SetItem();
				item.Field =df ;
				this.ViewState["AddComplexItem"] ="AddComplexItem";
				this.ViewState["ComplexItem"] =item;
				this.ExpressionEditor2.Expression="";

				//显示表达式编辑器
				this.FieldSelect.Hide();
				this.ExpressionEditor2.Show();
			}
		}
		#endregion

		#region 绑定自定义项目的各种事件实现
		/// <summary>
		/// Removes the value item at the posted index, if it is below Count. The grid is redrawn in
		/// OnPreRender.
		/// </summary>
		private void Delete_Project_Expression(string str)
		{
			if ( int.Parse(str)<_Complex.ValueSettings.Count )
				_Complex.ValueSettings.RemoveAt ( int.Parse(str)) ;
			
			this.DelPE.Value="";
			this.ViewState["ComplexRule"]=this._Complex ;
		}
		/// <summary>
		/// Marks a field replacement (Change = "ChangePro", UpdatePlace = index) so the next
		/// FieldSelect_OK replaces that item's field instead of adding a new item.
		/// </summary>
		private void Show_Project (string str)
		{
			if ( int.Parse(str)<_Complex.ValueSettings.Count )
			{

				this.FieldSelect.DFM = this.DFM;
				this.FieldSelect.Title = "项目";
				this.ViewState["Change"] ="ChangePro";
				this.ViewState["UpdatePlace"]=str;
				this.FieldSelect.Show();
			}
			this.ShowPro.Value="";
		}
		/// <summary>
		/// Marks an expression edit (Change = "ChangeExpr"). OnPreRender loads that item's current
		/// expression into ExpressionEditor2 before it is shown.
		/// </summary>
		private void Show_Expression(string str)
		{

			if ( int.Parse(str)<_Complex.ValueSettings.Count )
			{
				this.ViewState["Change"] ="ChangeExpr";
				this.ViewState["UpdatePlace"]=str;
				this.ExpressionEditor2.Show();
			}
			this.ShowExpr.Value="";
		}
		#endregion

		#region DataBindComplexItems
		/// <summary>
		/// Rebuilds the value item grid from scratch: one header row plus one row per item, so two
		/// items give three rows. Each button's ClientScript calls a client function with the row
		/// index, which fills the matching hidden input and posts back. An empty collection hides
		/// the table and returns before any rows are built.
		/// </summary>
		private void	DataBindComplexItems( Salary.Rule.Common.SetItemCollection _erc)
		{
			if (  _erc.Count <=0)
			{	this.ComplexItems.Visible =false;return  ;}
			else 
				this.ComplexItems.Visible =true;	

			this.ComplexItems.Rows.Clear ();

			TableRow pRow=new TableRow ();
			TableCell cell=new TableCell ();

			cell.CssClass="lockedhead";
			cell.Text="项目";
			cell.Width=new Unit ("36%");

			TableCell cell1=new TableCell ();
			cell1.CssClass="lockedhead";
			cell1.Text="表达式";
			cell1.Width=new Unit ("60%");

			TableCell cell2=new TableCell ();
			cell2.CssClass="lockedhead";
			cell2.Width =new Unit ("4%");
			cell2.Text="删除";

			pRow.Cells .Add(cell);
			pRow.Cells .Add(cell1);
			pRow.Cells .Add(cell2);

			this.ComplexItems.Rows .Add (pRow);


			// One context serves the ToSql tooltip of every row.
			WebContext wc=new WebContext(this.Page);

			for (int i=0; i<_erc.Count ;i++)
			{
				pRow=new TableRow ();

				cell=new TableCell ();
				cell.CssClass="TableItem";
				cell.Width=new Unit ("36%");

				TextButton tbt=new TextButton ();
				tbt.Height=cell.Height;
				tbt.Width =new Unit ("100%");
				// The field button shows the translated field name. Its tooltip adds the
				// description and the raw name.
				tbt.Text = this.ExpressionEditor2.Translater.Translate (_erc[i].Field.FieldName );
				tbt.ClientScript ="if(!Show_Project("+i.ToString() +")) return";
				tbt.CssClass ="button";
				tbt.ToolTip ="修改项目\r\n"+_erc[i].Field.FieldDesc +"\r\n"+_erc[i].Field.FieldName;

				cell1=new TableCell ();
				cell1.CssClass="TableItem";
				cell1.Width=new Unit ("60%");

				TextButton tbt1=new TextButton ();
				tbt1.Height=cell.Height;
				tbt1.Width =new Unit ("100%");
				// The expression button shows the translated expression. Its tooltip shows the
				// translation and the SQL.
				tbt1.Text  =this.ExpressionEditor2.Translater.Translate( _erc[i].Exp.Exp);
				tbt1.ClientScript ="if(!Show_Expression("+i.ToString() +")) return";
				tbt1.CssClass ="button";
				tbt1.ToolTip ="修改表达式\r\n"+
					this.ExpressionEditor2.Translater.Translate( _erc[i].Exp.Exp)+"\r\n"+
					_erc[i].Exp.ToSql(wc );

				cell2=new TableCell ();
				cell2.CssClass="TableItem";
				cell2.Width=new Unit ("4%");
				//wingdings 3:向右  wingdings 2:叉子
				cell2.Style.Add("align","center") ;

				TextButton tbt2=new TextButton ();				
				tbt2.Height=cell2.Height;
				tbt2.BackColor =Color.Transparent;
				tbt2.ToolTip ="删除";
				tbt2.Text ="3";
				tbt2.ClientScript="if(!Delete_Project_Expression("+i.ToString() +")) return";
				tbt2.Style.Add("FONT-SIZE","12pt");
				tbt2.Style.Add("FONT-FAMILY","Wingdings 2");
				tbt2.Style.Add("TEXT-ALIGN","center");
				tbt2.CssClass ="button";
				tbt2.Width=new Unit("30px");

				cell.Controls.Add(tbt);
				cell1.Controls.Add(tbt1);
				cell2.Controls.Add(tbt2);

				pRow.Cells .Add(cell);
				pRow.Cells .Add(cell1);
				pRow.Cells .Add(cell2);

				this.ComplexItems.Rows .Add (pRow);
			}
		}

		#endregion

		#region 绑定实例表集事件

		/// <summary>
		/// Removes the parameter table at the posted index, if it is below Count, saves the rule
		/// and redraws the table grid at once.
		/// </summary>
		private void Delete_Complex(string str) 
		{
			if (int.Parse (str)<this._Complex.Tables.Count )
				this._Complex.Tables.RemoveAt ( int.Parse(str) );
			
			this.DelComplex.Value="";
			this.ViewState["ComplexRule"]=this._Complex ;

			this.DataBindComplexTableShow(this._Complex.Tables );
		}
		/// <summary>
		/// Preloads the table dialog with the row's parameter ID and alias. The ChangeTable and
		/// TablePlace flags make SearchParameteTable1_OK replace that row instead of adding a new
		/// one.
		/// </summary>
		private void Show_Complex_TableAlias (string str)
		{
			if ( int.Parse(str)<this._Complex.Tables.Count )
			{
				this.SearchParameteTable1.ParaID =  this._Complex.Tables[int.Parse(str)].Table.ID;
				this.SearchParameteTable1.TableAlias =this._Complex.Tables[int.Parse(str)].Alias;					
				this.ViewState["ChangeTable"] ="ChangeTable";
				this.ViewState["TablePlace"]=str;
				
				this.SearchParameteTable1.DataBindTable(new WebContext(this));
				this.SearchParameteTable1.Show();
			}			
			this.ComplexTableAlias.Value ="";
			}
		/// <summary>
		/// Marks an edit of the row's relation (ComplexChange, ComplexUpdatePlace). OnPreRender
		/// loads the existing relation into ExpressionEditor2 when there is one.
		/// </summary>
		private void Show_Complex_Expression(string str) 
		{
			if ( int.Parse(str)<this._Complex.Tables.Count )
			{
				this.ViewState["ComplexChange"] ="ChangeComplex";
				this.ViewState["ComplexUpdatePlace"]=str;
				this.ExpressionEditor2.Show();
			}				
			this.ComplexExpression.Value ="";
		}
		/// <summary>
		/// Rebuilds the parameter table grid with four columns: table name, alias, relation and
		/// delete. A row whose Table or Relation is null shows an empty button and gets no relation
		/// tooltip. An empty collection hides the grid.
		/// </summary>
		private void DataBindComplexTableShow(Salary.Rule.Complex.ComplexRuleParameterTableCollection _erc)
		{
			
			if (  _erc.Count <=0)
			{	this.ComplexTable.Visible =false;return  ;}
			else 
				this.ComplexTable.Visible =true;	

			this.ComplexTable.Rows.Clear ();

			TableRow pRow=new TableRow ();
			TableCell cell=new TableCell ();

			cell.CssClass="lockedhead";
			cell.Text="表名";
			cell.Width=new Unit ("34%");

			TableCell cell1=new TableCell ();
			cell1.CssClass="lockedhead";
			cell1.Text="别名";
			cell1.Width=new Unit ("10%");

			TableCell cell3=new TableCell ();
			cell3.CssClass="lockedhead";
			cell3.Text="表达式";
			cell3.Width=new Unit ("50%");

			TableCell cell4=new TableCell ();
			cell4.CssClass="lockedhead";
			cell4.Width =new Unit ("6%");
			cell4.Text="删除";

			pRow.Cells .Add(cell);
			pRow.Cells .Add(cell1);
			pRow.Cells .Add(cell3);
			pRow.Cells .Add(cell4);

			this.ComplexTable.Rows .Add (pRow);


			WebContext wc=new WebContext(this.Page);

			for (int i=0; i<_erc.Count ;i++)
			{
				pRow=new TableRow ();

				cell=new TableCell ();
				cell.CssClass="TableItem";
				cell.Width=new Unit ("34%");

				TextButton tbt=new TextButton ();
				tbt.Height=cell.Height;
				tbt.Width =new Unit ("100%");
				if ( _erc[i].Table !=null )
					tbt.Text = _erc[i].Table.Name;
				// The index passed here lets client script post back which row to edit. The delete
				// button below posts the same index.
				tbt.ClientScript ="if(!Show_Complex_Table("+i.ToString() +")) return";
				tbt.CssClass ="button";
				tbt.ToolTip ="修改表名";

				cell1=new TableCell ();
				cell1.CssClass="TableItem";
				cell1.Width=new Unit ("10%");

				Label lb=new Label ();
				lb.Height=cell.Height;
				lb.Width =new Unit ("100%");
				lb.Text  = _erc[i].Alias;
				lb.CssClass ="button";

				cell3=new TableCell ();
				cell3.CssClass="TableItem";
				cell3.Width=new Unit ("50%");

				TextButton tbt1=new TextButton ();
				tbt1.Height=cell3.Height;
				tbt1.Width =new Unit ("100%");
				if ( _erc[i].Relation !=null )
					tbt1.Text  =this.ExpressionEditor2.Translater.Translate( _erc[i].Relation.Exp);
				tbt1.ClientScript ="if(!Show_Complex_Expression("+i.ToString() +")) return";
				tbt1.CssClass ="button";
				if ( _erc[i].Relation !=null )
					tbt1.ToolTip ="修改表达式\r\n"+
						this.ExpressionEditor2.Translater.Translate( _erc[i].Relation.Exp)+"\r\n"+
						_erc[i].Relation.ToSql(wc );

				cell4=new TableCell ();
				cell4.CssClass="TableItem";
				cell4.Width =new Unit ("6%");
				//wingdings 3:向右  wingdings 2:叉子
				cell4.Style.Add("align","center") ;


				TextButton tbt2=new TextButton ();				
				tbt2.Height=cell4.Height;
				tbt2.BackColor =Color.Transparent;
				tbt2.ToolTip ="删除";
				tbt2.Text ="3";
				tbt2.ClientScript="if(!Delete_ComplexTable("+i.ToString() +")) return";
				tbt2.Style.Add("FONT-SIZE","12pt");
				tbt2.Style.Add("FONT-FAMILY","Wingdings 2");
				tbt2.Style.Add("TEXT-ALIGN","center");
				tbt2.CssClass ="button";
				tbt2.Width=new Unit("20px");

				cell.Controls.Add(tbt);
				cell1.Controls.Add(lb);
				cell3.Controls.Add(tbt1);
				cell4.Controls.Add(tbt2);

				pRow.Cells .Add(cell);
				pRow.Cells .Add(cell1);
				pRow.Cells .Add(cell3);
				pRow.Cells .Add(cell4);

				this.ComplexTable.Rows .Add (pRow);
			}
		}
		#endregion

		#region 绑定实例表集表达式点击触发自定义表达式
		/// <summary>
		/// ExpressionEditor2 is shared by five flows, and the order of these checks decides which
		/// pending edit gets the result. The order is: table relation edit, new table, new value
		/// item, value item expression edit, and finally the where clause. Each branch clears its
		/// own flags.
		/// </summary>
		private void ExpressionEditor2_OK(object sender, System.EventArgs e)
		{
			if (this.ViewState["ComplexChange"] !=null && this.ViewState["ComplexChange"].ToString()=="ChangeComplex")
			{
				if ( this.ViewState["ComplexUpdatePlace"]!=null )
				{	
					for (int i=0;i<this._Complex.Tables.Count ;i++)
					{
						if ( int.Parse (this.ViewState["ComplexUpdatePlace"].ToString() )==i)
						{ 
							this._Complex.Tables[i].Relation = new Salary.Common.Expression.Expression (this.ExpressionEditor2.Expression );
							this.ViewState.Remove("ComplexUpdatePlace");
							this.ViewState.Remove("ComplexChange");
							break;
						}
					}
				}
			}
			else if ( this.ViewState["ComplextTable"]!=null )
			{
                // SearchParameteTable1_OK has already appended the new table to Tables. That copy
                // is removed here, and the pending one from ViewState is appended with its
                // relation. With two tables, the insert made three, the removal leaves two, and
                // the add makes three again.
                if (this.ViewState["InsertLastTable"] != null && this.ViewState["InsertLastTable"].ToString() == "InsertLastTable")
                {
					//delete 
					this._Complex.Tables.RemoveAt (this._Complex.Tables.Count -1);
					this.ViewState.Remove ("InsertLastTable");
				}

				ComplexRuleParameterTable cpt=(ComplexRuleParameterTable)this.ViewState["ComplextTable"];
				cpt.Relation =new Salary.Common.Expression.Expression (this.ExpressionEditor2.Expression );
				this._Complex.Tables.Add (cpt);
				this.ViewState.Remove ("ComplextTable");
			}
			else if ( this.ViewState["AddComplexItem"]!=null && this.ViewState["AddComplexItem"].ToString()=="AddComplexItem")
			{
				//deal with ExpressionEditor2
				if ( this.ViewState["ComplexItem"]!=null )
				{
					// The field was chosen earlier in FieldSelect_OK. The expression is attached
					// now, and only then is the item added to ValueSettings.
					SetItem setItem =(SetItem) this.ViewState["ComplexItem"];
					setItem.Exp =new Salary.Common.Expression.Expression (this.ExpressionEditor2.Expression );
					
					this._Complex.ValueSettings.Add(setItem);
					this.ViewState.Remove("ComplexItem");
					this.ViewState.Remove("AddComplexItem");
				}
			}
			else if ((this.ViewState["Change"] != null) && (this.ViewState["Change"].ToString() == "ChangeExpr"))
			{
				if ( this.ViewState["UpdatePlace"]!=null )
				{	
					for (int i=0;i<this._Complex.ValueSettings.Count ;i++)
					{
						if ( int.Parse (this.ViewState["UpdatePlace"].ToString() )==i)
						{ 
							this._Complex.ValueSettings[i].Exp = new Salary.Common.Expression.Expression (this.ExpressionEditor2.Expression );
							this.ViewState.Remove("UpdatePlace");
							this.ViewState.Remove("Change");
							break;
						}
					}
				}
			}
			else
			{
                // This is the fallback branch. WhereClause changes only when Edit is "Where", but
                // the where button is rebound and Edit is cleared in every case.
                if (this.ViewState["Edit"] != null && this.ViewState["Edit"].ToString() == "Where")
                    this._Complex.WhereClause = new Salary.Common.Expression.Expression(this.ExpressionEditor2.Expression);
				

				this.Bind("Where");
				this.ViewState.Remove("Edit");
			}

			// Both grids are redrawn and the rule is stored so the change survives the next
			// postback.
			this.DataBindComplexTableShow(this._Complex.Tables );
			this.DataBindComplexItems(this._Complex.ValueSettings);
			this.ViewState["ComplexRule"]=this._Complex ;
		}
		/// <summary>
		/// Clears the pending flags in the same order as the OK handler. When a new table is
		/// pending, the table already appended is removed, so a cancelled add leaves Tables as it
		/// was.
		/// </summary>
		private void ExpressionEditor2_CANCLE(object sender, System.EventArgs e)
		{
            if(this.ViewState["ComplexChange"]!=null)
            {
				this.ViewState.Remove("ComplexChange");
                if(this.ViewState["ComplexUpdatePlace"]!=null)
                {
					this.ViewState.Remove("ComplexUpdatePlace");
				}
			}

            else if(this.ViewState["ComplextTable"]!=null)
            {
                if (this.ViewState["InsertLastTable"] != null && this.ViewState["InsertLastTable"].ToString() == "InsertLastTable")
                {
					//delete 
					this._Complex.Tables.RemoveAt (this._Complex.Tables.Count -1);
					this.ViewState.Remove ("InsertLastTable");
				}
				this.ViewState.Remove("ComplextTable");
			}

            else if(this.ViewState["Change"]!=null)
            {
				this.ViewState.Remove("Change");
                if(this.ViewState["UpdatePlace"]!=null)
                {
					this.ViewState.Remove("UpdatePlace");
				}
			}
            else if (this.ViewState["ComplexItem"] != null)
            {
                this.ViewState.Remove("ComplexItem");
                this.ViewState.Remove("AddComplexItem");
            }
            else if (this.ViewState["Edit"] != null && this.ViewState["Edit"].ToString() == "Where")
            {
                this.ViewState.Remove("Edit");
            }

            // Only the table grid is redrawn here. OnPreRender redraws both grids anyway.
            this.DataBindComplexTableShow(this._Complex.Tables);
		}
		#endregion

		#region 各按钮点击触发函数
		//增员模板
		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			// Opens the selection dialog with the rule's current ES, URL-encoded, as its starting
			// value. The choice comes back through ModalDialog1_SelectOK.
			this.ModalDialog1.Visible = true;
			this.ModalDialog1.Url 
				= "/Common/Etype/EtypeSelectCover.aspx?Value=" + System.Web.HttpUtility.UrlEncode ( _Complex.Rule.ES.ToString() );

		}
		//删除
		private void BtnDelete_Click(object sender, System.EventArgs e)
		{
			// Deletes the rule inside a transaction and goes back to the manager list for RuleType
			// 7. On failure it shows the error, then rolls back and closes, ignoring any error
			// from that cleanup.
			WebContext context = new WebContext (this);
			context.BeginTrans();
			try
			{
				TimeController.Delete(this._Complex , context);
				context.Commit();
				context.Close();
				this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType=7");
			}
			catch(Exception ex)
			{
				this.Dialog.ShowError ("",ex );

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
		//新增
		private void BtnNew_Click(object sender, System.EventArgs e)
		{
			// Reloads this page with no query string, which sends Page_Load down the path that
			// creates a blank rule.
			this.Page.Response .Redirect ("ComplexRuleForm.aspx",false );
		}
		//保存
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// Order matters: the access mode is read from the dropdown, the RuleData is updated,
			// the time module's dates are copied into the rule with AcceptTime, and only then is
			// the rule saved and committed.
			WebContext context = new WebContext (this);
			context.BeginTrans();
			try
			{
				_Complex.AccessMode = int.Parse ( this.drdAccessMode.SelectedValue );

				Salary.Rule.RuleData Rule=this._Complex.Rule;
				Salary.Rule.Common.RuleDataAccess.UpdateRule(Rule,context);
				this._Complex.Rule =Rule ;
				this.TimeModule1.AcceptTime();
				TimeController.Save(this._Complex , context);
				context.Commit();
				context.Close();
				this.Page.Response.Redirect("../RuleManagerForm.aspx?RuleType=7");
			}
			catch(Exception ex)
			{
				this.Dialog.ShowError ("",ex );

				try
				{
					context.Rollback();
					// After a rollback the rule cache is reloaded so the RuleData matches the
					// database again. A rule that is not found there was never stored, so the
					// in-memory RuleData is replaced by a copy with an empty Guid.
					RuleDataAccess.ReLoad(context);		
					
					// 恢复为旧值
					Salary.Rule.RuleData Rule
						= RuleDataAccess.GetRuleDataByID(this._Complex.Rule.ID , context);
					if (Rule == null)
					{
						// 新增的情形
						Rule = new Salary.Rule.RuleData(System.Guid.Empty);
						Salary.Rule.RuleData.Copy(this._Complex.Rule, Rule);
						this._Complex.Rule = Rule;
					}
					context.Close();
				}
				catch
				{
				}
			}
			// Rebinds the time module with the rule's time data, which matters on the failure path
			// where the page stays open.
			this.TimeModule1.DataBind();
		}
		//另存为
		private void BtnSaveAs_Click(object sender, System.EventArgs e)
		{
			// The rule is given new RuleData with an empty Guid and the complex rule an empty ID.
			// Nothing is written until BtnSave; the rule data dialog opens so the copy can be
			// renamed first.
			Salary.Rule.RuleData Rule = new Salary.Rule.RuleData(System.Guid.Empty);
			Salary.Rule.RuleData.Copy(this._Complex.Rule, Rule);
			this._Complex.Rule = Rule;
			this._Complex.ID = Guid.Empty.ToString();
			this.RuleDataModule1.Show();
			this.ViewState["ComplexRule"]=this._Complex ;
		}
		private void BtnAddTable_Click(object sender, System.EventArgs e)
		{
			// No ChangeTable flag is set, so SearchParameteTable1_OK takes its add branch.
			this.SearchParameteTable1.DataBindTable(new WebContext (this ));
			this.SearchParameteTable1.Show();
		}
		//规则基本属性
		private void BtnRuleData_Click(object sender, System.EventArgs e)
		{
			this.RuleDataModule1.Show();
		}
		private void BtnAddOk_Click(object sender, EventArgs e)
		{
			// An empty name reopens the dialog with the current rule, so the rule never keeps a
			// blank name this way.
			if ( this.RuleDataModule1.Rule.RuleName ==null || this.RuleDataModule1.Rule.RuleName=="")
			{   
				this.RuleDataModule1.Rule = this._Complex.Rule ;
				this.RuleDataModule1.DataBind();
				this.RuleDataModule1.Show();
				return;
			}
			this.LblRuleName.Text       = this.RuleDataModule1.Rule.RuleName ;
			this._Complex.Rule = this.RuleDataModule1.Rule ;

			this.ViewState["ComplexRule"]=this._Complex ;
		}

		private void BtnAddCancel_Click(object sender, EventArgs e)
		{
			// Cancelling with no name leaves for the manager list instead of keeping an unnamed
			// rule, which is the case for a new rule opened from Page_Load.
			if ( this.RuleDataModule1.Rule.RuleName ==null || this.RuleDataModule1.Rule.RuleName=="")
			{   
				base.Response.Redirect("../RuleManagerForm.aspx");
				return;
			}
			this._Complex.Rule =this.RuleDataModule1.Rule;

			this.ViewState["ComplexRule"]=this._Complex ;
		}
		#endregion

		#region 增员模板窗口点击确认执行事件
		private void ModalDialog1_SelectOK(object sender, System.EventArgs e)
		{
			// The returned value is handed to EtypeSelection together with the rule. The field
			// manager is then rebuilt from the rule's ES so every field list matches it.
			string value = this.ModalDialog1.ReturnValue;
			WebContext context = new WebContext (this);
            EtypeSelection temp = new EtypeSelection(this._Complex.Rule, value);

			this.ViewState["ComplexRule"]=this._Complex ;
			this.DFM = new DataFieldManager(this._Complex.Rule.ES,
				new TimeScope(this._Complex), context);
		}	
		#endregion

		#region 工资条件点击确认执行事件

		private void TimeModule1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reloads the page for the complex rule picked in the time module, passing its ID as
			// complexid. Redirect with true ends the current response.
			string ID=this.TimeModule1.SelectItem;				
			this.Page.Response.Redirect("ComplexRuleForm.aspx?complexid="+ ID ,true);
		}
		#endregion

		#region 实例表集绑定自定义表达式别名
		//点击确认
		private void SearchParameteTable1_OK(object sender, System.EventArgs e)
		{
			// Edit mode replaces the Table and Alias of the row at TablePlace, using the parameter
			// looked up by the dialog's ParaID, and redraws the grid.
			if ( this.ViewState["ChangeTable"] !=null && this.ViewState["ChangeTable"].ToString()=="ChangeTable")
			{
				if ( this.ViewState["TablePlace"]!=null )
				{	
					for (int j=0;j<this._Complex.Tables.Count ;j++)
					{
						if ( int.Parse (this.ViewState["TablePlace"].ToString() )==j)
						{ 
                            Salary.Rule.Parameter.Parameter Table = ParameterDataAccess.SearchByID(SearchParameteTable1.ParaID, new WebContext(this));
							this._Complex.Tables[j].Table =Table;
							this._Complex.Tables[j].Alias =SearchParameteTable1.TableAlias ; 
							this.ViewState.Remove("ChangeTable");
							this.ViewState.Remove("TablePlace");
							this.DataBindComplexTableShow(this._Complex.Tables);
							break;
						}
					}
				}

				this.ViewState["ComplexRule"]=this._Complex ;
				this.SearchParameteTable1.Hide();
			}
			else
			{
				// Add mode loads the parameter with its detail, appends the new table right away
				// and marks InsertLastTable. It also keeps the table in ViewState under
				// "ComplextTable" and opens ExpressionEditor2 for its relation. The editor's OK or
				// cancel later removes this appended copy.
				ComplexRuleParameterTable cpt=new ComplexRuleParameterTable ();
				Salary.Rule.Parameter.Parameter Table = ParameterDataAccess.SearchByID(SearchParameteTable1.ParaID, new
					WebContext(this));
				Table.LoadDetail (new WebContext (this));
				cpt.Table =Table;
				cpt.Alias = SearchParameteTable1.TableAlias;
				this.ViewState["InsertLastTable"] ="InsertLastTable";
				// Inserting at Count is the same as appending at the end.
				this._Complex.Tables.Insert ( this._Complex.Tables.Count ,cpt );
				this.ViewState["ComplextTable"] =cpt;
				this.ExpressionEditor2.Expression ="";
				this.SearchParameteTable1.Hide();
				this.ExpressionEditor2.Show();
			}
		}
		//点击取消
		private void SearchParameteTable1_Cancel (object sender, System.EventArgs e)
		{
			// The edit flags are cleared only when TablePlace is also present.
			if ( this.ViewState["ChangeTable"] !=null && this.ViewState["ChangeTable"].ToString()=="ChangeTable")
			{
				if ( this.ViewState["TablePlace"]!=null )
				{	
					this.ViewState.Remove("ChangeTable");
					this.ViewState.Remove("TablePlace");
				}
			}
			this.SearchParameteTable1.Hide();
		}	
		private void AddTableName() 
		{
			this.ExpressionEditor2.Fields = this.DFM.DFC;
			this.ExpressionEditor2.AttachFixFields ();

				int I=0;
				for (int i=0;i<this._Complex.Tables.Count;i++) 
			{
					for (int j=0;j<this._Complex.Tables[i].Table.Divs.Count;j++) 
				{
					this.ExpressionEditor2.InsertKeyword (I,new  NameValue ("$"+this._Complex.Tables[i].Table.Divs[j].Name ,this._Complex.Tables[i].Alias +".div_"+(j+1).ToString()) );
					I++;

				}

                for (int j = 0; j < this._Complex.Tables[i].Table.Vals.Count; j++)
				{
					this.ExpressionEditor2.InsertKeyword (I,new  NameValue ("$"+this._Complex.Tables[i].Table.Vals[j].Name ,this._Complex.Tables[i].Alias +".val_"+(j+1).ToString()) );
					I++;

				}
			}
				this.ExpressionEditor2.BindKeywords ();
		}
		#endregion

		#region 运行
						

		/// <summary>
		/// Runs after every event handler on each request. It refreshes the keywords and clears
		/// ExpressionEditor2, then fills it from the pending edit. The priority is the where
		/// clause, then a value item expression, then a table relation. Finally it redraws the
		/// where button and both grids.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			this.AddTableName();

			this.ExpressionEditor2.Expression="";
			if ((this.ViewState["Edit"] != null) && (this.ViewState["Edit"].ToString() == "Where"))
			{
				this.ExpressionEditor2.Expression =this._Complex.WhereClause.Exp ;
			}
			else if ((this.ViewState["Change"] != null) && (this.ViewState["UpdatePlace"] !=null) && (this.ViewState["Change"].ToString() == "ChangeExpr"))
			{
				string pos= this.ViewState["UpdatePlace"].ToString();
				// UpdatePlace must parse as an integer before it is used as an index into
				// ValueSettings.
				if ( PowerTools.IsInteger ( pos) )
					this.ExpressionEditor2.Expression =this._Complex.ValueSettings[int.Parse(this.ViewState["UpdatePlace"].ToString())].Exp.Exp ; 
			}
			else if ((this.ViewState["ComplexChange"] != null) && (this.ViewState["ComplexUpdatePlace"] !=null) && (this.ViewState["ComplexChange"].ToString()=="ChangeComplex"))
			{
				string pos= this.ViewState["ComplexUpdatePlace"].ToString();
				// Only an existing relation is loaded. A table without one leaves the editor
				// empty.
				if ( PowerTools.IsInteger ( pos) &&this._Complex.Tables[int.Parse(pos ) ].Relation !=null)
					this.ExpressionEditor2.Expression =this._Complex.Tables[int.Parse(pos) ].Relation.Exp  ;
			}

			this.Bind("Where");
			this.DataBindComplexItems(_Complex.ValueSettings);
			this.DataBindComplexTableShow(this._Complex.Tables );

			base.OnPreRender (e);
		}		
		#endregion

		/// <summary>
		/// Loads the current condition into ExpressionEditor1 and sets Edit, which EditOK needs to
		/// know what to update.
		/// </summary>
		private void BtnCondition_Click(object sender, System.EventArgs e)
		{
			this.ExpressionEditor1.Title = "编辑表达式";
			this.ExpressionEditor1.Expression = _Complex.Condition.Exp;
			this.ExpressionEditor1.Show();
			this.ViewState["Edit"] = "Condition";
		}
		/// <summary>
		/// Only sets the marker. OnPreRender sees Edit = "Where" and fills the editor with the
		/// current where clause.
		/// </summary>
		private void BtnWhere_Click(object sender, System.EventArgs e)
		{
			this.ExpressionEditor2.Show();
			this.ViewState["Edit"] = "Where";
		}
		#region 规则说明
		/// <summary>
		/// Registers a startup script that opens the rule description page in a modal window for
		/// this rule's ID. The key "Load" allows one such script per page.
		/// </summary>
		private void BtnDescription_Click(object sender, System.EventArgs e)
		{
			string url="../RuleDescripForm.aspx?notmastered=yes&ruleid="+this._Complex.RuleID;
			string theScript = "<script>window.showModalDialog('"+url+"','','status=no;scroll=no;help=no;');</script>";
			this.Page.RegisterStartupScript ("Load",theScript);
		}
		#endregion
		/// <summary>
		/// Writes a new exchange file under the application's Temp folder with a Guid name, adds
		/// this rule as its entity, and fills the comment with the working date, today's date and
		/// the logged-on user's real name. It then generates the file. With no error messages, the
		/// file goes into Session and the browser is sent to the download page. Otherwise the
		/// messages are shown one per line.
		/// </summary>
		private void btnExport_Click( object sender, EventArgs e)
		{
			this.Dialog  = new WebCommonDialog(Page);
			WebContext context = new WebContext(this.Page);

			string exchangeFile = ApplicationConfiguration.ApplicationFilePath + "\\Temp\\"+System.Guid.NewGuid().ToString() + ".exchange";
			Salary.Feedback.Exchange exchange = Salary.Feedback.Exchange.GetBlank(exchangeFile);
			exchange.AddEntity("工资计算方法" , this._Complex.RuleID.ToString() , this._Complex.Rule.RuleName);

			Salary.Feedback.DTOComment comment = exchange.GetComment();
			comment.WorkingDate = TimeController.CurrentDate(context);
			comment.BuildDate = System.DateTime.Today;
			comment.Builder = context.Logon.RealName;
			exchange.SetComment(comment);

			exchange.Generate(context);

			string[] message = exchange.ErrorMessage;
			if(message.Length == 0)
			{
				FileInfo tempFile = new FileInfo(exchangeFile);
				Session["FileInfo"]=tempFile;

				// The download name is the rule name followed by the working date as yyyy-MM-dd
				// and ".exchange". DeleteFile=yes is passed to the download page along with it.
				string downFileName = DateFormat.Format(TimeController.CurrentDate(context), "yyyy-MM-dd") + ".exchange";
				this.Page.Response.Redirect(this.Request.ApplicationPath.TrimEnd('/')+"/Common/FileDownload.aspx?FileName="+
					this._Complex.Rule.RuleName+downFileName+
					"&DeleteFile=yes", false);
			}
			else
			{
				Dialog.ShowMessage("发生如下错误\r\n" + string.Join("\r\n", message));
			}
		}
	}
}
