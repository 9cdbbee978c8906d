/*
 * Builds the control tree for a page that has a search box, two department list boxes, and a
 * drop-down of numbered types with a set button. It inherits from SYBTDeptEditForm.
 * FrameworkInitialize points the page at a shared string resource and then calls
 * __BuildControlTree, which slices static markup from that resource around the form built by
 * __BuildControlForm1. Each __BuildControl method creates one control, stores it in the page field
 * of the same name and returns it, and the form builder appends those fields in render order. The
 * resource and the file-dependency list are held in static fields. The first constructor call
 * fills them and every later page instance reuses them.
 */
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Salary.Common;
using Salary.Rule;
using Salary.Web.Special.TFGZ;

namespace ASPX.special.tfgz
{
	/// <summary>
	/// ASP.NET creates one instance of this page class per request, and IRequiresSessionState is a
	/// marker interface that asks for read-write session state for that request.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class sybtdepteditform_aspx : Salary.Web.Special.TFGZ.SYBTDeptEditForm, System.Web.SessionState.IRequiresSessionState
	{
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Each ListItem field is assigned by its __BuildControl__controlN method just before that
		/// item is added to a drop-down.
		/// </summary>
		private System.Web.UI.WebControls.ListItem __control3;
		private System.Web.UI.WebControls.ListItem __control4;
		private System.Web.UI.WebControls.ListItemCollection __control2;
		private System.Web.UI.WebControls.ListItem __control6;
		private System.Web.UI.WebControls.ListItem __control7;
		private System.Web.UI.WebControls.ListItem __control8;
		private System.Web.UI.WebControls.ListItem __control9;
		private System.Web.UI.WebControls.ListItem __control10;
		private System.Web.UI.WebControls.ListItem __control11;
		private System.Web.UI.WebControls.ListItem __control12;
		private System.Web.UI.WebControls.ListItem __control13;
		private System.Web.UI.WebControls.ListItem __control14;
		private System.Web.UI.WebControls.ListItem __control15;
		private System.Web.UI.WebControls.ListItem __control16;
		private System.Web.UI.WebControls.ListItem __control17;
		private System.Web.UI.WebControls.ListItem __control18;
		private System.Web.UI.WebControls.ListItem __control19;
		private System.Web.UI.WebControls.ListItem __control20;
		private System.Web.UI.WebControls.ListItem __control21;
		private System.Web.UI.WebControls.ListItem __control22;
		private System.Web.UI.WebControls.ListItemCollection __control5;

		/// <summary>
		/// Shared by every instance. FrameworkInitialize passes it to SetStringResourcePointer, and
		/// all resource-based literals are cut from it.
		/// </summary>
		private static object __stringResource;
		private static System.Collections.ArrayList __fileDependencies;
		/// <summary>
		/// Guards the one-time static setup in the constructor. Until it becomes true,
		/// __stringResource and __fileDependencies are still null.
		/// </summary>
		private static bool __initialized = false;

		/// <summary>
		/// The order matters here: the resource pointer must be set before the tree is built, and
		/// the tree must exist before the dependencies and view-state settings apply to this
		/// instance.
		/// </summary>
		override protected void FrameworkInitialize()
		{
			// Must run before __BuildControlTree, because every CreateResourceBasedLiteralControl
			// call reads its slice from this resource. The size 4402 equals the end of the last
			// slice taken (2403 + 1999), so the size and the slices must change together.
			this.SetStringResourcePointer( __stringResource, 4402 );
			this.__BuildControlTree(this);
			// All instances share the same ArrayList, so adding to it here would affect every page
			// built afterwards.
			this.FileDependencies = __fileDependencies;
			// With the MAC on, posted view state is validated before use, and the constant from
			// GetTypeHashCode below takes part in that check.
			this.EnableViewStateMac = true;
		}
		
		/// <summary>
		/// Creates the first toolbar separator and stores it in Toolbarseparation1.
		/// __BuildControlForm1 ignores the return value and reads the field instead, so the
		/// assignment is what matters.
		/// </summary>
		private Fetch.WebControls.ToolBarSeparation __BuildControlToolbarseparation1()
		{
			Fetch.WebControls.ToolBarSeparation __ctrl =
				new Fetch.WebControls.ToolBarSeparation();
			this.Toolbarseparation1 = __ctrl;
			__ctrl.ID = "Toolbarseparation1";
			return __ctrl;
		}
		
		/// <summary>
		/// Sets the style string through IAttributeAccessor, so it is written out as a raw style
		/// attribute. Size, text, image, tooltip and CSS class go through typed properties and are
		/// kept at 110 by 24 pixels for the toolbar row.
		/// </summary>
		private Fetch.WebControls.ImageTextButton __BuildControlBtnReturn()
		{
			Fetch.WebControls.ImageTextButton __ctrl =
				new Fetch.WebControls.ImageTextButton();
			this.BtnReturn = __ctrl;
			__ctrl.ID = "BtnReturn";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 105; font-color: black");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(24);
			__ctrl.Text = "返回设置补贴种类";
			__ctrl.ImageUrl = "/images/infragistics/go.gif";
			__ctrl.ToolTip = "返回补贴种类设置";
			__ctrl.CssClass = "btnImgInToolBar";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(110);
			return __ctrl;
		}
		
		private Fetch.WebControls.ToolBarSeparation __BuildControlToolBarSeparation2()
		{
			Fetch.WebControls.ToolBarSeparation __ctrl =
				new Fetch.WebControls.ToolBarSeparation();
			this.ToolBarSeparation2 = __ctrl;
			__ctrl.ID = "ToolBarSeparation2";
			return __ctrl;
		}
		
		/// <summary>
		/// Absolutely placed at left 570, top 105, in the same column as lbdeptname at top 135. No
		/// Text is set here, so it renders empty until code assigns one.
		/// </summary>
		private System.Web.UI.WebControls.Label __BuildControllbdeptid()
		{
			System.Web.UI.WebControls.Label __ctrl =
				new System.Web.UI.WebControls.Label();
			this.lbdeptid = __ctrl;
			__ctrl.ID = "lbdeptid";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 120; LEFT: 570px; POSITION: absolute; TOP: 105px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(20);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(245);
			return __ctrl;
		}
		
		/// <summary>
		/// Only a position is set and no size, so the label is as wide as whatever text is later
		/// given to it.
		/// </summary>
		private System.Web.UI.WebControls.Label __BuildControllbcout1()
		{
			System.Web.UI.WebControls.Label __ctrl =
				new System.Web.UI.WebControls.Label();
			this.lbcout1 = __ctrl;
			__ctrl.ID = "lbcout1";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 102; LEFT: 290px; POSITION: absolute; TOP: 100px");
			return __ctrl;
		}

		/// <summary>
		/// This box, ddltype at left 300 and BtnSearch at left 380 all sit at top 50, forming one
		/// search row.
		/// </summary>
		private System.Web.UI.WebControls.TextBox __BuildControltbDeptNameOrID()
		{
			System.Web.UI.WebControls.TextBox __ctrl =
				new System.Web.UI.WebControls.TextBox();
			this.tbDeptNameOrID = __ctrl;
			__ctrl.ID = "tbDeptNameOrID";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 106; LEFT: 135px; POSITION: absolute; TOP: 50px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(20);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(160);
			return __ctrl;
		}
		
		/// <summary>
		/// The option text is added as a parsed LiteralControl child, which ListItem takes as its
		/// Text, while Value stays the fixed key "deptname".
		/// </summary>
		private System.Web.UI.WebControls.ListItem __BuildControl__control3()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control3 = __ctrl;
			__ctrl.Value = "deptname";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位名称"));
			return __ctrl;
		}
		
