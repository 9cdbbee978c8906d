/*
 * Builds an import-setup page on top of the ImportCreateForm base page. It loads the string
 * resource and dependency list once per type and raises the script timeout per instance, as the
 * form list page does. FrameworkInitialize points the base page at the resource and builds the
 * tree: an HTML slice, a form whose submit runs Form1OnSubmit(), a plain hidden input, three
 * hidden dialogs, an Xml control and closing slices. Inside the form, hidden inputs carry values
 * between browser script and server. A toolbar holds spreadsheet, run, personnel-type, save,
 * save-as, new and delete buttons around a drop-down bound to Name and ID, and a scrollable div
 * follows.
 */
using System;
using Fetch.WebControls;
using Salary.Web.DataModi;

namespace ASPX.datamodi
{
	/// <summary>
	/// Summary description for importcreateform_aspx.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class importcreateform_aspx : Salary.Web.DataModi.ImportCreateForm, global::System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Server form wrapping the hidden inputs, the toolbar and the scrollable div; its onsubmit
		/// handler is set in __BuildControlForm1.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

	/// <summary>
	/// Shared by all instances: the literal HTML text sliced by CreateResourceBasedLiteralControl
	/// while the tree is built.
	/// </summary>
	private static object __stringResource;
	/// <summary>
	/// Dependency list handed to each instance's FileDependencies in FrameworkInitialize.
	/// </summary>
	private static global::System.Collections.ArrayList __fileDependencies;

