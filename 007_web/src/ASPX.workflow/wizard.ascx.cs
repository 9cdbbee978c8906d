using System.Web.UI;
using System.Web.SessionState;
using Salary.Web.WorkFlow;
using Salary.Purview;
using System.Drawing;
using Fetch.Common;
using Salary.Common;
using Salary.DataModi;
using Salary.Rule;
using System.Web;
using System.Web.UI.WebControls;

namespace ASPX.workflow
{
	/// <summary>
	/// User control that lays out the Wizard base class: four step buttons, the ID and description
	/// labels, the item table and the hidden SelectedItem field. Unlike the pages, it does not mark
	/// itself as needing session state and records no file dependencies.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class wizard_ascx : Salary.Web.WorkFlow.Wizard
	{
		/// <summary>
		/// This is the code from the section 'FrameworkInitialize()'
		/// </summary>
		protected override void FrameworkInitialize()
		{
			// The resource pointer must be set before the tree is built, because
			// __BuildControlTree reads a 315-character literal from it.
			SetStringResourcePointer(__stringResource, 315);
			__BuildControlTree(this);
		}


		/// <summary>
		/// This method builds the control tree from the
		/// ASCX file. Call this method from the FrameworkInitialize for the control
		/// with the appropriate SetStringResourcePointer call.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			IParserAccessor __parser = (IParserAccessor) __ctrl;
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<FONT face=\"宋体\" size=\"x-small\">\r\n\t<DIV style=\"WIDTH: 609px; POSITION: relative; HEIGHT: 438px\" ms_positioning=\"GridLayout\">")); 
			__BuildControlbtn_NextStep(); 
			__parser.AddParsedSubObject(btn_NextStep);
			__BuildControlbtn_PreStep(); 
			__parser.AddParsedSubObject(btn_PreStep);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t")); 
			__BuildControlbtn_Complete(); 
			__parser.AddParsedSubObject(btn_Complete);
			// Together with the "-->" literal below, this wraps btn_Cancel in an HTML comment. The
			// server control still exists and can be used by the base class, but the browser shows
			// nothing for it. Both literals must stay in place, or the rest of the markup is
			// commented out or left unbalanced.
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<!--")); 
			__BuildControlbtn_Cancel(); 
			__parser.AddParsedSubObject(btn_Cancel);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("-->\r\n\t\t\t")); 
			__BuildControllbl_WizardDescription(); 
			__parser.AddParsedSubObject(lbl_WizardDescription);
			__BuildControllbl_WizardID(); 
			__parser.AddParsedSubObject(lbl_WizardID);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t")); 
			__BuildControlTable_WizardItems(); 
			__parser.AddParsedSubObject(Table_WizardItems);
			// This resource literal sits between the item table and the hidden field, and it needs
			// the pointer set in FrameworkInitialize.
			__parser.AddParsedSubObject(CreateResourceBasedLiteralControl(0, 315, true)); 
			__BuildControlSelectedItem(); 
			__parser.AddParsedSubObject(SelectedItem);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</DIV>\r\n</FONT>\r\n")); 
		}


		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlbtn_NextStep()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlbtn_NextStep()
		{
			System.Web.UI.WebControls.Button __ctrl;
		__ctrl = btn_NextStep = new System.Web.UI.WebControls.Button();
			__ctrl.ID = "btn_NextStep";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 101; LEFT: 392px; POSITION: absolute; TOP: 16px";
			__ctrl.Text = ( "下一步>" );
			// All four buttons start disabled and nothing in this control enables them. They stay
			// greyed out unless the Wizard base turns them on.
			__ctrl.Enabled = false;
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse( "X-Small", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "73px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "24px", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlbtn_PreStep()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlbtn_PreStep()
		{
			System.Web.UI.WebControls.Button __ctrl;
		__ctrl = btn_PreStep = new System.Web.UI.WebControls.Button();
			__ctrl.ID = "btn_PreStep";
			// Each button is 73px wide and the left offsets step by 72px: PreStep at 320, NextStep
			// at 392, Complete at 464, Cancel at 536. Neighbours therefore overlap by 1px.
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 102; LEFT: 320px; POSITION: absolute; TOP: 16px";
			__ctrl.Text = ( "<上一步" );
			__ctrl.Enabled = false;
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse( "X-Small", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "73px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "24px", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlbtn_Complete()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlbtn_Complete()
		{
			System.Web.UI.WebControls.Button __ctrl;
		__ctrl = btn_Complete = new System.Web.UI.WebControls.Button();
			__ctrl.ID = "btn_Complete";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 103; LEFT: 464px; POSITION: absolute; TOP: 16px";
			__ctrl.Text = ( "完成" );
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "73px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Enabled = false;
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse( "X-Small", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "24px", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlbtn_Cancel()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlbtn_Cancel()
		{
			System.Web.UI.WebControls.Button __ctrl;
		__ctrl = btn_Cancel = new System.Web.UI.WebControls.Button();
			__ctrl.ID = "btn_Cancel";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 104; LEFT: 536px; POSITION: absolute; TOP: 16px";
			__ctrl.Text = ( "取消" );
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "73px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Enabled = false;
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse( "X-Small", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "24px", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControllbl_WizardDescription()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControllbl_WizardDescription()
		{
			System.Web.UI.WebControls.Label __ctrl;
		__ctrl = lbl_WizardDescription = new System.Web.UI.WebControls.Label();
			__ctrl.ID = "lbl_WizardDescription";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 105; LEFT: 8px; POSITION: absolute; TOP: 56px";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "600px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "40px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse( "10pt", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControllbl_WizardID()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControllbl_WizardID()
		{
			System.Web.UI.WebControls.Label __ctrl;
		__ctrl = lbl_WizardID = new System.Web.UI.WebControls.Label();
			__ctrl.ID = "lbl_WizardID";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 106; LEFT: 8px; POSITION: absolute; TOP: 8px";
			__ctrl.Width = System.Web.UI.WebControls.Unit.Parse( "304px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Height = System.Web.UI.WebControls.Unit.Parse( "32px", System.Globalization.CultureInfo.InvariantCulture );
			__ctrl.Font.Bold = true;
			__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse( "10pt", System.Globalization.CultureInfo.InvariantCulture );
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlTable_WizardItems()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlTable_WizardItems()
		{
			System.Web.UI.HtmlControls.HtmlTable __ctrl;
		__ctrl = Table_WizardItems = new System.Web.UI.HtmlControls.HtmlTable();
			__ctrl.ID = "Table_WizardItems";
			__ctrl.Attributes[ "style" ] = "FONT-WEIGHT: normal; FONT-SIZE: 10pt; Z-INDEX: 107; LEFT: 50px; WIDTH: 600px; LINE-HEIGHT: normal; FONT-STYLE: normal; POSITION: absolute; TOP: 88px; HEIGHT: 150px; FONT-VARIANT: normal";
			__ctrl.CellSpacing = 1;
			__ctrl.CellPadding = 1;
			__ctrl.Border = 0;
			return __ctrl;
		}

		/// <summary>
		/// Build the sub-tree of controls with the root at control '__BuildControlSelectedItem()'.
		/// Set all properties on controls. Set up the ID and control references.
		/// </summary>
		private System.Web.UI.Control __BuildControlSelectedItem()
		{
			System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
		__ctrl = SelectedItem = new System.Web.UI.HtmlControls.HtmlInputHidden();
			__ctrl.ID = "SelectedItem";
			__ctrl.Attributes[ "style" ] = "Z-INDEX: 108; LEFT: 56px; POSITION: absolute; TOP: 160px";
			// The hidden field's value is posted back with the form, which carries a selection
			// back to the server.
			__ctrl.Attributes[ "type" ] = ( "hidden" );
			return __ctrl;
		}

		private static bool __initialized = false;
		private static object __stringResource;

		/// <summary>
		/// The class constructor.
		/// </summary>
		public wizard_ascx()
		{
			// First-construction guard: the string resource is read once and shared by all
			// instances.
			if ((__initialized == false))
			{
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(wizard_ascx), 3771, 294);
				__initialized = true;
			}
		}

		/// <summary>
		/// With false, handlers are not bound by name and have to be attached explicitly.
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
	}
}