		/// <summary>
		/// The second search choice; its Value "deptid" is what SelectedValue returns when it is
		/// picked.
		/// </summary>
		private System.Web.UI.WebControls.ListItem __BuildControl__control4()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control4 = __ctrl;
			__ctrl.Value = "deptid";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("单位ID"));
			return __ctrl;
		}
		
		/// <summary>
		/// Adds the two search options in order, so "deptname" is index 0 and is the selection a
		/// fresh drop-down shows when nothing else selects an item.
		/// </summary>
		private void __BuildControl__control2(System.Web.UI.WebControls.ListItemCollection __ctrl)
		{
			System.Web.UI.WebControls.ListItem __ctrl1;
			__ctrl1 = __BuildControl__control3();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control4();
			__ctrl.Add(__ctrl1);
		}
		
		/// <summary>
		/// The Items collection is filled after the size is set but before the control is returned,
		/// so the list is complete by the time the form adds it.
		/// </summary>
		private System.Web.UI.WebControls.DropDownList __BuildControlddltype()
		{
			System.Web.UI.WebControls.DropDownList __ctrl =
				new System.Web.UI.WebControls.DropDownList();
			this.ddltype = __ctrl;
			__ctrl.ID = "ddltype";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 107; LEFT: 300px; POSITION: absolute; TOP: 50px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(20);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(75);
			__BuildControl__control2(__ctrl.Items);
			return __ctrl;
		}
		
		/// <summary>
		/// Value "0" is added first, so ddlBTType shows it when no other selection is made. Values
		/// "1" to "16" follow in order.
		/// </summary>
		private System.Web.UI.WebControls.ListItem __BuildControl__control6()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control6 = __ctrl;
			__ctrl.Value = "0";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("未设置"));
			return __ctrl;
		}
		
		/// <summary>
		/// The type options share one pattern: Value is the bare number as a string and the text
		/// carries the same number, for example Value "1".
		/// </summary>
		private System.Web.UI.WebControls.ListItem __BuildControl__control7()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control7 = __ctrl;
			__ctrl.Value = "1";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型1"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control8()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control8 = __ctrl;
			__ctrl.Value = "2";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型2"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control9()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control9 = __ctrl;
			__ctrl.Value = "3";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型3"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control10()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control10 = __ctrl;
			__ctrl.Value = "4";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型4"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control11()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control11 = __ctrl;
			__ctrl.Value = "5";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型5"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control12()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control12 = __ctrl;
			__ctrl.Value = "6";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型6"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control13()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control13 = __ctrl;
			__ctrl.Value = "7";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型7"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control14()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control14 = __ctrl;
			__ctrl.Value = "8";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型8"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control15()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control15 = __ctrl;
			__ctrl.Value = "9";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型9"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control16()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control16 = __ctrl;
			__ctrl.Value = "10";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型10"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control17()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control17 = __ctrl;
			__ctrl.Value = "11";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型11"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control18()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control18 = __ctrl;
			__ctrl.Value = "12";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型12"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control19()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control19 = __ctrl;
			__ctrl.Value = "13";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型13"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control20()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control20 = __ctrl;
			__ctrl.Value = "14";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型14"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control21()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control21 = __ctrl;
			__ctrl.Value = "15";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型15"));
			return __ctrl;
		}
		
		private System.Web.UI.WebControls.ListItem __BuildControl__control22()
		{
			System.Web.UI.WebControls.ListItem __ctrl =
				new System.Web.UI.WebControls.ListItem();
			this.__control22 = __ctrl;
			__ctrl.Value = "16";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("类型16"));
			return __ctrl;
		}
		
		/// <summary>
		/// Adds seventeen options in ascending value order, "0" through "16". The list index
		/// therefore equals the numeric value, for example index 5 holds Value "5", and index 16 is
		/// the last one.
		/// </summary>
		private void __BuildControl__control5(System.Web.UI.WebControls.ListItemCollection __ctrl)
		{
			System.Web.UI.WebControls.ListItem __ctrl1;
			__ctrl1 = __BuildControl__control6();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control7();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control8();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control9();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control10();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control11();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control12();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control13();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control14();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control15();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control16();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control17();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control18();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control19();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control20();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control21();
			__ctrl.Add(__ctrl1);
			__ctrl1 = __BuildControl__control22();
			__ctrl.Add(__ctrl1);
		}
		
		/// <summary>
		/// Placed at left 625, top 185, beside btnset at left 730 on the same row, so the type is
		/// picked and then applied with that button.
		/// </summary>
		private System.Web.UI.WebControls.DropDownList __BuildControlddlBTType()
		{
			System.Web.UI.WebControls.DropDownList __ctrl =
				new System.Web.UI.WebControls.DropDownList();
			this.ddlBTType = __ctrl;
			__ctrl.ID = "ddlBTType";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 109; LEFT: 625px; POSITION: absolute; TOP: 185px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(40);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
			// Filling the items here means a new request starts with all seventeen options before
			// any view state is loaded.
			__BuildControl__control5(__ctrl.Items);
			return __ctrl;
		}
		
		/// <summary>
		/// With AutoPostBack on, changing the selection submits the form at once, so the server
		/// sees the new selection without a button click.
		/// </summary>
		private System.Web.UI.WebControls.ListBox __BuildControllbseteddepts()
		{
			System.Web.UI.WebControls.ListBox __ctrl =
				new System.Web.UI.WebControls.ListBox();
			this.lbseteddepts = __ctrl;
			__ctrl.ID = "lbseteddepts";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 110; LEFT: 65px; POSITION: absolute; TOP: 125px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(135);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(335);
			__ctrl.AutoPostBack = true;
			return __ctrl;
		}
		
		/// <summary>
		/// Placed at top 290, between the upper list box (top 125, 135 high, ending at 260) and the
		/// lower one starting at 315.
		/// </summary>
		private System.Web.UI.WebControls.Label __BuildControllbcout2()
		{
			System.Web.UI.WebControls.Label __ctrl =
				new System.Web.UI.WebControls.Label();
			this.lbcout2 = __ctrl;
			__ctrl.ID = "lbcout2";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 112; LEFT: 295px; POSITION: absolute; TOP: 290px");
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(65);
			return __ctrl;
		}
		
		/// <summary>
		/// The same size and AutoPostBack as lbseteddepts, placed 190 pixels lower, so a click in
		/// either list posts back the same way.
		/// </summary>
		private System.Web.UI.WebControls.ListBox __BuildControllbnotsetlist()
		{
			System.Web.UI.WebControls.ListBox __ctrl =
				new System.Web.UI.WebControls.ListBox();
			this.lbnotsetlist = __ctrl;
			__ctrl.ID = "lbnotsetlist";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 114; LEFT: 65px; POSITION: absolute; TOP: 315px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(135);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(335);
			__ctrl.AutoPostBack = true;
			return __ctrl;
		}
		
		/// <summary>
		/// Shares the left edge and width of lbdeptid, 30 pixels below it. It starts empty like
		/// lbdeptid.
		/// </summary>
		private System.Web.UI.WebControls.Label __BuildControllbdeptname()
		{
			System.Web.UI.WebControls.Label __ctrl =
				new System.Web.UI.WebControls.Label();
			this.lbdeptname = __ctrl;
			__ctrl.ID = "lbdeptname";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 117; LEFT: 570px; POSITION: absolute; TOP: 135px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(20);
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(245);
			return __ctrl;
		}
		
		/// <summary>
		/// Text is set through LinkButton's Text property via the cast. Width is set but height is
		/// not, so the height follows the rendered text.
		/// </summary>
		private Fetch.WebControls.TextButton __BuildControlBtnSearch()
		{
			Fetch.WebControls.TextButton __ctrl =
				new Fetch.WebControls.TextButton();
			this.BtnSearch = __ctrl;
			__ctrl.ID = "BtnSearch";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 108; LEFT: 380px; POSITION: absolute; TOP: 50px");
			((System.Web.UI.WebControls.LinkButton)__ctrl).Text = "搜索";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(91);
			return __ctrl;
		}
		
		/// <summary>
		/// Unlike BtnSearch, this button gets a fixed 20-pixel height to match the row of
		/// ddlBTType.
		/// </summary>
		private Fetch.WebControls.TextButton __BuildControlbtnset()
		{
			Fetch.WebControls.TextButton __ctrl =
				new Fetch.WebControls.TextButton();
			this.btnset = __ctrl;
			__ctrl.ID = "btnset";
			((System.Web.UI.IAttributeAccessor)__ctrl).SetAttribute("style", "Z-INDEX: 118; LEFT: 730px; POSITION: absolute; TOP: 185px");
			__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(20);
			((System.Web.UI.WebControls.LinkButton)__ctrl).Text = "设置";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(90);
			return __ctrl;
		}
		
		/// <summary>
		/// Appends children in the order they render: the toolbar, then the labels, inputs and
		/// lists with resource literals between them, and btnset last.
		/// </summary>
		private System.Web.UI.HtmlControls.HtmlForm __BuildControlForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
			this.Form1 = __ctrl;
			__ctrl.ID = "Form1";
			// A post method is needed because postbacks, AutoPostBack included, send view state
			// and form values in the request body.
			__ctrl.Method = "post";
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			// Opens the toolbar span. The three toolbar controls added next render inside it until
			// the literal "</SPAN>" closes it.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<SPAN class=\"toolBarContainer\" style=\"Z-INDEX: 100; WIDTH: 100%; HEIGHT: 30px\">\r\n\t\t\t\t"));
			// Each build call assigns the field that the following AddParsedSubObject reads, so
			// the two lines must stay paired in this order. Swapping them would add a null or an
			// older control.
			__BuildControlToolbarseparation1();
			__parser.AddParsedSubObject(this.Toolbarseparation1);
			__BuildControlBtnReturn();
			__parser.AddParsedSubObject(this.BtnReturn);
			__BuildControlToolBarSeparation2();
			__parser.AddParsedSubObject(this.ToolBarSeparation2);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</SPAN>"));
			__BuildControllbdeptid();
			__parser.AddParsedSubObject(this.lbdeptid);
			// Static markup between controls comes from the shared resource as start and length
			// pairs: 0+1202, 1202+585, 1787+333, 2120+283 and, in __BuildControlTree, 2403+1999.
			// Each slice begins where the previous one ends, so changing one length shifts every
			// later start.
			__parser.AddParsedSubObject( this.CreateResourceBasedLiteralControl( 0, 1202, false ) );
			__BuildControllbcout1();
			__parser.AddParsedSubObject(this.lbcout1);
			__parser.AddParsedSubObject( this.CreateResourceBasedLiteralControl( 1202, 585, false ) );
			__BuildControltbDeptNameOrID();
			__parser.AddParsedSubObject(this.tbDeptNameOrID);
			// ddltype, ddlBTType and lbseteddepts follow each other with no literal between them,
			// since their absolute positions, not their order, place them on screen.
			__BuildControlddltype();
			__parser.AddParsedSubObject(this.ddltype);
			__BuildControlddlBTType();
			__parser.AddParsedSubObject(this.ddlBTType);
			__BuildControllbseteddepts();
			__parser.AddParsedSubObject(this.lbseteddepts);
			__parser.AddParsedSubObject( this.CreateResourceBasedLiteralControl( 1787, 333, false ) );
			__BuildControllbcout2();
			__parser.AddParsedSubObject(this.lbcout2);
			__parser.AddParsedSubObject( this.CreateResourceBasedLiteralControl( 2120, 283, false ) );
			__BuildControllbnotsetlist();
			__parser.AddParsedSubObject(this.lbnotsetlist);
			__BuildControllbdeptname();
			__parser.AddParsedSubObject(this.lbdeptname);
			__BuildControlBtnSearch();
			__parser.AddParsedSubObject(this.BtnSearch);
			// A plain literal keeps a line break between BtnSearch and btnset, so the form ends
			// with btnset as its last child.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
			__BuildControlbtnset();
			__parser.AddParsedSubObject(this.btnset);
			return __ctrl;
		}
		
		/// <summary>
		/// The page root gets the leading markup slice, then the form, then a literal that closes
		/// body and HTML, so the form has to sit between those two pieces.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__parser.AddParsedSubObject( this.CreateResourceBasedLiteralControl( 2403, 1999, false ) );
			__BuildControlForm1();
			__parser.AddParsedSubObject(this.Form1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		/// <summary>
		/// Declared here rather than in the base class, and set only inside __BuildControlForm1.
		/// </summary>
		protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
		
		/// <summary>
		/// Returns a fixed value. ASP.NET uses it in view-state validation, so changing it makes
		/// view state from pages rendered earlier fail the check.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return  -1150161660;
		}
		
		/// <summary>
		/// The first construction reads the string resource and builds the dependency list, then
		/// sets __initialized, so later instances skip this block and share the same static
		/// objects.
		/// </summary>
		public sybtdepteditform_aspx()
		{
			if ((global::ASPX.special.tfgz.sybtdepteditform_aspx.__initialized == false))
			{
				// Reads the resource once with the given start and length, and keeps the result
				// for all instances through the static field.
				global::ASPX.special.tfgz.sybtdepteditform_aspx.__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(sybtdepteditform_aspx), 3771, 268);
				global::ASPX.special.tfgz.sybtdepteditform_aspx.__fileDependencies = new System.Collections.ArrayList();
				// Only one dependency is recorded: this page's markup file.
				global::ASPX.special.tfgz.sybtdepteditform_aspx.__fileDependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\user1\Salary.net\Salary.net\web\Special\TFGZ\SYBTDeptEditForm.aspx");
				global::ASPX.special.tfgz.sybtdepteditform_aspx.__initialized = true;
			}
			// Runs on every construction, outside the one-time block. ScriptTimeout is measured in
			// seconds.
			this.Server.ScriptTimeout = 30000000;
		}
		#endregion

		/// <summary>
		/// Returning false stops handlers such as Page_Load from being bound by name, so only
		/// events subscribed explicitly in code will run.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Supplies the directory that app-relative URLs in this page are resolved against, taken
		/// from RuntimeUtils.GetFullVirtualPath for "Special/TFGZ".
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get
			{
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
			}
		}
	}
}
