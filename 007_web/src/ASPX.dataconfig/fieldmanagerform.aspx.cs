/*
 * Builds the field manager page's whole control tree at run time. The constructor fills shared
 * static data once. FrameworkInitialize then points the page at its string resource and calls
 * __BuildControlTree, which descends through Form1, the tab strip and the content panel. Each
 * __BuildControl method creates one control, stores it in the matching page member, sets its
 * properties, and appends child controls and HTML literals in document order, so the call order
 * inside a builder decides where each piece renders. The edit module, dialog and time scope module
 * start hidden and sit after the main table inside the form.
 */
namespace ASPX.dataconfig
{
	using System;
	using Fetch.Common;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;
	using Salary.Common;

	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class fieldmanagerform_aspx : Salary.Web.DataConfig.FieldManagerForm, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Assigned by __BuildControlForm1; every interactive control on the page is nested under
		/// this form.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

#region helper functions
		/// <summary>
		/// Returning false turns off automatic wiring of methods such as Page_Load, so page events
		/// run only where a handler is attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Relative URLs in the page resolve against the directory that the runtime helper returns
		/// for "DataConfig", not against where this class lives.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataConfig");
			}
		}
#endregion

		/// <summary>
		/// Each tab item builder follows the same pattern: create the item, store it in its page
		/// member, set its ID and caption text, and use a 10pt font.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebTabItem1()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.WebTabItem1 = __ctrl;
			__ctrl.ID = "WebTabItem1";
			__ctrl.Text = "个人固定项目";
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}
		
		private System.Web.UI.Control __BuildControlWebtabitem4()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.Webtabitem4 = __ctrl;
			__ctrl.ID = "Webtabitem4";
			__ctrl.Text = "个人变动项目";
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}
		
		private System.Web.UI.Control __BuildControlWebTabItem2()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.WebTabItem2 = __ctrl;
			__ctrl.ID = "WebTabItem2";
			__ctrl.Text = "单位固定项目";
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}
		
		private System.Web.UI.Control __BuildControlWebtabitem5()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.Webtabitem5 = __ctrl;
			__ctrl.ID = "Webtabitem5";
			__ctrl.Text = "单位变动项目";
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}
		
		private System.Web.UI.Control __BuildControlWebtabitem3()
		{
			Fetch.WebControls.WebTabItem __ctrl;
			__ctrl = new Fetch.WebControls.WebTabItem();
			this.Webtabitem3 = __ctrl;
			__ctrl.ID = "Webtabitem3";
			__ctrl.Text = "部门项目";
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			return __ctrl;
		}
		
		/// <summary>
		/// The tabs appear in the order they are added here (WebTabItem1, Webtabitem4, WebTabItem2,
		/// Webtabitem5, Webtabitem3), not in the numeric order of their names.
		/// </summary>
		private System.Web.UI.Control __BuildControlWebTab1()
		{
			Fetch.WebControls.WebTab __ctrl;
			__ctrl = new Fetch.WebControls.WebTab();
			this.WebTab1 = __ctrl;
			__ctrl.ID = "WebTab1";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("nowrap", "true");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			// The whitespace literals keep the markup's formatting and reach the tab strip as
			// parsed children between the tab items.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl1 = this.__BuildControlWebTabItem1();
			__parser.AddParsedSubObject(__ctrl1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl2 = this.__BuildControlWebtabitem4();
			__parser.AddParsedSubObject(__ctrl2);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl3 = this.__BuildControlWebTabItem2();
			__parser.AddParsedSubObject(__ctrl3);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl4 = this.__BuildControlWebtabitem5();
			__parser.AddParsedSubObject(__ctrl4);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl5 = this.__BuildControlWebtabitem3();
			__parser.AddParsedSubObject(__ctrl5);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}
		
		/// <summary>
		/// The negative top margin in the inline style lifts the button by 5px so it lines up with
		/// the radio list beside it.
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnEtype()
		{
			Fetch.WebControls.ImageTextButton __ctrl;
			__ctrl = new Fetch.WebControls.ImageTextButton();
			this.BtnEtype = __ctrl;
			__ctrl.ID = "BtnEtype";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "MARGIN-TOP: -5px");
			__ctrl.Text = "人员类型";
			__ctrl.CssClass = "btnImgU";
			__ctrl.ImageUrl = "/images/groupH16.png";
			__ctrl.ToolTip = "设置适用的人员类型";
			return __ctrl;
		}
		
		/// <summary>
		/// The radio list renders inline (Flow, Horizontal) inside a ridge border. Each item's
		/// value comes from the ShortName property of the bound objects and its text from their
		/// FullNameInZH property.
		/// </summary>
		private System.Web.UI.Control __BuildControlrbDataType()
		{
			System.Web.UI.WebControls.RadioButtonList __ctrl;
			__ctrl = new System.Web.UI.WebControls.RadioButtonList();
			this.rbDataType = __ctrl;
			__ctrl.ID = "rbDataType";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("235px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
			__ctrl.RepeatLayout = System.Web.UI.WebControls.RepeatLayout.Flow;
			__ctrl.DataValueField = "ShortName";
			__ctrl.DataTextField = "FullNameInZH";
			// Choosing a different data type posts the page back immediately.
			__ctrl.AutoPostBack = true;
			__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Ridge;
			__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.BorderColor = System.Drawing.Color.DarkGray;
			// Items are loaded only when DataBind runs on this list or on an ancestor, because
			// that raises DataBinding and triggers __DataBindrbDataType.
			__ctrl.DataBinding += new System.EventHandler(this.__DataBindrbDataType);
			return __ctrl;
		}
		
		/// <summary>
		/// Sets the list's DataSource to the shared supported-type list each time binding runs,
		/// just before the list reads ShortName and FullNameInZH from the items.
		/// </summary>
		public void __DataBindrbDataType(object sender, System.EventArgs e)
		{
			System.Web.UI.WebControls.RadioButtonList target = ((System.Web.UI.WebControls.RadioButtonList)(sender));
			System.Web.UI.Control container = (System.Web.UI.Control)target.BindingContainer;
			target.DataSource = Salary.Common.Field.TotalSupportedTypeCollection.List;
		}
		
		/// <summary>
		/// The button's face is a single literal character, drawn with the font family, size and
		/// colour set in its inline style.
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnTimeScope()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.BtnTimeScope = __ctrl;
			__ctrl.ID = "BtnTimeScope";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "FONT-SIZE: 16pt; COLOR: navy; FONT-FAMILY: Webdings");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("21px", System.Globalization.CultureInfo.InvariantCulture);
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"N"));
			return __ctrl;
		}
		/// <summary>
		/// These fields hold the two sort options so that __BuildControl__control2 can add them to
		/// ddlSort after building them.
		/// </summary>
		private System.Web.UI.WebControls.ListItem __control3;
		private System.Web.UI.WebControls.ListItem __control4;
		
		/// <summary>
		/// Value "0" is the first sort option; the second option, built below, has value "1". Code
		/// that reads ddlSort's selected value gets one of these two strings.
		/// </summary>
		private void __BuildControl__control3()
		{
			System.Web.UI.WebControls.ListItem __ctrl;
			__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control3 = __ctrl;
			__ctrl.Value = "0";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"序号"));
		}
		
		private void __BuildControl__control4()
		{
			System.Web.UI.WebControls.ListItem __ctrl;
			__ctrl = new System.Web.UI.WebControls.ListItem();
			this.__control4 = __ctrl;
			__ctrl.Value = "1";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"名称"));
		}
		
		/// <summary>
		/// Builds the two options and adds them in order, so "0" becomes the first entry and the
		/// default selection of ddlSort.
		/// </summary>
		private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl)
		{
			this.__BuildControl__control3();
			__ctrl.Add(this.__control3);
			this.__BuildControl__control4();
			__ctrl.Add(this.__control4);
		}
		
		private System.Web.UI.WebControls.ListItemCollection __control2;
		
		/// <summary>
		/// AutoPostBack means a change of sort order posts back at once; the options come from
		/// __BuildControl__control2 filling the Items collection directly.
		/// </summary>
		private System.Web.UI.Control __BuildControlddlSort()
		{
			System.Web.UI.WebControls.DropDownList __ctrl;
			__ctrl = new System.Web.UI.WebControls.DropDownList();
			this.ddlSort = __ctrl;
			__ctrl.ID = "ddlSort";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "MARGIN-TOP: 2px");
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("10pt", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.AutoPostBack = true;
			this.__BuildControl__control2(__ctrl.Items);
			return __ctrl;
		}
		
		/// <summary>
		/// Absolute positioning places the button relative to its enclosing table cell, which the
		/// surrounding literal gives "POSITION: relative".
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnAddField()
		{
			Fetch.WebControls.TextButton __ctrl;
			__ctrl = new Fetch.WebControls.TextButton();
			this.BtnAddField = __ctrl;
			__ctrl.ID = "BtnAddField";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "MARGIN-TOP: -10px; Z-INDEX: 101; LEFT: 7px; POSITION: absolute; TOP: 19px");
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"增加→"));
			return __ctrl;
		}
		
		/// <summary>
		/// Both the displayed text and the submitted value of each item come from the bound
		/// objects' FieldName property, so text and value are always identical.
		/// </summary>
		private System.Web.UI.Control __BuildControlDdlFree()
		{
			System.Web.UI.WebControls.DropDownList __ctrl;
			__ctrl = new System.Web.UI.WebControls.DropDownList();
			this.DdlFree = __ctrl;
			__ctrl.ID = "DdlFree";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 101; LEFT: 55px; POSITION: absolute; TOP: 9px");
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("110px", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.DataValueField = "FieldName";
			__ctrl.DataTextField = "FieldName";
			return __ctrl;
		}
		
		/// <summary>
		/// View state is off for this panel, so anything added to it is not kept across postbacks
		/// and has to be rebuilt on every request. It scrolls (OVERFLOW: auto) when its contents
		/// exceed 100% of the cell.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnlFields()
		{
			System.Web.UI.WebControls.Panel __ctrl;
			__ctrl = new System.Web.UI.WebControls.Panel();
			this.PnlFields = __ctrl;
			__ctrl.ID = "PnlFields";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "OVERFLOW: auto");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.BackColor = System.Drawing.Color.White;
			__ctrl.EnableViewState = false;
			return __ctrl;
		}
		
		/// <summary>
		/// The content panel holds the toolbar controls and the PnlFields area in this order:
		/// BtnEtype, rbDataType, BtnTimeScope, ddlSort, BtnAddField, DdlFree, PnlFields. The
		/// literals between them open and close table cells, so changing the call order would break
		/// the HTML nesting.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnl()
		{
			System.Web.UI.WebControls.Panel __ctrl;
			__ctrl = new System.Web.UI.WebControls.Panel();
			this.Pnl = __ctrl;
			__ctrl.ID = "Pnl";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("class", "WebTabContentPanel");
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("MS_POSITIONING", "GridLayout");
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			__ctrl.Visible = true;
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "POSITION: relative");
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			// Takes 388 characters starting at offset 0 of the page's string resource. This markup
			// opens the toolbar table before the first button.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 388, true));
			System.Web.UI.Control __ctrl1 = this.__BuildControlBtnEtype();
			__parser.AddParsedSubObject(__ctrl1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl2 = this.__BuildControlrbDataType();
			__parser.AddParsedSubObject(__ctrl2);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl3 = this.__BuildControlBtnTimeScope();
			__parser.AddParsedSubObject(__ctrl3);
			// This literal closes the type cell, opens the sort cell and emits its label; ddlSort
			// then lands inside that cell.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<TD style=\"POSITION: relative\" vAlign=\"middle\" align=\"right\" width=\"95\" MS_POSITIONING=\"GridLayout\"><SPAN class=\"textStyleRight\" style=\"MARGIN-TOP: -10px; Z-INDEX: 101; LEFT: 9px; POSITION: absolute; TOP: 24px\">排序：</SPAN>\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl4 = this.__BuildControlddlSort();
			__parser.AddParsedSubObject(__ctrl4);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t\t\t<TD style=\"WIDTH: 166px; POSITION: relative\" vAlign=\"middle\" align=\"right\" width=\"165\"\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl5 = this.__BuildControlBtnAddField();
			__parser.AddParsedSubObject(__ctrl5);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl6 = this.__BuildControlDdlFree();
			__parser.AddParsedSubObject(__ctrl6);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t\t\t\t\t</TD>\r\n\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t\t<TR>\r\n\t\t\t\t\t\t\t\t\t<TD>\r\n\t\t\t\t\t\t\t\t\t\t"));
			System.Web.UI.Control __ctrl7 = this.__BuildControlPnlFields();
			__parser.AddParsedSubObject(__ctrl7);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t\t\t\t\t</TR>\r\n\t\t\t\t\t\t\t</TABLE>\r\n\t\t\t\t\t\t"));
			return __ctrl;
		}
		
		/// <summary>
		/// The field editor user control starts hidden, with z-index 400, so it can appear above
		/// the page when code makes it visible.
		/// </summary>
		private System.Web.UI.Control __BuildControlFieldEditModule1()
		{
			ASPX.dataconfig.fieldeditmodule_ascx __ctrl;
			__ctrl = new ASPX.dataconfig.fieldeditmodule_ascx();
			this.FieldEditModule1 = __ctrl;
			// The module is tied to the current Page before its ID and properties are set, so it
			// is initialised as part of this page.
			this.FieldEditModule1.InitializeAsUserControl(this.Page);
			__ctrl.ID = "FieldEditModule1";
			__ctrl.Visible = false;
			__ctrl.ZIndex = "400";
			return __ctrl;
		}
		
		/// <summary>
		/// The modal dialog is created hidden and only renders once code sets Visible to true.
		/// </summary>
		private System.Web.UI.Control __BuildControlModalDialog1()
		{
			Fetch.WebControls.ModalDialog __ctrl;
			__ctrl = new Fetch.WebControls.ModalDialog();
			this.ModalDialog1 = __ctrl;
			__ctrl.ID = "ModalDialog1";
			__ctrl.Visible = false;
			return __ctrl;
		}
		
		/// <summary>
		/// NeedCenter is false, so the module uses the fixed Top 130px and Left 315px position
		/// instead of being centred. Like the field editor, it starts hidden at z-index 400.
		/// </summary>
		private System.Web.UI.Control __BuildControlTimeScopeModule1()
		{
			ASPX.common.time.timescopemodule_ascx __ctrl;
			__ctrl = new ASPX.common.time.timescopemodule_ascx();
			this.TimeScopeModule1 = __ctrl;
			this.TimeScopeModule1.InitializeAsUserControl(this.Page);
			__ctrl.ID = "TimeScopeModule1";
			__ctrl.Visible = false;
			__ctrl.ZIndex = "400";
			__ctrl.NeedCenter = false;
			__ctrl.Top = "130px";
			__ctrl.Left = "315px";
			return __ctrl;
		}
		
		/// <summary>
		/// The form posts back to the page. Its children are the resource markup, the tab strip,
		/// the content panel, and then the three pop-up controls.
		/// </summary>
		private System.Web.UI.Control __BuildControlForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm __ctrl;
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			__ctrl.Method = "post";
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			// Resource slice from offset 388, 263 characters long, so it ends at 651. The next
			// slice starts exactly there.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(388, 263, true));
			System.Web.UI.Control __ctrl1 = this.__BuildControlWebTab1();
			__parser.AddParsedSubObject(__ctrl1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</TD>\r\n\t\t\t\t</TR>\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<TD width=\"3\" rowSpan=\"2\"></TD>\r\n\t\t\t\t\t<td>"));
			System.Web.UI.Control __ctrl2 = this.__BuildControlPnl();
			__parser.AddParsedSubObject(__ctrl2);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t<TD width=\"4\" rowSpan=\"2\"></TD>\r\n\t\t\t\t</tr>\r\n\t\t\t\t<TR height=\"5\">\r\n\t\t\t\t\t<TD></TD>\r\n\t\t\t\t</TR>\r\n\t\t\t</TABLE>\r\n\t\t\t"));
			// The three pop-ups are added after the closing table markup, so they render outside
			// the layout table but still inside the form.
			System.Web.UI.Control __ctrl3 = this.__BuildControlFieldEditModule1();
			__parser.AddParsedSubObject(__ctrl3);
			System.Web.UI.Control __ctrl4 = this.__BuildControlModalDialog1();
			__parser.AddParsedSubObject(__ctrl4);
			System.Web.UI.Control __ctrl5 = this.__BuildControlTimeScopeModule1();
			__parser.AddParsedSubObject(__ctrl5);
			return __ctrl;
		}
		
		/// <summary>
		/// Builds the root of the page: leading markup, then Form1, then the closing body and HTML
		/// literal.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			// Slice from offset 651, 604 characters long, ending at 1255. That matches the limit
			// passed to SetStringResourcePointer, so this is the last resource range the page
			// reads.
			__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(651, 604, false));
			System.Web.UI.Control __ctrl1 = this.__BuildControlForm1();
			__parser.AddParsedSubObject(__ctrl1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</FORM>\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		/// <summary>
		/// Order matters here. The resource pointer must be set before __BuildControlTree, because
		/// CreateResourceBasedLiteralControl reads from it. The static dependency list used
		/// afterwards was filled by the constructor, which always runs before this method.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			base.SetStringResourcePointer(fieldmanagerform__stringResource, 1255);
			this.__BuildControlTree(this);
			this.FileDependencies = fieldmanagerform__fileDependencies;
			// View state is signed and the signature is checked on postback, so tampered view
			// state is rejected.
			this.EnableViewStateMac = true;
		}
		
		/// <summary>
		/// Returns a fixed value that the framework associates with this page type's view state, so
		/// it must stay the same across requests.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return -1179564892;
		}
		/// <summary>
		/// These statics are shared by every instance of the page. The first constructor call fills
		/// them, and later instances reuse them.
		/// </summary>
		private static bool __initialized = false;
		private static object fieldmanagerform__stringResource;
		private static System.Collections.ArrayList fieldmanagerform__fileDependencies;
		
		/// <summary>
		/// Constructor: the first instance loads the string resource and builds the file dependency
		/// list; every instance also sets the script timeout.
		/// </summary>
		public fieldmanagerform_aspx()
		{
			// The flag is set only after both statics are assigned, so later constructions skip
			// the loading entirely.
			if ((__initialized == false))
			{
				fieldmanagerform__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(fieldmanagerform_aspx), 3771, 155);
				// The list names the page file, its two user control files and the two assemblies
				// it uses; FrameworkInitialize hands it to FileDependencies.
				System.Collections.ArrayList files = new System.Collections.ArrayList();
				files.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\Common\\Time\\T" +
						"imeScopeModule.ascx");
				files.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Salary." +
						"Web.DLL");
				files.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataConfig\\" +
						"FieldEditModule.ascx");
				files.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\DataConfig\\" +
						"FieldManagerForm.aspx");
				files.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\cyletro\\Salary.net\\Salary.net\\web\\bin\\Fetch.Web" +
						"Controls.DLL");
				fieldmanagerform__fileDependencies = files;
				__initialized = true;
			}
			// ScriptTimeout is measured in seconds and is set on each page instance, not once.
			this.Server.ScriptTimeout = 30000000;
		}
	}
}
