/*
 * Lets a user browse salary data fields by table tab, data type and employee-type selection, and
 * open an editor for an existing field or a free one. On every request OnPreRender calls
 * ChangeFields, which reloads the common and free field lists through DataFieldManager; SetFields
 * then renders one postback button per matching field and binds the matching free fields to
 * DdlFree. A field button and BtnAddField both lead to BtnAddField_Click, which loads the field's
 * history into FieldEditModule1. That module's OK and Stop events save or stop the field inside a
 * transaction and then call FieldDictionary.Sync. The time scope, ES, the edited field, add mode
 * and the dirty flag are kept in ViewState so they survive postbacks.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Fetch.WebControls;

using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.DataConfig.Field;

namespace Salary.Web.DataConfig
{
	public class FieldManagerForm : System.Web.UI.Page
	{
		#region 控件声明

		protected Fetch.WebControls.WebTabItem WebTabItem1;
		protected Fetch.WebControls.WebTabItem WebTabItem2;
		protected Fetch.WebControls.WebTabItem Webtabitem3;
		protected Fetch.WebControls.WebTab WebTab1;
		protected System.Web.UI.WebControls.RadioButtonList rbDataType;
		protected System.Web.UI.WebControls.DropDownList ddlSort;
		protected Fetch.WebControls.ImageTextButton BtnEtype;
		protected System.Web.UI.WebControls.Panel PnlFields;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.DropDownList DdlFree;
		protected Fetch.WebControls.TextButton BtnAddField;
		protected Fetch.WebControls.TextButton BtnTimeScope;
		
		/// <summary>
		/// Raises OK, Stop and CANCEL, which are handled by FieldEditModule1_OK,
		/// FieldEditModule1_Stop and FieldEditModule1_CANCEL below.
		/// </summary>
		protected FieldEditModule FieldEditModule1;
		protected Salary.Web.Common.Time.TimeScopeModule TimeScopeModule1;
		/// <summary>
		/// Its ReturnValue carries the chosen employee-type selection string back to
		/// ModalDialog1_SelectOK.
		/// </summary>
		protected Fetch.WebControls.ModalDialog ModalDialog1;
		protected Fetch.WebControls.TextButton TextButton1;
		protected Fetch.WebControls.WebTabItem Webtabitem4;
		protected Fetch.WebControls.WebTabItem Webtabitem5;

		#endregion

		#region 成员

		/// <summary>
		/// These are plain fields, not ViewState, so each request starts with them null;
		/// ChangeFields replaces both lists during PreRender.
		/// </summary>
		private Salary.Common.Field.DataFieldCollection _DFC = null;
		private Salary.Common.Field.DataFieldCollection _FreeFields = null;

		private Salary.Common.Field.DataFieldCollection DFC
		{
			get
			{
				// If nothing has been assigned yet, the common ext field list for the current ES
				// is loaded; ChangeFields later assigns a list that depends on the data type.
				if(_DFC == null)
				{
					Salary.Common.Context.WebSystemContext context = new WebSystemContext(this.Page);
					_DFC = DataFieldManager.GetCommonExtFields(this.ES, new TimeScope(context),
						context);
				}
				return _DFC;
			}
			set
			{
				_DFC = value;
			}
		}

		private Salary.Common.Field.DataFieldCollection FreeFields
		{
			get
			{
				if(_FreeFields == null)
				{
					Salary.Common.Context.WebSystemContext context = new WebSystemContext(this.Page);
					// CurrentTable is null when the active tab is outside 0–4, and that null is
					// passed on here.
					_FreeFields = DataFieldManager.GetFreeFields(this.CurrentTable, null, this.ES, new TimeScope(context),
						context);
				}
				return _FreeFields;
			}
			set
			{
				_FreeFields = value;
			}
		}

		#endregion

		#region ViewState

		/// <summary>
		/// Stores the DataField being edited, so that the OK and Stop handlers, which run on a
		/// later postback, know which field to act on; anything kept in ViewState must be
		/// serializable.
		/// </summary>
		private Salary.Common.Field.DataField Field
		{
			get
			{
				object v = this.ViewState["DataField"];
				if(v==null)
					return null;
				else
					return (DataField)v;
			}
			set
			{
				this.ViewState["DataField"]	 = value;
			}
		}

		private Salary.Common.Time.TimeScope Time
		{
			get
			{
				object v = this.ViewState["TimeScope"];
				// The default scope runs from the current date to the max date, with the current
				// date as its view point; it is not written back, so each read rebuilds it until
				// the setter runs.
				if(v==null)
				{
					Salary.Common.Context.WebContext context = new WebContext(this.Page);
		
					Salary.Common.Time.TimeScope ts = new Salary.Common.Time.TimeScope(
						TimeController.CurrentDate(context),
						TimeController.MaxDate(),
						TimeController.CurrentDate(context));
					return ts;
				}
				else
					return (TimeScope)v;
			}
			set
			{
				this.ViewState["TimeScope"]	 = value;
			}
		}

		private Salary.Common.Etype.EtypeSelection ES
		{
			get
			{
				// Only the string form is stored, with "*0" used when none is present; each read
				// builds a new EtypeSelection, so only assignment through the setter persists a
				// change.
				object v = this.ViewState["EtypeSelection"];
				if(v==null)
					v = "*0";
				return new EtypeSelection((string)v);
			}
			set
			{
				this.ViewState["EtypeSelection"]	 = value.ToString();
				// Reads ES back after storing it, so the tooltip shows the value that was just
				// saved.
				this.BtnEtype.ToolTip = "当前选择：\r\n" + this.ES.ToStringInHZ();
			}
		}

		#endregion

		#region 属性

		private Salary.Common.Field.SupportedType CurrentType
		{
			get
			{
				return new SupportedType(this.rbDataType.SelectedValue);
			}
			set
			{
				this.rbDataType.SelectedValue = value.ShortName ;
			}
		}

		private Salary.Common.Field.DataTable CurrentTable
		{
			get
			{
				// Maps the tab index to a table: 0 EmployeeFix, 1 EmployeeUnFix, 2 DepartmentFix,
				// 3 DepartmentUnFix, 4 Section; any other index gives null. The setter leaves
				// ActiveTab unchanged when the value matches none of these.
				switch(this.WebTab1.ActiveTab)
				{
					case 0:
						return DataTable.EmployeeFix;
					case 1:
						return DataTable.EmployeeUnFix;
					case 2:
						return DataTable.DepartmentFix;
					case 3:
						return DataTable.DepartmentUnFix;
					case 4:
						return DataTable.Section;
					default:
						return null;
				}
			}
			set
			{
				if(value == DataTable.EmployeeFix) this.WebTab1.ActiveTab = 0;
				if(value == DataTable.EmployeeUnFix) this.WebTab1.ActiveTab = 1;
				if(value == DataTable.DepartmentFix) this.WebTab1.ActiveTab = 2;
				if(value == DataTable.DepartmentUnFix) this.WebTab1.ActiveTab = 3;
				if(value == DataTable.Section) this.WebTab1.ActiveTab = 4;
			}
		}

		#endregion

		#region Pig

		private Fetch.Common.WebCommonDialog Dialog;

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{

			// The module and dialog events are subscribed on every load so that their events can
			// fire on postbacks.
			this.FieldEditModule1.OK +=new EventHandler(FieldEditModule1_OK);
			this.FieldEditModule1.Stop +=new EventHandler(FieldEditModule1_Stop);
			this.FieldEditModule1.CANCEL +=new EventHandler(FieldEditModule1_CANCEL);
			this.ModalDialog1.SelectOK +=new EventHandler( ModalDialog1_SelectOK);
			this.TimeScopeModule1.OK +=new EventHandler(TimeScopeModule1_OK);

			Dialog = new  Fetch.Common.WebCommonDialog(this.Page); 

			if(!this.Page.IsPostBack)
			{
				this.TimeScopeModule1.Scope = this.Time;
				this.dirty = true;

				// Example: ?etype=3 sets ES to EtypeSelection("+3"); an empty or non-integer value
				// is ignored and ES keeps its default.
				if(Request["etype"] != null && Request["etype"] != "" && Fetch.Common.PowerTools.IsInteger(Request["etype"]))
					this.ES = new EtypeSelection("+"  + Request["etype"] );	

				this.rbDataType.SelectedValue = SupportedType.Decimal.ShortName;
				this.rbDataType.DataBind();

				Salary.Common.Context.WebContext context = new WebContext(this.Page);
				this.BtnTimeScope.ToolTip = this.Time.ToStringInHZ(context);
			}
			else
			{
				// This cast relies on the first request having stored the flag through the dirty
				// setter.
				this.dirty = (bool)this.ViewState["Dirty"];
			}
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.WebTab1.TabIndexChanged += new EventHandler(this.WebTab1_TabIndexChanged);
			this.BtnEtype.Click += new EventHandler(this.BtnEtype_Click);
			this.rbDataType.SelectedIndexChanged += new EventHandler(this.rbDataType_SelectedIndexChanged);
			this.BtnTimeScope.Click += new EventHandler(this.BtnTimeScope_Click);
			this.ddlSort.SelectedIndexChanged += new EventHandler(this.ddlSort_SelectedIndexChanged);
			this.BtnAddField.Click += new EventHandler(this.BtnAddField_Click);
			this.Load += new EventHandler(this.Page_Load);

		}
		#endregion
		
		/// <summary>
		/// Runs after all postback event handlers, so the rebuilt lists reflect any tab, type, ES,
		/// time or sort change made in this request.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			ChangeFields();					
			base.OnPreRender (e);
		}

		#region Private Function

		private void ChangeFields()
		{
			Salary.Common.Context.WebContext context = new WebContext(this.Page,true);
			// Ext fields are loaded without regard to the table; every other type loads the common
			// fields of the current table.
			if(this.CurrentType  == SupportedType.ExtField)
			{
				this.DFC =DataFieldManager.GetCommonExtFields(this.ES, new TimeScope(context),
					context);
			}
			else
			{
				this.DFC =DataFieldManager.GetCommonFields(this.CurrentTable,null,this.ES, new TimeScope(context)
					,context);
			}

			this.FreeFields = DataFieldManager.GetFreeFields(this.CurrentTable, null,this.ES, new TimeScope(context), 
				context);
			
			// The context is closed once both lists are loaded, before SetFields renders them.
			context.Close();

			dirty = false;

			SetFields();			
		}

		private void SetFields()
		{
			// Keys are FieldName when ddlSort is "0" and FieldDesc otherwise, so the buttons come
			// out in key order; a repeated key overwrites the earlier entry, so two fields both
			// described as "Bonus" under description sort yield one button.
			System.Collections.SortedList fieldList = new SortedList();
			ArrayList freeList = new ArrayList();
					
			for(int i=0;i<this.DFC.Count;i++)
			{
				if(this.DFC[i].DataType == this.CurrentType)
				{
					// Ext fields pass this check whatever their table.
					if(this.DFC[i].Table == this.CurrentTable || this.CurrentType == SupportedType.ExtField)
					{
						if(this.ddlSort.SelectedValue == "0")
							fieldList[this.DFC[i].FieldName] = this.DFC[i];		
						else
							fieldList[this.DFC[i].FieldDesc] = this.DFC[i];
					}
				}
			}


			// The buttons are rebuilt on every request, so they have no server events of their
			// own.
			this.PnlFields.Controls.Clear();
			for(int i=0;i<fieldList.Count;i++)
			{
				Fetch.WebControls.TextButton tb = new TextButton();
				tb.Text = ((DataField)fieldList.GetValueList()[i]).FieldDesc;
				tb.Width = Unit.Parse("100px");
				tb.BackColor = this.PnlFields.BackColor;
				tb.ToolTip = tb.Text + "\r\n" + 	((DataField)fieldList.GetValueList()[i]).FieldName;
				tb.CssClass= "button";
				this.PnlFields.Controls.Add(tb);
				tb.Enabled = this.PnlFields.Enabled;
				// The script posts back as BtnAddField with the field name as the event argument,
				// so BtnAddField_Click handles the click.
				tb.ClientScript = 
					this.Page.GetPostBackEventReference(this.BtnAddField, ((DataField)fieldList.GetValueList()[i]).FieldName)
					+ ";return";
			}

			for(int i=0;i<this.FreeFields.Count;i++)
			{
				if(this.FreeFields[i].DataType == this.CurrentType)
				{
					// Free ext-employee fields are offered for every tab, together with those of
					// the current table.
					if(this.FreeFields[i].Table == this.CurrentTable ||
						this.FreeFields[i].Table == DataTable.ExtEmployee	)
						freeList.Add(this.FreeFields[i]) ;
					
				}
			}

			this.DdlFree.DataSource = freeList;
			this.DdlFree.DataBind();


		}


		#endregion

		#region Event

		/// <summary>
		/// Only the two employee tables show the employee-type button; the lists themselves reload
		/// in PreRender.
		/// </summary>
		private void WebTab1_TabIndexChanged(object sender, System.EventArgs e)
		{
			this.dirty = true;
			if(this.CurrentTable == DataTable.EmployeeFix || this.CurrentTable == DataTable.EmployeeUnFix)
			{
				this.BtnEtype.Visible = true;
			}
			else
			{
				this.BtnEtype.Visible = false;
			}
		}

		private void ModalDialog1_SelectOK(object sender, EventArgs e)
		{
			this.dirty = true;
			this.ES = new EtypeSelection(this.ModalDialog1.ReturnValue);
		}

		private void BtnEtype_Click(object sender, System.EventArgs e)
		{
			this.ModalDialog1.Visible = true;	
			this.ModalDialog1.Url = "/Common/Etype/EtypeSelectCover.aspx?Value=" + System.Web.HttpUtility.UrlEncode(ES.ToString());
		}

		private void BtnAddField_Click(object sender, System.EventArgs e)
		{
			// This holds the FieldName when a generated field button caused the postback;
			// otherwise it is empty and the free field selected in DdlFree is used instead.
			string FieldToAdd = this.Page.Request.Form["__EVENTARGUMENT"];		

			if(this.DdlFree.SelectedValue == "" && FieldToAdd == "")
				return;

			Salary.Common.Context.WebContext context = new WebContext(this.Page);

			bool addMode = false;

			if(FieldToAdd == "")
			{
				// Adding a free field is allowed only while the view point is today's date;
				// otherwise the click returns silently.
				if(this.Time.ViewPoint != TimeController.CurrentDate(context))
				{
					return;
				}
										
				FieldToAdd = this.DdlFree.SelectedValue;

				addMode = true;
			}

			// Recorded so that the OK and Stop handlers on a later postback know whether the
			// editor was opened for a new field.
			this.ViewState["AddMode"] = addMode;
			
			// Instance
			DataField df = new DataField(FieldToAdd,"");
			this.Field = df;	
			this.FieldEditModule1.Init(df, this.DFC);

			FieldCollection History;

			// For an existing field, its history for the current time scope and ES is read through
			// FieldManager.
			if(!addMode)
			{
				context = new WebContext(this.Page,true);

				FieldManager FM = new FieldManager(this.Time, this.ES, df,context);

				History = FM.GetFieldCollection(false,context);
				context.Close();
			}
			else	// 新增项目
			{
				History = new FieldCollection();
				
				// For a new field, the history is a single Field for the first etype in ES; ext
				// fields use their name as both description and alias.
				Field f = new Field(this.ES.AllEtypes[0], df.FieldName);
				
				if(f.DataType == SupportedType.ExtField)
				{
					f.FieldDesc = df.FieldName;
					f.Alias = df.FieldName;
				}
				
				History.Add(f);
			}

			this.FieldEditModule1.Bind(History);
			this.FieldEditModule1.Show();

			this.FieldEditModule1.Title = df.FieldName + "&nbsp;（" + df.TableNameInZh + ","  + df.DataType.FullNameInZH + "）&nbsp;" 
				+this.Time.ToStringInHZ(context);

		}

		private void FieldEditModule1_OK(object sender, EventArgs e)
		{
			// The AddMode value read here was stored by BtnAddField_Click.
			bool addMode = (bool)this.ViewState["AddMode"];
			this.ViewState["EditMode"]= false;
					
			DataField df = this.Field;

			// 初始化

			Salary.Common.Context.WebContext context = new WebContext(this.Page);
	

			// Saving happens only when the view point is today's date; otherwise the editor is
			// hidden and nothing is written.
			if(this.Time.ViewPoint != TimeController.CurrentDate(context))
			{
				this.FieldEditModule1.Hide();
				return;
			}

			FieldManager FM = new FieldManager(this.Time, this.ES, df,context);			

			// 开启事务

			context.BeginTrans();		
			
			try
			{			
				// 更新
				FM.Update(this.FieldEditModule1,context);
							
				// 提交			
				context.Commit();
				// The sync runs only after the commit, so a failed update never reaches it; on
				// error the transaction is rolled back, the error is shown and the editor stays
				// open.
				FieldDictionary.Sync(context);
			
				this.dirty = true;
		
				context.Close();
		
				// 返回
				this.FieldEditModule1.Hide();		
			}
			catch(Exception ex2)
			{	
				context.Rollback();
				context.Close();
				this.Dialog.ShowError("保存项目定义时出现错误", ex2);
			}

		}

		private void rbDataType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Starts true, and the setter mirrors the value into ViewState so that the next postback
		/// can restore it.
		/// </summary>
		private bool _dirty = true;

		private bool dirty
		{
			get
			{
				return _dirty;
			}
			set
			{
				this.ViewState["Dirty"] = value;
				_dirty = value;
			}
		}

		#endregion
		private void BtnTimeScope_Click(object sender, System.EventArgs e)
		{
			this.TimeScopeModule1.Show();
		}	

		private void TimeScopeModule1_OK(object sender, EventArgs e)
		{
			// The new scope is used when the lists reload in PreRender.
			this.Time = this.TimeScopeModule1.Scope;
			Salary.Common.Context.WebContext context = new WebContext(this.Page);
			this.BtnTimeScope.ToolTip = this.Time.ToStringInHZ(context);
			this.dirty = true;
		}

		private void FieldEditModule1_Stop(object sender, EventArgs e)
		{
			bool addMode = (bool)this.ViewState["AddMode"];	
			// Does nothing when the editor was opened for a new free field; otherwise the field is
			// stopped under the same view-point rule and in its own transaction.
			if(addMode)		
				return;
			this.ViewState["AddMode"]= false;
		
			DataField df = this.Field;

			// 初始化

			Salary.Common.Context.WebContext context = new WebContext(this.Page);

			if(this.Time.ViewPoint != TimeController.CurrentDate(context))
			{
				this.FieldEditModule1.Hide();
				return;
			}

			FieldManager FM = new FieldManager(this.Time, this.ES, df,context);			

			// 开启事务

			context.BeginTrans();		
			
			try
			{			
				// 更新
				FM.Stop(context);
			
			
				// 提交			
				context.Commit();	
				this.dirty = true;
				FieldDictionary.Sync(context);
				context.Close();
			}
			catch(Exception ex2)
			{	
				context.Rollback();
				context.Close();
				this.Dialog.ShowError("停用项目时出现错误", ex2);
			}
		}

		private void FieldEditModule1_CANCEL(object sender, EventArgs e)
		{
			// Clears the mode so that a later Stop or OK does not treat the next field as new.
			this.ViewState["AddMode"] = false;
		}

		private void ddlSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
