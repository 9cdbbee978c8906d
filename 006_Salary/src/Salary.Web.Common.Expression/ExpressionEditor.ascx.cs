/*
 * Provides a dialog control for editing an expression, keeping it as raw text in HidExp and as
 * display text in HidExpDisp. A Translater made in OnInit converts between the two, and the style,
 * Expression and keyword members depend on it. Keywords come from Fields, AttachFixFields or
 * InsertKeyword and are shown in RptKeyword. The first two also save them in ViewState so
 * Page_Load can restore them on postback. OnPreRender wires the client editor script to the hidden
 * fields, and the copy and paste buttons move text through session state.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Salary.Common.Expression;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Etype;

using System.Web.UI;
using System.Web.UI.WebControls;

using Fetch.WebControls ; 
using Salary.Common.Field;

using Fetch;
using Fetch.Common;
using Fetch.WebControls;
using Salary.DataAccess;
using Salary.Common;



namespace Salary.Web.Common.Expression
{
	/// <summary>
	///		ExpressionEditor 的摘要说明。
	/// </summary>
	public class ExpressionEditor : PanleDialogBase
	{
		/// <summary>
		/// Field keywords shown in RptKeyword and attached to the translater; rebuilt from
		/// ViewState on postback.
		/// </summary>
		private NameValueCollection _Keywords=new NameValueCollection();
		private Translater translater;
		public ExpressionStyle ExpressionStyle
		{
			get
			{
				// Delegates to the translater, so reading or setting it before OnInit has run
				// throws a NullReferenceException.
				return this.translater.expressionStyle;
			}
			set
			{
				this.translater.expressionStyle=value;
			}
		}

		public Translater Translater
		{
			get
			{
				return this.translater;
			}
			set
			{
				translater=value;
			}
		}
		public string Title="";
		public Salary.Common.Field.DataFieldCollection Fields
		{
			set
			{

				// Keys are the description plus the loop index, so duplicate descriptions stay
				// distinct while sorting by description: Tax, Base, Tax at indexes 0 to 2 give
				// keys Tax0, Base1, Tax2 and the order Base, Tax, Tax.
				SortedList s=new SortedList();

				Fetch.Common.NameValueCollection nvc=new Fetch.Common.NameValueCollection();

				for(int i=0;i<value.Count;i++)
				{
					//如果不是外部引用

					if( !value[i].IsExt)
					{
						NameValue row=new NameValue(value[i].FieldDesc ,value[i].FieldName);
						s.Add((value[i].FieldDesc + i.ToString()),row);
					}

				}


				for(int i=0;i<s.Count;i++)
				{
					nvc.Add((NameValue)s.GetValueList()[i]);
				}

				this._Keywords=nvc;


				this.RptKeyword.DataSource=this._Keywords;
				this.RptKeyword.DataBind();

				// Saved under this control's UniqueID so Page_Load can rebuild the list after a
				// postback.
				this.ViewState[this.UniqueID + "_KW"]=this._Keywords;

				// Clearing first makes the translater's keywords match exactly the new list.
				this.translater.ClearKeywords();

				this.translater.AttechKeywords(this._Keywords);
			}
		}

		public void AttachFixFields()
		{

			CommonUseDataFieldCollection cusdfc=new CommonUseDataFieldCollection();
			// Walking backwards while inserting at 0 puts the common-use fields at the front in
			// their own order; the in-common-use fields are then appended at the end.
			for(int i=cusdfc.Count-1;i>=0;i--)
			{
				NameValue row=new NameValue(cusdfc[i].FieldDesc ,cusdfc[i].FieldName);
				this._Keywords.Insert(0,row);
				this.translater.AttechKeyword(row);
			}
			InCommonUseDataFieldCollection inUsedfc=new InCommonUseDataFieldCollection();
			for(int i=0;i<inUsedfc.Count;i++)
			{
				NameValue row=new NameValue(inUsedfc[i].FieldDesc ,inUsedfc[i].FieldName);
				this._Keywords.Add(row);
				this.translater.AttechKeyword(row);
			}
			this.RptKeyword.DataSource=this._Keywords;
			this.RptKeyword.DataBind();

			this.ViewState[this.UniqueID + "_KW"]=this._Keywords;

			// After the list is rebound and saved, the translater is reset to the whole list, so
			// its final set equals _Keywords including the rows attached one by one above.
			this.translater.ClearKeywords();

			this.translater.AttechKeywords(this._Keywords);
		}

		public string Expression
		{
			get
			{
				return this.HidExp.Value;
			}
			set
			{
				// The translation uses the current ExpressionStyle, so set the style before the
				// expression.
				this.HidExp.Value=value;
				this.HidExpDisp.Value=this.translater.Translate(value);
			}
		}
		protected Panel DivParent;
		protected System.Web.UI.WebControls.Repeater RptFunction;
		protected System.Web.UI.WebControls.Repeater RptFixKeyword;
		protected System.Web.UI.WebControls.Repeater RptKeyword;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ExpressionEditor_DivKeywords;
		protected Fetch.WebControls.TextButton TextButton1;
		protected Fetch.WebControls.TextButton TextButton2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.Literal TitleBar;
		protected Fetch.WebControls.ImageButton BtnCopy;
		protected Fetch.WebControls.ImageButton BtnPaste;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidExp;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidExpDisp;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HidFocus;
		protected System.Web.UI.WebControls.DropDownList DdlEnums;

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
			// Created after base.OnInit, so members that use the translater work only from this
			// point on.
			this.translater=new Translater(new WebContext(this.Page) );
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
			this.TextButton1.Click += new System.EventHandler(this.TextButton1_Click);
			this.TextButton2.Click += new System.EventHandler(this.TextButton2_Click);
			this.BtnPaste.Click += new System.EventHandler(this.BtnPaste_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			// OK and Cancel both hide the dialog before raising their event.
			Hide();
			OnOK(e);

		}

		private void TextButton2_Click(object sender, System.EventArgs e)
		{
			Hide();
			OnCANCEL(e);
		}


		private void Page_Load(object sender, System.EventArgs e)
		{
			// Exposes the application root path to client script as ___Root on every request.
			this.Page.RegisterStartupScript("ApplicationRootPath",
				"<script language=JavaScript>var ___Root='"+this.Page.Request.ApplicationPath+"';</script>");

			if(!this.Page.IsPostBack)
			{
				WebContext Context=new WebContext(this.Page, true);
				Salary.Common.Enum.Enum[] enums=(EnumDataAccess.Enums(Context)) ;
				Context.Close();

				// The list starts with an empty item, then an "etype" entry, then one item per
				// enum valued by its ID: the same two kinds of value Enum.aspx answers to.
				this.DdlEnums.Items.Add(new ListItem("",""));
				this.DdlEnums.Items.Add(new ListItem("人员类型","etype"));
				for(int i=0;i<enums.Length;i++)
				{
					this.DdlEnums.Items.Add(new ListItem(enums[i].Name,enums[i].ID.ToString()));
				}

				this.RptFixKeyword.DataSource=Translater.FixKeywords;
				this.RptFixKeyword.DataBind();


				// Any style other than JavaScript lists the SQL functions, JavaScript lists the JS
				// functions; both then add one entry per precondition, shown by name and valued
				// "PreCondition:" plus the name.
				if(this.ExpressionStyle != ExpressionStyle.JavaScript )
				{

					NameValueCollection nvc=new NameValueCollection();
					for(int i=0;i<Translater.SqlFunctions.Count;i++)
					{
						nvc.Add(Translater.SqlFunctions[i]);
					}
					for( int i=0; i < Salary.Common.Expression.Expression.PreCondition.Condition.Rows.Count; i ++)
					{
						NameValue row=new NameValue(
							(string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"],
							"PreCondition:"+(string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"]);
						nvc.Add(row);
					}

					RptFunction.DataSource =nvc;

				}
				else
				{
					NameValueCollection nvc=new NameValueCollection();
					for(int i=0;i<Translater.JsFunctions.Count;i++)
					{
						nvc.Add(Translater.JsFunctions[i]);
					}
					for( int i=0; i < Salary.Common.Expression.Expression.PreCondition.Condition.Rows.Count; i ++)
					{
						NameValue row=new NameValue(
							(string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"],
							"PreCondition:"+(string)Salary.Common.Expression.Expression.PreCondition.Condition.Rows[i]["Name"]);
						nvc.Add(row);
					}
					RptFunction.DataSource=nvc;
				}
				RptFunction.DataBind();

			}
			else
			{


				// On postback the keywords saved by Fields or AttachFixFields are restored and
				// reattached to the translater; without a saved entry the list starts empty.
				object tmp=this.ViewState[this.UniqueID + "_KW"];
				if(tmp==null)
				{
					this._Keywords=new NameValueCollection();
				}
				else
				{
					this._Keywords=(NameValueCollection)tmp;

					this.RptKeyword.DataSource=this._Keywords;
					this.RptKeyword.DataBind();

					this.translater.AttechKeywords(this._Keywords);

				}
				// The enum list goes back to its empty first item on every postback.
				DdlEnums.SelectedIndex=0;
			}
		}

		public void BindKeywords()
		{
			this.RptKeyword.DataSource=this._Keywords;
			this.RptKeyword.DataBind();
		}
		/// <summary>
		/// Inserts at index and attaches only this keyword to the translater; it neither rebinds
		/// RptKeyword nor writes ViewState, so call BindKeywords to show the list.
		/// </summary>
		public void InsertKeyword(int index,NameValue nv)
		{
			_Keywords.Insert( index,nv);
			NameValueCollection TmpNvc = new NameValueCollection();
			TmpNvc.Add(nv);
			this.translater.AttechKeywords(TmpNvc);
		}


		protected override void OnPreRender(EventArgs e)
		{
			// With no keyword list the method returns before the title, style files and scripts
			// below are set up.
			if(_Keywords==null )
				return;

			TitleBar.Text=Title+"--表达式编辑器";

			base.OnPreRender (e);

			WebPowerTools.RegistCssFile(Page,"/css/Common.css");

			WebPowerTools.RegistCssFile(Page,"/css/button.css");

			WebPowerTools.RegistScriptFile(Page,"/Common/Expression/ExpressionEditor.js");

			// The OK button first copies the client editor's raw and display strings into the
			// hidden fields, so the posted form carries the edited text to Expression.
			TextButton1.ClientScript+="ExpressionEditor_pre_submit();";

			// Loads the hidden values into the client editor and initialises it. It also defines
			// beforePaste, which stores the client focus position in HidFocus for BtnPaste_Click.
			Page.RegisterStartupScript("ExpressionEditorInitBlock",
				@"<script>
ExpressionEditor_input_expression=Form1.all."+this.HidExp.ClientID +@".value;
ExpressionEditor_input_display=Form1.all."+this.HidExpDisp.ClientID +@".value;
function ExpressionEditor_pre_submit()
{
Form1.all."+this.HidExp.ClientID +@".value=ExpressionEditor_returnString();
Form1.all."+this.HidExpDisp.ClientID +@".value=ExpressionEditor_returnString_Display();
}
ExpressionEditor_Init();
function beforePaste(){Form1.all."+this.HidFocus.ClientID +@".value=ExpressionEditor_onFocus;}</script>
");
		}

		protected override System.Web.UI.Control[] MainPanel()
		{
			// These controls are returned to the base class as this dialog's panels.
			return  new Control[]{this.DivParent,this.ifr_DivParent};
		}

		private void  BtnCopy_Click(object sender, System.EventArgs e)
		{
			// Uses the session key PastedExpression, which is separate from the CopiedExpression
			// key used by CopyPastExpression.aspx.
			this.Page.Session["PastedExpression"]=this.Expression;

		}

		private void BtnPaste_Click(object sender, System.EventArgs e)
		{
			object o=this.Page.Session["PastedExpression"];
			
			// Nothing happens when the session holds no pasted text.
			if(o==null ||(string)o=="")
				return ;
			string exitFocus=this.HidFocus.Value;
			// A non-integer focus counts as 0, and a focus past the last token is clamped to the
			// last one.
			if(!PowerTools.IsInteger (exitFocus))
				exitFocus="0";
			int focus=int.Parse(exitFocus);
			// Splits on single spaces and puts the pasted text after the token at focus: "a + b"
			// with focus 1 and pasted X gives "a + X b". An empty expression gives " X".
			string[] exps=this.Expression.Split(" ".ToCharArray());
			if(exps.Length-1<focus)
				focus=exps.Length-1;

			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			for(int i=0;i<=focus;i++)
			{
				sb.Append (exps[i]);
				sb.Append(" ");
			}
			sb.Append (o.ToString());
			for(int i=focus+1;i<exps.Length;i++)
			{
				sb.Append(" ");
				sb.Append (exps[i]);
			}
			this.Expression=sb.ToString();
		}



	}
}
