/*
 * A panel dialog that edits one extension-table field. On the first load, InitControls fills the
 * nullable, enum and data-type lists. The owning page calls Show and then Bind to copy a field
 * into the controls. OK and Cancel hide the panel and raise OnOK or OnCANCEL. On OK the owner
 * calls SetField to copy the edited values back into a field. Changing the data type enables or
 * disables the length and enum controls.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Salary.Common.Context;


using Fetch.Common;

using Salary.DataConfig.Field;

using Salary.Common.Field;

using Microsoft.ApplicationBlocks.UIProcess;
namespace Salary.Web.DataConfig
{
	/// <summary>
	///		ExtTableFieldEditModule 中可用的摘要说明。
	/// </summary>
	public class ExtTableFieldEditModule : Fetch.Common.PanleDialogBase
	{
		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtAlias;
		protected System.Web.UI.WebControls.TextBox TxtFieldName;
		protected System.Web.UI.WebControls.TextBox TxtLen;
		protected System.Web.UI.WebControls.CheckBox CbInUse;
		protected System.Web.UI.WebControls.DropDownList DdlDataType;
		protected System.Web.UI.WebControls.DropDownList DdlNullable;
		protected System.Web.UI.WebControls.DropDownList DdlEnum;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.Panel DivParent;
		protected System.Web.UI.WebControls.Label LblName;
		protected System.Web.UI.WebControls.Label LblAlias;
		protected System.Web.UI.WebControls.Label LblNullable;
		protected System.Web.UI.WebControls.Label LblEnum;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				this.InitControls();
			}
		}

		/// <summary>
		/// The nullable values "是" and "否" must match what transBool and SetField use. The enum
		/// list always starts with value "0" for no enum, so int.Parse in SetField always gets a
		/// number.
		/// </summary>
		private void InitControls()
		{
			DdlNullable.Items.Clear();
			DdlNullable.Items.Add(new ListItem("是","是"));
			DdlNullable.Items.Add(new ListItem("否","否"));

			DdlEnum.Items.Clear();
			DdlEnum.Items.Add(new System.Web.UI.WebControls.ListItem("非枚举","0"));
			
			Salary.Common.Context.WebContext oc=new Salary.Common.Context.WebContext(Page,true);
			Salary.Common.Enum.Enum[] enums=Salary.Common.Enum.EnumDataAccess.Enums(oc);
			// The context is closed as soon as the enum list is read; the later steps need no
			// database.
			oc.Close();
			for(int i=0;i<enums.Length;i++)
			{
				DdlEnum.Items.Add(new ListItem(enums[i].Name,enums[i].ID.ToString()));
			}
			DdlDataType.DataSource=SupportedTypeCollection.List;
			DdlDataType.DataTextField="FullNameInZH";
			DdlDataType.DataValueField="ShortName";			
			DdlDataType.DataBind();
		}

		public void Init(Salary.Common.Field.DataField field,DataFieldCollection DFC)
		{
		}
		/// <summary>
		/// The field name and data type can be changed only for a Virtual field or when the table
		/// does not exist yet. Otherwise they are locked.
		/// </summary>
		public void Bind(Salary.DataConfig.Field.ExtTable table,
			Salary.DataConfig.Field.ExtTableField field)
		{
			this.TxtFieldName.Text=field.Name;
			this.TxtName.Text=field.Desc;
			this.TxtAlias.Text=field.Alias;
			DdlEnum.SelectedValue=field.EnumID.ToString();
			this.TxtLen.Text=field.Len;
			DdlDataType.SelectedValue=field.DataType.ShortName;
			DdlNullable.SelectedValue=transBool(field.CanBeNull);
			CbInUse.Checked=field.InUse;
			if(field.TableState==Salary.DataConfig.Field.ExtTableField.State.Virtual
				||!table.TableExist)
			{
				TxtFieldName.Enabled=true;
				DdlDataType.Enabled=true;
			}
			else
			{
				DdlDataType.Enabled=false;
				TxtFieldName.Enabled=false;
			}
			// Setting SelectedValue in code raises no change event, so the enable rules are
			// applied directly for the bound type.
			this.DdlDataType_SelectedIndexChanged(null,null);
		}

		/// <summary>
		/// Maps the flag to the same values used in DdlNullable, so SelectedValue matches an item.
		/// </summary>
		private string transBool(bool v)
		{
			if(v)
				return "是";
			else
				return "否";
		}


		/// <summary>
		/// Hands DivParent and ifr_DivParent to the PanleDialogBase base class as the dialog's main
		/// panel controls.
		/// </summary>
		protected override System.Web.UI.Control[] MainPanel()
		{
			System.Web.UI.Control[] ctls=new System.Web.UI.Control[2];
			ctls[0]=this.DivParent;
			ctls[1]=this.ifr_DivParent;
			return ctls;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.DdlDataType.SelectedIndexChanged += new System.EventHandler(this.DdlDataType_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			OnOK(e); 
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			OnCANCEL(e);
		}

		/// <summary>
		/// The reverse of Bind: writes the controls' current values into the given field, including
		/// controls that are disabled.
		/// </summary>
		public void SetField(Salary.DataConfig.Field.ExtTableField field )
		{
			field.Name=TxtFieldName.Text;
			field.Desc=TxtName.Text;
			field.Alias=TxtAlias.Text;
			field.EnumID=int.Parse(DdlEnum.SelectedValue);
			field.Len=TxtLen.Text;
			field.DataType=new SupportedType(DdlDataType.SelectedValue);
			if(DdlNullable.SelectedValue=="是")
			{
				field.CanBeNull=true;
			}
			else
			{
				field.CanBeNull=false;
			}
			field.InUse=CbInUse.Checked;
		}

		/// <summary>
		/// Length is editable only for String and Decimal; an enum applies only to String. For
		/// example, Decimal enables length and disables the enum list.
		/// </summary>
		private void DdlDataType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string datatype=DdlDataType.SelectedValue;
			SupportedType type=new SupportedType(datatype);
			if(type==Salary.Common.Field.SupportedType.String ||type==Salary.Common.Field.SupportedType.Decimal)
			{
				TxtLen.Enabled=true;
			}
			else
			{
				TxtLen.Enabled=false;
			}
			if(type==Salary.Common.Field.SupportedType.String)
			{
				DdlEnum.Enabled=true;
			}
			else
			{
				DdlEnum.Enabled=false;
			}
			
		}
	}
}
