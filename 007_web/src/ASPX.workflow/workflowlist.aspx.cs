using System.Web.UI;
using Salary.Web.WorkFlow;
using Salary.Purview;
using Salary.Common;
using Salary.DataModi;
using Salary.Rule;
using Infragistics.WebUI.UltraWebListbar;
using Fetch.WebControls;

namespace ASPX.workflow
{
	/// <summary>
	/// Page class for WorkFlowList. It has the same top bar, step grid and script as ChangeState,
	/// plus previous and next buttons under the step grid. IRequiresSessionState gives it
	/// read-write session access.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class workflowlist_aspx : Salary.Web.WorkFlow.WorkFlowList, System.Web.SessionState.IRequiresSessionState
	{
		private System.Web.UI.WebControls.TableItemStyle __control2;
		private System.Web.UI.WebControls.TableItemStyle __control3;
		private System.Web.UI.WebControls.TableItemStyle __control8;
		private System.Web.UI.WebControls.DataGridColumnCollection __control4;

		/// <summary>
		/// This is the code from the section 'FrameworkInitialize()'
		/// </summary>
	 protected override void FrameworkInitialize()
	 {
		// The order here matters: the resource pointer first, then the tree that reads 598
		// characters from it, then the dependencies. The 598 must match the length used in
		// __BuildControlTree.
		SetStringResourcePointer( __stringResource, 598 );
		__BuildControlTree( this );
		FileDependencies = __fileDependencies;
		// View state is signed, so view state altered on the client is rejected on postback.
		EnableViewStateMac = true;
		}


		/// <summary>Build the control tree used by this custom control.
		/// </summary>
		private void __BuildControlTree( System.Web.UI.Control __ctrl )
		{
			IParserAccessor __parser = (IParserAccessor) __ctrl;
			// Reads from the string resource, so it depends on the pointer set just before in
			// FrameworkInitialize.
			__parser.AddParsedSubObject( CreateResourceBasedLiteralControl( 0, 598, true ) );
			__BuildControlForm1(); 
			__parser.AddParsedSubObject( Form1 );
			// PreState and NextState post back with "PreState" or "NextState" as the event target
			// and logon as the argument. __doPostBack has to be on the page for them to work.
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t<script>\r\n\t\t\t\tfunction PreState(logon)\r\n\t\t\t\t{\r\n\t\t\t\t\t__doPostBack(\"PreState\", logon)\r\n\t\t\t\t}\r\n\t\t\t\tfunction NextState(logon)\r\n\t\t\t\t{\r\n\t\t\t\t\t__doPostBack(\"NextState\", logon)\r\n\t\t\t\t}\r\n\t\t</script>\r\n\t</body>\r\n</HTML>\r\n" ) );
		}



		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlForm1()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm __ctrl;
		__ctrl = Form1 = new System.Web.UI.HtmlControls.HtmlForm();
			__ctrl.ID = "Form1";
			__ctrl.Method = ( "post" );
			IParserAccessor __parser = (IParserAccessor) __ctrl;
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t" ) );
			__BuildControlPnlTop(); 
			__parser.AddParsedSubObject( PnlTop );
			__BuildControlPnlStepList(); 
			__parser.AddParsedSubObject( PnlStepList );
			__BuildControlPnlStateList(); 
			__parser.AddParsedSubObject( PnlStateList );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlPnlTop()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnlTop()
		{
			System.Web.UI.WebControls.Panel __ctrl;
		__ctrl = PnlTop = new System.Web.UI.WebControls.Panel();
			__ctrl.ID = "PnlTop";
                    // Relative positioning makes the absolutely placed dropdown (left 12px, 264px
                    // wide) and label (left 276px) line up inside this panel.
                    __ctrl.Attributes[ "style" ] = "POSITION: relative";
			__ctrl.Attributes[ "MS_POSITIONING" ] = ( "GridLayout" );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "26px", System.Globalization.CultureInfo.InvariantCulture );
			IParserAccessor __parser = (IParserAccessor) __ctrl;
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t\t" ) );
			__BuildControlDDLFlows(); 
			__parser.AddParsedSubObject( DDLFlows );
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t\t" ) );
			__BuildControlLblCurrent(); 
			__parser.AddParsedSubObject( LblCurrent );
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t" ) );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlDDLFlows()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlDDLFlows()
		{
			System.Web.UI.WebControls.DropDownList __ctrl;
		__ctrl = DDLFlows = new System.Web.UI.WebControls.DropDownList();
			__ctrl.ID = "DDLFlows";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 102; LEFT: 12px; POSITION: absolute; TOP: 4px";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "264px", System.Globalization.CultureInfo.InvariantCulture );
			// Posts the form as soon as the selection changes.
			__ctrl.AutoPostBack = true;
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlLblCurrent()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlLblCurrent()
		{
			System.Web.UI.WebControls.Label __ctrl;
		__ctrl = LblCurrent = new System.Web.UI.WebControls.Label();
			__ctrl.ID = "LblCurrent";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 101; LEFT: 276px; POSITION: absolute; TOP: 8px";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "429px", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlPnlStepList()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnlStepList()
		{
			System.Web.UI.WebControls.Panel __ctrl;
		__ctrl = PnlStepList = new System.Web.UI.WebControls.Panel();
			__ctrl.ID = "PnlStepList";
			// The grid, then BtnPreStep and BtnNextStep, flow in the order they are added here.
			// The buttons have no position styles, so they follow the grid.
			__ctrl.Attributes[ "style" ] = "PADDING-LEFT: 5px; PADDING-TOP: 3px; POSITION: relative";
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "121px", System.Globalization.CultureInfo.InvariantCulture );
			IParserAccessor __parser = (IParserAccessor) __ctrl;
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t\t" ) );
			__BuildControlDgSteps(); 
			__parser.AddParsedSubObject( DgSteps );
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t\t" ) );
			__BuildControlBtnPreStep(); 
			__parser.AddParsedSubObject( BtnPreStep );
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t\t" ) );
			__BuildControlBtnNextStep(); 
			__parser.AddParsedSubObject( BtnNextStep );
			__parser.AddParsedSubObject( new System.Web.UI.LiteralControl( "\r\n\t\t\t" ) );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlDgSteps()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlDgSteps()
		{
			System.Web.UI.WebControls.DataGrid __ctrl;
		__ctrl = DgSteps = new System.Web.UI.WebControls.DataGrid();
			__ctrl.ID = "DgSteps";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 101";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "80%", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse( "0px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.CellPadding = ( 2 );
			// Only the two template columns below are shown, and with the header hidden the rows
			// carry no labels.
			__ctrl.AutoGenerateColumns = false;
			__ctrl.CssClass = ( "TableStyle" );
			__ctrl.ShowHeader = false;
			__BuildControl__control2( __ctrl.SelectedItemStyle);
			__BuildControl__control3( __ctrl.ItemStyle);
			__BuildControl__control4(  __ctrl.Columns );
			return __ctrl;
		}

		private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle __ctrl)
		{
			__ctrl.CssClass = ( "SelectItem" );
		}

		private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle __ctrl)
		{
			__ctrl.CssClass = ( "TableItem" );
		}

		private void __BuildControl__control4(System.Web.UI.WebControls.DataGridColumnCollection __ctrl)
		{
			__BuildControl__control5();
			__ctrl.Add( __control5);
			__BuildControl__control9();
			__ctrl.Add( __control9);
		}

		private System.Web.UI.WebControls.TemplateColumn __control5;

		private void __BuildControl__control5()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = __control5 = new System.Web.UI.WebControls.TemplateColumn();
			// The grid runs __BuildControl__control6 once per row. __control7 holds only the
			// literal of the last row built.
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControl__control6));
			__BuildControl__control8( __ctrl.ItemStyle);
		}

		private void __BuildControl__control6(System.Web.UI.Control __ctrl)
		{
                    System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__BuildControl__control7();
			__parser.AddParsedSubObject(__control7);
		}

		private System.Web.UI.DataBoundLiteralControl  __control7;

		private System.Web.UI.Control __BuildControl__control7()
		{
			System.Web.UI.DataBoundLiteralControl __ctrl;
			__ctrl = __control7 = new System.Web.UI.DataBoundLiteralControl(2, 1);
			__ctrl.SetStaticString( 0,  "\r\n\t\t\t\t\t\t\t\t" );
			__ctrl.SetStaticString( 1,  "\r\n\t\t\t\t\t\t\t" );
			__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control7);
			return __ctrl;
		}

		public void __DataBind__control7(object sender, System.EventArgs e)
		{
			System.Web.UI.DataBoundLiteralControl target;
			System.Web.UI.WebControls.DataGridItem Container;
			target = (System.Web.UI.DataBoundLiteralControl) sender;
			// This cast only holds inside a DataGrid row. Any other container throws
			// InvalidCastException when binding.
			Container = (System.Web.UI.WebControls.DataGridItem) target.BindingContainer;
			// ItemIndex is zero-based, so the first row shows "1".
			target.SetDataBoundString(0, System.Convert.ToString(Container.ItemIndex + 1));
		}

		private void __BuildControl__control8(System.Web.UI.WebControls.TableItemStyle __ctrl)
		{
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "30px", System.Globalization.CultureInfo.InvariantCulture );
		}

		private System.Web.UI.WebControls.TemplateColumn __control9;

		private void __BuildControl__control9()
		{
			System.Web.UI.WebControls.TemplateColumn __ctrl;
			__ctrl = __control9 = new System.Web.UI.WebControls.TemplateColumn();
			__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControl__control10));
		}

		private void __BuildControl__control10(System.Web.UI.Control __ctrl)
		{
                    System.Web.UI.IParserAccessor __parser = (System.Web.UI.IParserAccessor)__ctrl;
			__BuildControl__control11();
			__parser.AddParsedSubObject(__control11);
		}

		private System.Web.UI.DataBoundLiteralControl  __control11;

		private System.Web.UI.Control __BuildControl__control11()
		{
			System.Web.UI.DataBoundLiteralControl __ctrl;
			__ctrl = __control11 = new System.Web.UI.DataBoundLiteralControl(2, 1);
			__ctrl.SetStaticString( 0,  "\r\n\t\t\t\t\t\t\t\t" );
			__ctrl.SetStaticString( 1,  "\r\n\t\t\t\t\t\t\t\t<FONT face=\"宋体\"></FONT>\r\n\t\t\t\t\t\t\t" );
			__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
			return __ctrl;
		}

		public void __DataBind__control11(object sender, System.EventArgs e)
		{
			System.Web.UI.DataBoundLiteralControl target;
			System.Web.UI.WebControls.DataGridItem Container;
			target = (System.Web.UI.DataBoundLiteralControl) sender;
			Container = (System.Web.UI.WebControls.DataGridItem) target.BindingContainer;
			// Every bound item needs a StepName member, or DataBinder.Eval throws during binding.
			target.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "StepName")));
		}


		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlBtnPreStep()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnPreStep()
		{
			System.Web.UI.WebControls.Button __ctrl;
		// No Click handler is attached in this builder. Because SupportAutoEvents is false, a
		// handler is not found by name either.
		__ctrl = BtnPreStep = new System.Web.UI.WebControls.Button();
			__ctrl.ID = "BtnPreStep";
			__ctrl.Text = ( "上一步" );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlBtnNextStep()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlBtnNextStep()
		{
			System.Web.UI.WebControls.Button __ctrl;
		__ctrl = BtnNextStep = new System.Web.UI.WebControls.Button();
			__ctrl.ID = "BtnNextStep";
			__ctrl.Text = ( "下一步" );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlPnlStateList()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlPnlStateList()
		{
			System.Web.UI.WebControls.Panel __ctrl;
		__ctrl = PnlStateList = new System.Web.UI.WebControls.Panel();
			__ctrl.ID = "PnlStateList";
			return __ctrl;
		}

		private static bool __initialized = false;
		private static object __stringResource;
		private static System.Collections.ArrayList __fileDependencies;

		/// <summary>
		/// The class constructor.
		/// </summary>
		public workflowlist_aspx()
		{
			// First-construction guard: the resource and dependency list are loaded once and
			// shared by every later instance.
			if ((__initialized == false))
			{
                __stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(workflowlist_aspx), 3771, 293);
				System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
				dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\dev\Salary.net\Salary.net\web\WorkFlow\WorkFlowList.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// ScriptTimeout is in seconds and is set on every construction. 30,000,000 s is about
			// 347 days, so the timeout never ends a request in practice.
			this.Server.ScriptTimeout = 30000000;
		}

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// With false, handlers such as Page_Load are not bound by name.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}
        /// <summary>
        /// Relative URLs resolve against the WorkFlow virtual directory.
        /// </summary>
        public override string TemplateSourceDirectory
        {
            get
            {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("WorkFlow");
            }
        }
		/// <summary>
		/// A fixed value the framework uses with this page's view state. Changing it breaks
		/// postbacks from pages already served.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return 2018784670;
		}
	}
}
