/*
 * A dialog control for editing the shared settings of one or more data fields in one step. Bind
 * takes a collection of fields. For each setting it shows the value they all share, or the
 * UNCHANGE sentinel when their values differ, and adds a tooltip that lists each field's own
 * value. SetField later writes back only the settings the user moved off that sentinel. Dropdown
 * choices are filled by InitControls on the first request and by Init for the transfer list. The
 * bound field's name is kept in ViewState for the purview popup, and button clicks are passed on
 * through OnOK, OnCANCEL and the Stop event.
 */
namespace Salary.Web.DataConfig
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Salary.Common;
	using Salary.Common.Enum;
	using Salary.Common.Context;
	using Salary.DataConfig.Field;
	using Salary.DataConfig.Etype;
	using Salary.Common.Field;

	using Fetch.Common;

	public class FieldEditModule : PanleDialogBase, Salary.DataConfig.Field.IFieldUpdater
	{


		protected System.Web.UI.WebControls.TextBox TxtName;
		protected System.Web.UI.WebControls.TextBox TxtAlias;
		protected System.Web.UI.WebControls.DropDownList DdlNullable;
		protected System.Web.UI.WebControls.DropDownList DdlUnique;
		protected System.Web.UI.WebControls.DropDownList DdlEnum;
		protected System.Web.UI.WebControls.DropDownList DdlTransferMode;
		protected System.Web.UI.WebControls.DropDownList DdlCompare;

		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.Panel DivParent;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.Label LblTitle;
		public string Title
		{
			get { return LblTitle.Text; }
			set { LblTitle.Text = value; }
		}
		protected System.Web.UI.WebControls.Label LblName;
		protected System.Web.UI.WebControls.Label LblAlias;
		protected System.Web.UI.WebControls.Label LblNullable;
		protected System.Web.UI.WebControls.Label LblUnique;
		protected System.Web.UI.WebControls.Label LblEnum;
		protected System.Web.UI.WebControls.Label LblTransferMode;
		protected System.Web.UI.WebControls.Label LblCompare;
		protected Fetch.WebControls.TextButton BtnStop;
		protected Fetch.WebControls.TextButton BtnPurview;
		protected FieldEditModule FieldEditModule1;
	
		/// <summary>
		/// Sentinel shared by every text box and dropdown: as a value it means "leave each field as
		/// it is". Bind writes it when the fields disagree, and SetField skips any control still
		/// holding it.
		/// </summary>
		public string UNCHANGE = "不作变更";
		/// <summary>
		/// Kept in ViewState so it survives postbacks and BtnPurview_Click can read it on a later
		/// request. It is null until Bind has run with a non-empty collection.
		/// </summary>
		private DataField _Field
		{
			get
			{
				object o = ViewState["Field"];
				if (o != null)
				{
					return (DataField)o;
				}
				return null;
			}
			set { ViewState["Field"] = value; }
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The dropdown items are built only once; on postbacks they come back from ViewState,
			// so SelectedValue in Bind and SetField can match them.
			if (!Page.IsPostBack)
			{
				InitControls();
			}
		}

		private void InitControls()
		{
			DdlCompare.Items.Clear();
			DdlCompare.Items.Add(new ListItem(UNCHANGE, UNCHANGE));
			DdlCompare.Items.Add(new ListItem("是", "是"));
			DdlCompare.Items.Add(new ListItem("否", "否"));

			DdlUnique.Items.Clear();
			DdlUnique.Items.Add(new ListItem(UNCHANGE, UNCHANGE));
			DdlUnique.Items.Add(new ListItem("唯一", "1"));
			DdlUnique.Items.Add(new ListItem("不唯一", "2"));
			DdlUnique.Items.Add(new ListItem("多组", "3"));
			
			DdlNullable.Items.Clear();
			DdlNullable.Items.Add(new ListItem(UNCHANGE, UNCHANGE));
			DdlNullable.Items.Add(new ListItem("是", "是"));
			DdlNullable.Items.Add(new ListItem("否", "否"));

			DdlEnum.Items.Clear();
			DdlEnum.Items.Add(new ListItem(UNCHANGE, UNCHANGE));
			DdlEnum.Items.Add(new ListItem("非枚举", "0"));
			// The context opened here is closed once the enum list is read; each enum's ID becomes
			// the item value that SetField parses back into EnumID.
			WebContext context = new WebContext(this.Page, true);
			Salary.Common.Enum.Enum[] enums = EnumDataAccess.Enums(context);
			for (int i = 0; i < enums.Length; i++)
			{
				DdlEnum.Items.Add(new ListItem(enums[i].Name, enums[i].ID.ToString()));
			}
			context.Close();
		}

		/// <summary>
		/// Must run before Bind, because Bind selects each field's TransferFrom value in this list.
		/// The values are "0" to reset the field (shown as clearing to zero for Int and Decimal),
		/// "" to keep the original value, or the name of another field to copy from.
		/// </summary>
		public void Init(DataField field, Salary.Common.Field.DataFieldCollection DFC)
		{
			DdlTransferMode.Items.Clear();
			DdlTransferMode.Items.Add(new ListItem(UNCHANGE, UNCHANGE));
			if (field.DataType == Salary.Common.Field.SupportedType.Decimal || field.DataType == Salary.Common.Field.SupportedType.Int)
			{
				DdlTransferMode.Items.Add(new ListItem("清零", "0"));
			}
			else
			{
				DdlTransferMode.Items.Add(new ListItem("清空", "0"));
			}
			DdlTransferMode.Items.Add(new ListItem("原值", ""));
			// Only fields of the same table and data type are offered as sources, and the edited
			// field itself is excluded.
			for (int i = 0; i < DFC.Count; i++)
			{
				if (DFC[i].DataType == field.DataType &&
					DFC[i].Table == field.Table &&
					DFC[i].FieldName != field.FieldName)
				{
					DdlTransferMode.Items.Add(new ListItem(DFC[i].FieldDesc, DFC[i].FieldName));
				}
			}
		}

		/// <summary>
		/// Enables every control and then narrows them down. The enum choice stays on only for Int
		/// and Decimal, because ExtField is first let through and then disabled along with
		/// everything else. For example, an Int field leaves all controls enabled, while an
		/// ExtField field disables them all.
		/// </summary>
		private void ControlsState()
		{
			DataField field = _Field;
			TxtName.Enabled = true;
			TxtAlias.Enabled = true;
			DdlNullable.Enabled = true;
			DdlCompare.Enabled = true;
			DdlUnique.Enabled = true;
			DdlEnum.Enabled = true;
			DdlTransferMode.Enabled = true;
			if (field.DataType != SupportedType.Int &&
				field.DataType != SupportedType.Decimal &&
				field.DataType != SupportedType.ExtField)
			{
				DdlEnum.Enabled = false;

			}
			if (field.DataType == SupportedType.ExtField)
			{
				TxtName.Enabled = false;
				TxtAlias.Enabled = false;
				DdlNullable.Enabled = false;
				DdlCompare.Enabled = false;
				DdlUnique.Enabled = false;
				DdlEnum.Enabled = false;
				DdlTransferMode.Enabled = false;
			}
		}

		public void Bind(Salary.DataConfig.Field.FieldCollection fc)
		{
			WebContext curr = new WebContext(Page);
			// An empty collection leaves every control and _Field untouched.
			if (fc.Count == 0)
			{
				return;
			}
			// Only the first field's name is stored; ControlsState and the purview link both work
			// from it.
			_Field = new DataField(fc[0].FieldName, "");
			string tmp = fc[0].FieldDesc;
			string tips = fc[0].Etype.Name + fc[0].Display + ":" + fc[0].FieldDesc;
			// For each setting, tmp starts as the first field's value and turns into UNCHANGE on
			// the first field that differs; once there, it stays. Example: descriptions "A", "A",
			// "B" give UNCHANGE, and the tooltip lists all three lines.
			for (int i = 1; i < fc.Count; i++)
			{
				tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + fc[i].FieldDesc;
				if (tmp != UNCHANGE)
				{
					if (tmp != fc[i].FieldDesc)
					{
						tmp = UNCHANGE;
					}
				}
			}
			TxtName.Text = tmp;
			if (tmp == UNCHANGE)
			{
				TxtName.ToolTip = tips;
				LblName.ToolTip = tips;
			}
			else
			{
				TxtName.ToolTip = "";
				LblName.ToolTip = "";
			}

			tmp = fc[0].Alias;
			tips = fc[0].Etype.Name + fc[0].Display + ":" + fc[0].Alias;
			for (int i = 1; i < fc.Count; i++)
			{
				tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + fc[i].Alias;
				if (tmp != UNCHANGE)
				{
					if (tmp != fc[i].Alias)
					{
						tmp = UNCHANGE;
					}
				}
			}
			TxtAlias.Text = tmp;
			if (tmp == UNCHANGE)
			{
				TxtAlias.ToolTip = tips;
				LblAlias.ToolTip = tips;
			}
			else
			{
				TxtAlias.ToolTip = "";
				LblAlias.ToolTip = "";
			}

			// Nullable and Compare are compared as their 是/否 text, so the result matches the
			// dropdown values built in InitControls.
			tmp = transBool(fc[0].CanBeNull);
			tips = fc[0].Etype.Name + fc[0].Display + ":" + transBool(fc[0].CanBeNull);
			for (int i = 1; i < fc.Count; i++)
			{
				tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + transBool(fc[i].CanBeNull);
				if (tmp != UNCHANGE)
				{
					if (tmp != transBool(fc[i].CanBeNull))
					{
						tmp = UNCHANGE;
					}
				}
			}
			DdlNullable.SelectedValue = tmp;
			if (tmp == UNCHANGE)
			{
				DdlNullable.ToolTip = tips;
				LblNullable.ToolTip = tips;
			}
			else
			{
				DdlNullable.ToolTip = "";
				LblNullable.ToolTip = "";
			}

			tmp = transBool(fc[0].Compare);
			tips = fc[0].Etype.Name + fc[0].Display + ":" + transBool(fc[0].Compare);
			for (int i = 1; i < fc.Count; i++)
			{
				tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + transBool(fc[i].Compare);
				if (tmp != UNCHANGE)
				{
					if (tmp != transBool(fc[i].Compare))
					{
						tmp = UNCHANGE;
					}
				}
			}
			DdlCompare.SelectedValue = tmp;
			if (tmp == UNCHANGE)
			{
				DdlCompare.ToolTip = tips;
				LblCompare.ToolTip = tips;
			}
			else
			{
				DdlCompare.ToolTip = "";
				LblCompare.ToolTip = "";
			}

			// Uniqueness is compared by its integer value, which lines up with the "1"/"2"/"3"
			// item values. The tooltip uses transUnique's text instead.
			tmp = ((int)fc[0].IsUnique).ToString();
			tips = fc[0].Etype.Name + fc[0].Display + ":" + transUnique(fc[0].IsUnique);
			for (int i = 1; i < fc.Count; i++)
			{
				tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + transUnique(fc[i].IsUnique);
				if (tmp != UNCHANGE)
				{
					if (tmp != ((int)fc[i].IsUnique).ToString())
					{
						tmp = UNCHANGE;
					}
				}
			}
			DdlUnique.SelectedValue = tmp;
			if (tmp == UNCHANGE)
			{
				DdlUnique.ToolTip = tips;
				LblUnique.ToolTip = tips;
			}
			else
			{
				DdlUnique.ToolTip = "";
				LblUnique.ToolTip = "";
			}

			// The first field's Enum is used as it stands. Later fields with no Enum loaded fetch
			// it by EnumID through the page's context, and the result is cached on the field.
			tmp = fc[0].EnumID.ToString();
			if (fc[0].Enum == null)
			{
				tips = fc[0].Etype.Name + fc[0].Display + ":非枚举";
			}
			else
			{
				tips = fc[0].Etype.Name + fc[0].Display + ":" + fc[0].Enum.Name;
			}

			for (int i = 1; i < fc.Count; i++)
			{
				if (fc[i].Enum == null)
				{
					fc[i].Enum = EnumDataAccess.GetEnumByID(fc[i].EnumID, curr);
				}
				if (fc[i].Enum == null)
				{
					tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":非枚举";
				}
				else
				{
					tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + fc[i].Enum.Name;
				}
				if (tmp != UNCHANGE)
				{
					if (tmp != fc[i].EnumID.ToString())
					{
						tmp = UNCHANGE;
					}
				}
			}
			DdlEnum.SelectedValue = tmp;
			if (tmp == UNCHANGE)
			{
				DdlEnum.ToolTip = tips;
				LblEnum.ToolTip = tips;
			}
			else
			{
				DdlEnum.ToolTip = "";
				LblEnum.ToolTip = "";
			}

			tmp = fc[0].TransferFrom;
			tips = fc[0].Etype.Name + fc[0].Display + ":" + fc[0].TransferFrom;
			for (int i = 1; i < fc.Count; i++)
			{
				tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + fc[i].TransferFrom;
				if (tmp != UNCHANGE)
				{
					if (tmp != fc[i].TransferFrom)
					{
						tmp = UNCHANGE;
					}
				}
			}
			DdlTransferMode.SelectedValue = tmp;
			if (tmp == UNCHANGE)
			{
				DdlTransferMode.ToolTip = tips;
				LblTransferMode.ToolTip = tips;
			}
			else
			{
				DdlTransferMode.ToolTip = "";
				LblTransferMode.ToolTip = "";
			}
			if (fc[0].Table.EtypeRelated)
			{
				tmp = transBool(fc[0].SameWithParent);
				tips = fc[0].Etype.Name + fc[0].Display + ":" + transBool(fc[0].SameWithParent);
				for (int i = 1; i < fc.Count; i++)
				{
					tips += "\r\n" + fc[i].Etype.Name + fc[i].Display + ":" + transBool(fc[i].SameWithParent);
					if (tmp != UNCHANGE)
					{
						if (tmp != transBool(fc[i].SameWithParent))
						{
							tmp = UNCHANGE;
						}
					}
				}
			}
			// Runs last so the enabled state reflects the stored field's data type after all
			// values are in place.
			ControlsState();
		}

		/// <summary>
		/// Maps a flag to the same 是/否 text the Nullable and Compare dropdowns use as item values.
		/// </summary>
		private string transBool(bool v)
		{
			if (v)
			{
				return "是";
			}
			return "否";
		}

		protected override Control[] MainPanel()
		{
			return new Control[2] { DivParent, ifr_DivParent };
		}

		/// <summary>
		/// Only YES and NO have text; any other value, including the third dropdown option, yields
		/// an empty string in tooltips.
		/// </summary>
		private string transUnique(FiledIsUniqueEnum _enum)
		{
			switch (_enum)
			{
				case FiledIsUniqueEnum.YES:
					return "唯一";
				case FiledIsUniqueEnum.NO:
					return "不唯一";
			}
			return "";
		}
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
			this.BtnPurview.Click += new System.EventHandler(this.BtnPurview_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}



		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			OnOK(e);

		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel hides the dialog before raising the cancel notification, while Stop raises
			// its event first and then hides.
			Hide();
			OnCANCEL(e);
		}

		/// <summary>
		/// Applies the dialog's choices to one field; callers run it once per field in the batch. A
		/// control still showing UNCHANGE leaves that setting of the field untouched, so fields
		/// that disagreed keep their own values. For example, with DdlUnique on "3" and the name
		/// left as UNCHANGE, only IsUnique changes.
		/// </summary>
		public void SetField(Field field)
		{
			if (DdlUnique.SelectedValue != UNCHANGE)
			{
				if (DdlUnique.SelectedValue == "1")
				{
					field.IsUnique = FiledIsUniqueEnum.YES;
				}
				if (DdlUnique.SelectedValue == "2")
				{
					field.IsUnique = FiledIsUniqueEnum.NO;
				}
				if (DdlUnique.SelectedValue == "3")
				{
					field.IsUnique = FiledIsUniqueEnum.duozu;
				}
			}

			// The name and alias are free text, so the field keeps its own text only while the box
			// still holds exactly the UNCHANGE text.
			if (TxtName.Text != UNCHANGE)
			{
				field.FieldDesc = TxtName.Text;
			}
			if (TxtAlias.Text != UNCHANGE)
			{
				field.Alias = TxtAlias.Text;
			}
			if (DdlNullable.SelectedValue != UNCHANGE)
			{
				if (DdlNullable.SelectedValue == "是")
				{
					field.CanBeNull = true;
				}
				else
				{
					field.CanBeNull = false;
				}
			}
			if (DdlCompare.SelectedValue != UNCHANGE)
			{
				if (DdlCompare.SelectedValue == "是")
				{
					field.Compare = true;
				}
				else
				{
					field.Compare = false;
				}
			}
			if (DdlEnum.SelectedValue != UNCHANGE)
			{
				// Item values are "0" for no enum or an enum ID written by InitControls.
				field.EnumID = int.Parse(DdlEnum.SelectedValue);
			}
			if (DdlTransferMode.SelectedValue != UNCHANGE)
			{
				// Stores "0", "" or a source field name exactly as offered by Init.
				field.TransferFrom = DdlTransferMode.SelectedValue;
			}
		}


		public event EventHandler Stop;

		protected virtual void OnStop(EventArgs e)
		{
			if (Stop != null)
			{
				Stop(this, e);
			}
		}

		private void BtnStop_Click(object sender, System.EventArgs e)
		{
			OnStop(e);
			Hide();
		}



		private void DdlSameWithParent_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ControlsState();
		}

		private void BtnPurview_Click(object sender, System.EventArgs e)
		{
			// Uses the field name stored by Bind on an earlier request. The popup is opened
			// through a startup script registered under a fixed key, so one is added per postback.
			string script = "window.open('../purview/FieldPurviewForm.aspx?FieldName=" + _Field.FieldName + "&notmastered=yes');";
			Page.RegisterStartupScript("pppppp", "<script>" + script + "</script>");

		}
	}
}