	/// <summary>
	/// The static guard loads the resource and dependency list on the first construction so later
	/// instances reuse them. The timeout below runs for every instance.
	/// </summary>
	public importcreateform_aspx()
		{
			if ((global::ASPX.datamodi.importcreateform_aspx.__initialized == false))
			{
				global::ASPX.datamodi.importcreateform_aspx.__stringResource = global::WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.datamodi.importcreateform_aspx), ((global::System.Int32)3771), ((global::System.Int32)172));
				global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\builder\Salary.net\Salary.net\web\DataModi\ImportCreateForm.aspx");
				global::ASPX.datamodi.importcreateform_aspx.__fileDependencies = dependencies;
				// Set only after both statics are assigned.
				global::ASPX.datamodi.importcreateform_aspx.__initialized = true;
			}
			// Timeout in seconds; the large value keeps long imports on this page from being cut
			// off by the default limit.
			this.Server.ScriptTimeout = 30000000;
		}

		/// <summary>
		/// False means no method-name auto-wiring, so page event handlers must be attached
		/// explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Base directory for resolving relative and ~ URLs of this page's controls.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return global::WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}

		/// <summary>
		/// Hidden input whose Name equals its ID, so the posted field is named TxtXml. On postback,
		/// the server reads back whatever browser script stored in it.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlTxtXml()
		{
			global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
			this.TxtXml = @__ctrl;
			@__ctrl.ID = "TxtXml";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
			((global::System.Web.UI.HtmlControls.HtmlInputControl)(@__ctrl)).Name = "TxtXml";

			return @__ctrl;
		}

		/// <summary>
		/// Hidden input named Items, following the same pattern as TxtXml.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlItems()
		{
			global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
			this.Items = @__ctrl;
			@__ctrl.ID = "Items";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
			((global::System.Web.UI.HtmlControls.HtmlInputControl)(@__ctrl)).Name = "Items";

			return @__ctrl;
		}

		/// <summary>
		/// BtnSave's client script reads Form1.ImportName.value, so this input must keep the name
		/// ImportName and stay inside Form1.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlImportName()
		{
			global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
			this.ImportName = @__ctrl;
			@__ctrl.ID = "ImportName";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
			((global::System.Web.UI.HtmlControls.HtmlInputControl)(@__ctrl)).Name = "ImportName";

			return @__ctrl;
		}

		/// <summary>
		/// Separator at the start of the toolbar container.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlToolBarSeparation3()
		{
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.ToolBarSeparation3 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation3";

			return @__ctrl;
		}

		/// <summary>
		/// Spreadsheet button; its client script calls readexcel() in the browser and then returns.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlImagetextbutton2()
		{
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.Imagetextbutton2 = @__ctrl;
			@__ctrl.ID = "Imagetextbutton2";
			@__ctrl.ImageUrl = "/images/excel.gif";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.ClientScript = "readexcel();return";
			@__ctrl.Text = "选择电子表3";

			return @__ctrl;
		}

		/// <summary>
		/// Run button captioned "Run", with no client script attached here.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnRun()
		{
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.BtnRun = @__ctrl;
			@__ctrl.ID = "BtnRun";
			@__ctrl.ImageUrl = "/images/run.png";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.Text = "执行";

			return @__ctrl;
		}

		/// <summary>
		/// Personnel-type button; its tooltip reads "Set applicable personnel types".
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnEtype()
		{
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.BtnEtype = @__ctrl;
			@__ctrl.ID = "BtnEtype";
			@__ctrl.ImageUrl = "/images/groupH16.png";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.Text = "人员类型";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).ToolTip = "设置适用的人员类型";

			return @__ctrl;
		}

		private global::System.Web.UI.Control @__BuildControlToolbarseparation4()
		{
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.Toolbarseparation4 = @__ctrl;
			@__ctrl.ID = "Toolbarseparation4";

			return @__ctrl;
		}

		/// <summary>
		/// Binding expects each source item to have Name (the shown text) and ID (the value); a
		/// missing member makes binding fail. AutoPostBack submits the form on every selection
		/// change.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlDropDownList1()
		{
			global::System.Web.UI.WebControls.DropDownList @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.DropDownList();
			this.DropDownList1 = @__ctrl;
			@__ctrl.ID = "DropDownList1";
			((global::System.Web.UI.WebControls.ListControl)(@__ctrl)).AutoPostBack = true;
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).Width = global::System.Web.UI.WebControls.Unit.Parse("182px", global::System.Globalization.CultureInfo.InvariantCulture);
			((global::System.Web.UI.WebControls.ListControl)(@__ctrl)).DataTextField = "Name";
			((global::System.Web.UI.WebControls.ListControl)(@__ctrl)).DataValueField = "ID";

			return @__ctrl;
		}

		/// <summary>
		/// Save button. When ImportName is empty, the script calls checkName() and stops if it
		/// returns false. When ImportName already holds a value, the check is skipped and saving
		/// goes on.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnSave()
		{
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.BtnSave = @__ctrl;
			@__ctrl.ID = "BtnSave";
			@__ctrl.ImageUrl = "/images/save.png";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.ClientScript = "if(Form1.ImportName.value==\"\"){if(!checkName())return;}";
			@__ctrl.Text = "保存";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).ToolTip = "保存";

			return @__ctrl;
		}

		/// <summary>
		/// Save-as image button with tooltip "Save as". Unlike BtnSave, it always runs checkName()
		/// and stops on a false result, whatever ImportName holds.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnSaveAs()
		{
			global::Fetch.WebControls.ImageButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageButton();
			this.BtnSaveAs = @__ctrl;
			@__ctrl.ID = "BtnSaveAs";
			@__ctrl.ImageUrl = "/images/saveas.png";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.ClientScript = "if(!checkName())return;";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).ToolTip = "另存为";

			return @__ctrl;
		}

		/// <summary>
		/// New button, captioned and tooltipped "New".
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnNew()
		{
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.BtnNew = @__ctrl;
			@__ctrl.ID = "BtnNew";
			@__ctrl.ImageUrl = "/images/new.gif";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.Text = "新建";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).ToolTip = "新建";

			return @__ctrl;
		}

		/// <summary>
		/// Delete button captioned "Delete"; no confirmation script is set on it here.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnDelete()
		{
			global::Fetch.WebControls.ImageTextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ImageTextButton();
			this.BtnDelete = @__ctrl;
			@__ctrl.ID = "BtnDelete";
			@__ctrl.ImageUrl = "/images/delete2.gif";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).CssClass = "btnImgInToolBar";
			@__ctrl.Text = "删除";
			((global::System.Web.UI.WebControls.WebControl)(@__ctrl)).ToolTip = "删除";

			return @__ctrl;
		}

		private global::System.Web.UI.Control @__BuildControlToolBarSeparation2()
		{
			global::Fetch.WebControls.ToolBarSeparation @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ToolBarSeparation();
			this.ToolBarSeparation2 = @__ctrl;
			@__ctrl.ID = "ToolBarSeparation2";

			return @__ctrl;
		}

		/// <summary>
		/// Link-style button captioned "Format notes".
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlBtnExcelFormat()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			this.BtnExcelFormat = @__ctrl;
			@__ctrl.ID = "BtnExcelFormat";
			((global::System.Web.UI.WebControls.LinkButton)(@__ctrl)).Text = "格式说明";

			return @__ctrl;
		}

		/// <summary>
		/// Server-side div, so code can fill it, shown as a 390×250px box that scrolls when its
		/// content overflows.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlfields_in()
		{
			global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
			this.fields_in = @__ctrl;
			@__ctrl.ID = "fields_in";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "BORDER-TOP: dimgray 1px solid; PADDING-LEFT: 4px; OVERFLOW: auto; WIDTH: 390px" +
					"; HEIGHT: 250px");

			return @__ctrl;
		}

		/// <summary>
		/// Builds the posted form. Because onsubmit returns the result of Form1OnSubmit(), a false
		/// result stops the browser from submitting.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlForm1()
		{
			global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = @__ctrl;
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onsubmit", "javascript:return Form1OnSubmit()");

			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

			global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1;
			@__ctrl1 = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(this.@__BuildControlTxtXml()));
			@__parser.AddParsedSubObject(@__ctrl1);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" "));

			global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl2;
			@__ctrl2 = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(this.@__BuildControlItems()));
			@__parser.AddParsedSubObject(@__ctrl2);

			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

			global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl3;
			@__ctrl3 = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(this.@__BuildControlImportName()));
			@__parser.AddParsedSubObject(@__ctrl3);

			// Opens the toolbar container, which the toolbar buttons, separators and drop-down
			// below are placed in.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n" +
								"\t\t\t<div class=\"toolBarContainer\">"));

			global::Fetch.WebControls.ToolBarSeparation @__ctrl4;
			@__ctrl4 = ((global::Fetch.WebControls.ToolBarSeparation)(this.@__BuildControlToolBarSeparation3()));
			@__parser.AddParsedSubObject(@__ctrl4);

			global::Fetch.WebControls.ImageTextButton @__ctrl5;
			@__ctrl5 = ((global::Fetch.WebControls.ImageTextButton)(this.@__BuildControlImagetextbutton2()));
			@__parser.AddParsedSubObject(@__ctrl5);

			global::Fetch.WebControls.ImageTextButton @__ctrl6;
			@__ctrl6 = ((global::Fetch.WebControls.ImageTextButton)(this.@__BuildControlBtnRun()));
			@__parser.AddParsedSubObject(@__ctrl6);

			global::Fetch.WebControls.ImageTextButton @__ctrl7;
			@__ctrl7 = ((global::Fetch.WebControls.ImageTextButton)(this.@__BuildControlBtnEtype()));
			@__parser.AddParsedSubObject(@__ctrl7);

			global::Fetch.WebControls.ToolBarSeparation @__ctrl8;
			@__ctrl8 = ((global::Fetch.WebControls.ToolBarSeparation)(this.@__BuildControlToolbarseparation4()));
			@__parser.AddParsedSubObject(@__ctrl8);
			// The span wraps the drop-down to shift it vertically in line with the toolbar
			// buttons.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<span style=\"MARGIN-BOTTOM: -3px; PADDING-TOP: 3px; HEIGHT: 100%\">"));

			global::System.Web.UI.WebControls.DropDownList @__ctrl9;
			@__ctrl9 = ((global::System.Web.UI.WebControls.DropDownList)(this.@__BuildControlDropDownList1()));
			@__parser.AddParsedSubObject(@__ctrl9);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</span>"));

			global::Fetch.WebControls.ImageTextButton @__ctrl10;
			@__ctrl10 = ((global::Fetch.WebControls.ImageTextButton)(this.@__BuildControlBtnSave()));
			@__parser.AddParsedSubObject(@__ctrl10);

			global::Fetch.WebControls.ImageButton @__ctrl11;
			@__ctrl11 = ((global::Fetch.WebControls.ImageButton)(this.@__BuildControlBtnSaveAs()));
			@__parser.AddParsedSubObject(@__ctrl11);

			global::Fetch.WebControls.ImageTextButton @__ctrl12;
			@__ctrl12 = ((global::Fetch.WebControls.ImageTextButton)(this.@__BuildControlBtnNew()));
			@__parser.AddParsedSubObject(@__ctrl12);

			global::Fetch.WebControls.ImageTextButton @__ctrl13;
			@__ctrl13 = ((global::Fetch.WebControls.ImageTextButton)(this.@__BuildControlBtnDelete()));
			@__parser.AddParsedSubObject(@__ctrl13);

			global::Fetch.WebControls.ToolBarSeparation @__ctrl14;
			@__ctrl14 = ((global::Fetch.WebControls.ToolBarSeparation)(this.@__BuildControlToolBarSeparation2()));
			@__parser.AddParsedSubObject(@__ctrl14);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

			global::Fetch.WebControls.TextButton @__ctrl15;
			@__ctrl15 = ((global::Fetch.WebControls.TextButton)(this.@__BuildControlBtnExcelFormat()));
			@__parser.AddParsedSubObject(@__ctrl15);

			// Form1's single resource slice: 2178 characters from offset 0, placed between the
			// format link and the scrollable div.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 2178, false));

			global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl16;
			@__ctrl16 = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(this.@__BuildControlfields_in()));
			@__parser.AddParsedSubObject(@__ctrl16);
			// Closes the toolbar-area markup after the div.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n" +
								"\t\t\t\t</div>\r\n" +
								"\t\t\t</DIV>\r\n" +
								"\t\t"));

			return @__ctrl;
		}

		/// <summary>
		/// Hidden on creation, so it renders nothing until code makes it visible; the two modal
		/// dialogs below start the same way.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlModelessDialog1()
		{
			global::Fetch.WebControls.ModelessDialog @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ModelessDialog();
			this.ModelessDialog1 = @__ctrl;
			@__ctrl.ID = "ModelessDialog1";
			@__ctrl.Visible = false;

			return @__ctrl;
		}

		private global::System.Web.UI.Control @__BuildControlModalDialog1()
		{
			global::Fetch.WebControls.ModalDialog @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ModalDialog();
			this.ModalDialog1 = @__ctrl;
			@__ctrl.ID = "ModalDialog1";
			@__ctrl.Visible = false;

			return @__ctrl;
		}

		private global::System.Web.UI.Control @__BuildControlModalDialog2()
		{
			global::Fetch.WebControls.ModalDialog @__ctrl;
			@__ctrl = new global::Fetch.WebControls.ModalDialog();
			this.ModalDialog2 = @__ctrl;
			@__ctrl.ID = "ModalDialog2";
			@__ctrl.Visible = false;

			return @__ctrl;
		}

		/// <summary>
		/// With view state off, content given to this Xml control is not carried across postbacks
		/// and must be set again on each request to show.
		/// </summary>
		private global::System.Web.UI.Control @__BuildControlXml1()
		{
			global::System.Web.UI.WebControls.Xml @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Xml();
			this.Xml1 = @__ctrl;
			@__ctrl.ID = "Xml1";
			@__ctrl.EnableViewState = false;

			return @__ctrl;
		}

		/// <summary>
		/// Builds the page in order: leading HTML, the form, a plain input, three dialogs, more
		/// HTML, the Xml control and the closing HTML.
		/// </summary>
		private void @__BuildControlTree(global::System.Web.UI.Control @__ctrl)
		{
			global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
			// Opening slice at offset 2178, 8595 characters long, starting right where Form1's
			// slice ends.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2178, 8595, false));

			global::System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
			@__ctrl1 = ((global::System.Web.UI.HtmlControls.HtmlForm)(this.@__BuildControlForm1()));
			@__parser.AddParsedSubObject(@__ctrl1);
			// Text1 is plain HTML rather than a server control, so server code cannot reach it as
			// a control; it is hidden and absolutely positioned.
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t<INPUT id=\"Text1\" style=\"FONT-SIZE: 12px; VISIBILITY: hidden; POSITION: absol" +
								"ute\" type=\"text\"\r\n\t\t\tname=\"Text1\">\r\n\t\t"));

			global::Fetch.WebControls.ModelessDialog @__ctrl2;
			@__ctrl2 = ((global::Fetch.WebControls.ModelessDialog)(this.@__BuildControlModelessDialog1()));
			@__parser.AddParsedSubObject(@__ctrl2);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));

			global::Fetch.WebControls.ModalDialog @__ctrl3;
			@__ctrl3 = ((global::Fetch.WebControls.ModalDialog)(this.@__BuildControlModalDialog1()));
			@__parser.AddParsedSubObject(@__ctrl3);
			@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));

			global::Fetch.WebControls.ModalDialog @__ctrl4;
			@__ctrl4 = ((global::Fetch.WebControls.ModalDialog)(this.@__BuildControlModalDialog2()));
			@__parser.AddParsedSubObject(@__ctrl4);
			// Slice at offset 10773 = 2178 + 8595, 458 characters, placed before the Xml control.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10773, 458, false));

			global::System.Web.UI.WebControls.Xml @__ctrl5;
			@__ctrl5 = ((global::System.Web.UI.WebControls.Xml)(this.@__BuildControlXml1()));
			@__parser.AddParsedSubObject(@__ctrl5);
			// Final slice at offset 11231 = 10773 + 458, 1100 characters long. It ends at 12331,
			// the total length passed to SetStringResourcePointer.
			@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11231, 1100, true));
		}

		/// <summary>
		/// Same sequence as the form list page: resource pointer, then tree, then dependencies and
		/// view-state setting.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			// Must come before __BuildControlTree, because all four slices read from this
			// resource.
			base.SetStringResourcePointer(global::ASPX.datamodi.importcreateform_aspx.@__stringResource, 12331);
			this.@__BuildControlTree(this);
			this.FileDependencies = global::ASPX.datamodi.importcreateform_aspx.@__fileDependencies;
			// View state is MAC-checked, so view state altered in the browser is rejected on
			// postback.
			this.EnableViewStateMac = true;
		}

		/// <summary>
		/// Fixed value the framework uses to tag view state with this page type.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return 1176845359;
		}

		/// <summary>
		/// Static guard read and set in the constructor, shared by every instance of this page
		/// type.
		/// </summary>
		private static bool __initialized = false;
	}
}
