/*
 * Provides a dialog control that lists data fields as buttons so the user can pick one. Radio
 * buttons choose a source table and a sort order, which Draw stores in ViewState through Table and
 * OrderBy. Draw1 then asks DFM for the matching fields and SetPnl rebuilds the buttons, all during
 * OnPreRender, so DFM must be set before rendering. A button's client script writes the field name
 * and description into two hidden inputs. Page_Load copies them into Selected and SelectedDesc on
 * the next load and raises OK.
 */
using System;
using System.Collections;
using System.Drawing;

using Fetch.WebControls;
using Fetch.Common;
using Salary.Common.Field;

using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Salary.Web.Common.Field
{
	/// <summary>
	/// FieldSelect2 的摘要说明。
	/// </summary>
	public class FieldSelect2 : PanleDialogBase
	{
		protected System.Web.UI.WebControls.Label LblTitle;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.RadioButton RbField;
		protected System.Web.UI.WebControls.RadioButton RbFieldStyle;
		protected System.Web.UI.WebControls.RadioButton RbFieldDesc;
		protected System.Web.UI.WebControls.RadioButton RbSection;
		protected System.Web.UI.WebControls.RadioButton RbAll;
		protected System.Web.UI.WebControls.Panel PnlFieldSelect;
		protected Fetch.WebControls.ImageButton BtnClose;
		private bool includeFixFields;
		protected System.Web.UI.WebControls.RadioButton RbDepartmentFix;
		protected System.Web.UI.WebControls.RadioButton RbDepartmentUnFix;
		protected System.Web.UI.WebControls.RadioButton RbEmployeeUnFix;
		protected System.Web.UI.WebControls.RadioButton RbEmployeeFix;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.Panel PnlView;
		private Color _BgColor;
		private Unit _ItemWidth;
		public DataFieldManager DFM;
		public string Selected;
		public string SelectedDesc;//保存选择的字段名和字段描述
		private string _OrderBy;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SelectedFieldDesc;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SelectedField;
		/// <summary>
		/// 是否包含员工固定字段
		/// </summary>
		public bool IncludeFixFields
		{
			get
			{
				return this.includeFixFields;
			}
			set
			{
				this.includeFixFields=value;
			}
		}
		public Color BgColor
		{
			get
			{
				return this._BgColor;
			}
			set
			{
				this._BgColor=value;
			}
		}
		public Unit ItemWidth
		{
			get
			{
				return this._ItemWidth;
			}
			set
			{
				this._ItemWidth=value;
			}
		}

		public DataTable Table
		{
			get
			{
				// Only the table name is kept, keyed by ClientID; each read builds a new DataTable
				// from that name, and null stands for all tables.
				object o=this.ViewState[this.ClientID + "_Table"];
				if(o==null)
					return null;
				else
					return new DataTable((string)o);
			}
			set
			{
				if(value!=null)
					this.ViewState[this.ClientID + "_Table"]=value.TableName;
				else
					this.ViewState.Remove(this.ClientID + "_Table");
			}
		}
		
		public SupportedType FieldDataType
		{
			get
			{
				// Keyed by ID rather than ClientID and holding the type's ShortName; each read
				// builds a new SupportedType.
				object o=this.ViewState[this.ID + "_FieldDataType"];

				if(o==null)
					return null;
				else
					return new SupportedType((string)o);

			}
			set
			{
				if(value!=null)
					this.ViewState[this.ID + "_FieldDataType"]=value.ShortName;
				else
					this.ViewState.Remove(this.ID + "_FieldDataType");
			}
		}
		
		public string  OrderBy
		{
			get
			{
				object o=this.ViewState[this.ID + "_OrderBy"];

				// A ViewState value overrides the field, so an order chosen on an earlier request
				// survives postbacks.
				if(o!=null)
					this._OrderBy=(string)o;

				return this._OrderBy;

			}
			set
			{

				this.ViewState[this.ID + "_OrderBy"]=value;
				this._OrderBy=value;
			}
		}		
		
		public string Title
		{
			get{return this.LblTitle.Text;}
			set{LblTitle.Text=value;}
		}

		private void Draw()
		{


			// The checks run in sequence, so if several table radios were checked the last one
			// wins; with none checked, Table keeps its saved value.
			if(RbDepartmentFix.Checked)
			{
				Table=new DataTable(DataTableEnum.Department);
			}
			if(RbDepartmentUnFix.Checked)
			{
				Table=new DataTable(DataTableEnum.UnCommonUseForDepartMent);
			}
			if(RbSection.Checked)
			{
				Table=new DataTable(DataTableEnum.Section);
			}
			if(RbAll.Checked)
			{
				Table=null;
			}
			if(RbEmployeeFix.Checked)
			{
				Table=new DataTable(DataTableEnum.Employee);
			}
			if(RbEmployeeUnFix.Checked)
			{
				Table=new DataTable(DataTableEnum.UnCommonUseForEmployee);
			}
			// Sorts by description, by name, or by data type then description; with none checked,
			// the saved order stays.
			if(RbFieldDesc.Checked)
			{
				OrderBy ="FieldDesc";
			}
			if(RbField.Checked)
			{
				OrderBy="FieldName";
			}
			if(RbFieldStyle.Checked)
			{
				OrderBy ="FieldDataType";
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Draw runs before Draw1 so the buttons follow the current radio choices; both run on
			// every render.
			Draw();
			Draw1();
			base.OnPreRender (e);
		}
		public void OKHandler(object sender,System.EventArgs e)
		{
			OnOK(e);
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			WebPowerTools.RegistCssFile(Page,"/css/Common.css");
			
			// A non-empty hidden field means a field button was clicked. Clearing the fields after
			// copying keeps the next postback from reporting the same choice, and OK is raised
			// with null event args.
			if(this.SelectedField.Value!="")
			{
				Selected=this.SelectedField.Value;
				SelectedDesc=this.SelectedFieldDesc.Value;
				this.SelectedField.Value="";
				this.SelectedFieldDesc.Value="";
				OnOK(null);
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
			this.BtnClose.Click += new System.EventHandler(this.TextButton1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		protected override System.Web.UI.Control[] MainPanel()
		{
			return  new Control[]{this.PnlFieldSelect,this.ifr_DivParent};
		}

		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			// Closing hides the dialog and raises Cancel.
			Hide();
			OnCANCEL(e);
		}

	
		private DataFieldCollection dfc;
		private void Draw1()
		{
			// With no table, common fields of every table are requested; either way FieldDataType,
			// which may be null, is passed along.
			if(Table==null)
				dfc=DFM.GetCommonFields(FieldDataType);
			else
				dfc=DFM.GetCommonFields(Table,FieldDataType);

			SetPnl(PnlView);
		}

		private void SetPnl(Panel pnl)
		{
			// The panel is emptied first, so buttons from an earlier render never linger.
			pnl.Controls.Clear();
			SortedList s=new SortedList();
			for(int i=0;i<dfc.Count;i++)
			{
				switch(OrderBy)
				{
					case "FieldDesc":
						// The index suffix keeps equal sort texts apart as SortedList keys, e.g.
						// two fields described Pay at indexes 2 and 5 become Pay2 and Pay5; the
						// comparison is on strings, so Pay10 sorts before Pay2.
						s.Add(dfc[i].FieldDesc + i.ToString(),dfc[i]);
						break;
					case "FieldName":
						s.Add(dfc[i].FieldName + i.ToString(),dfc[i]);
						break;
					case "FieldDataType":
						s.Add(dfc[i].DataType + dfc[i].FieldDesc + i.ToString(),dfc[i]);
						break;
					default:
						s.Add(dfc[i].FieldDesc + i.ToString(),dfc[i]);
						break;
				}
			}
			if(this.includeFixFields)
			{
				FixDataFieldCollection ffdc =new FixDataFieldCollection();
				for(int i=0;i<ffdc.Count;i++)
				{
					switch(OrderBy)
					{
						case "FieldDesc":
							// Fix fields get an extra "0" before the index, so a fix field and a
							// common field with text Name and index 1 become Name01 and Name1.
							s.Add(ffdc[i].FieldDesc + "0" + i.ToString(),ffdc[i]);
							break;
						case "FieldName":
							s.Add(ffdc[i].FieldName + "0" + i.ToString(),ffdc[i]);
							break;
						case "FieldDataType":
							s.Add(ffdc[i].DataType + ffdc[i].FieldDesc + "0" + i.ToString(),ffdc[i]);
							break;
						default:
							s.Add(ffdc[i].FieldDesc + "0" + i.ToString(),ffdc[i]);
							break;
					}
				}
			}

			for(int i=0;i<s.Count;i++)
			{
				TextButton btn =new TextButton();
				btn.Text=((DataField)s.GetValueList()[i]).FieldDesc;
				btn.Width=this.ItemWidth;
				btn.BackColor=this.BgColor;
				btn.ToolTip=((DataField)s.GetValueList()[i]).FieldName;
				btn.CssClass="button";
				// Writes the field name and description into the hidden inputs whose client names
				// are this control's ClientID plus _SelectedField and _SelectedFieldDesc, which
				// Page_Load reads on the next postback.
				btn.ClientScript ="Form1.all."+this.ClientID +"_SelectedField.value='" +((DataField)s.GetValueList()[i]).FieldName + "';Form1.all."+this.ClientID + "_SelectedFieldDesc.value='" +((DataField)s.GetValueList()[i]).FieldDesc + "';";
				pnl.Controls.Add(btn);
			}
		}
	}
}
