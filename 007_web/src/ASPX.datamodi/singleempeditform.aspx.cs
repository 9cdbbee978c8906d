/*
 * Builds a page that places three user controls, all hidden at first, inside a posted form and
 * renders its own HTML shell around them. __BuildControlTree adds Form1 and installs
 * __Render__control1 as the render delegate. That delegate writes the document head with the
 * inherited PageTitle, then a resource slice, then Form1, then the closing tags. The constructor
 * loads the shared string resource and dependency list once per type, and FrameworkInitialize sets
 * the resource pointer before building the tree.
 */
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ASPX.datamodi
{
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute]
	public class singleempeditform_aspx: Salary.Web.DataModi.SingleEmpEditForm,IRequiresSessionState
	{
		#region __BuildControl 方法

				private System.Web.UI.Control __BuildControlSingleFormModule1()
		{
			ASPX.datamodi.singleformmodule_ascx __ctrl;

			SingleFormModule1 = new ASPX.datamodi.singleformmodule_ascx();
			__ctrl = (ASPX.datamodi.singleformmodule_ascx)SingleFormModule1;
			SingleFormModule1.InitializeAsUserControl(Page);
			__ctrl.ID = "SingleFormModule1";
			// All three modules start hidden, and each renders nothing until Visible is set true,
			// so a response shows only the modules that are turned on.
			__ctrl.Visible = false;
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlExtInfoModule1()
		{
			ASPX.datamodi.extinfomodule_ascx __ctrl;

			ExtInfoModule1 = new ASPX.datamodi.extinfomodule_ascx();
			__ctrl = (ASPX.datamodi.extinfomodule_ascx)ExtInfoModule1;
			ExtInfoModule1.InitializeAsUserControl(Page);
			__ctrl.ID = "ExtInfoModule1";
			__ctrl.Visible = false;
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlSingleAddExtInfoModule1()
		{
			ASPX.datamodi.singleaddextinfomodule_ascx __ctrl;

			SingleAddExtInfoModule1 = new ASPX.datamodi.singleaddextinfomodule_ascx();
			__ctrl = (ASPX.datamodi.singleaddextinfomodule_ascx)SingleAddExtInfoModule1;
			SingleAddExtInfoModule1.InitializeAsUserControl(Page);
			__ctrl.ID = "SingleAddExtInfoModule1";
			__ctrl.Visible = false;
			return __ctrl;
		}

				private System.Web.UI.Control __BuildControlForm1()
		{
			System.Web.UI.HtmlControls.HtmlForm __ctrl;

			Form1 = new System.Web.UI.HtmlControls.HtmlForm();
			__ctrl = Form1;
			__ctrl.Method = "post";
			__ctrl.ID = "Form1";
			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

			__BuildControlSingleFormModule1();
			__ctrl.Controls.Add(SingleFormModule1);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

			__BuildControlExtInfoModule1();
			__ctrl.Controls.Add(ExtInfoModule1);

			__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

			__BuildControlSingleAddExtInfoModule1();
			__ctrl.Controls.Add(SingleAddExtInfoModule1);

			// This resource chunk, at offset 0 with length 1312, follows the last module inside
			// the form. The render delegate's slice begins exactly where it ends, at 1312.
			__ctrl.Controls.Add(this.CreateResourceBasedLiteralControl(0, 1312, false));

			return __ctrl;
		}


		/// <summary>
		/// Replaces the page's default child rendering. Controls[0] is Form1 because it is the only
		/// control __BuildControlTree adds, so adding another control before it would render that
		/// control here instead.
		/// </summary>
		private void __Render__control1(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control parameterContainer)
		{
			__output.Write("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<HTML>\r\n\t<HEAD>\r\n\t\t<title>");
			__output.Write(this.PageTitle);
			// Writes the resource slice at offset 1312 with size 352, between the title and the
			// form. 1312 + 352 = 1664, the value passed to SetStringResourcePointer.
			WriteUTF8ResourceString(__output, 1312, 352, true);
			parameterContainer.Controls[0].RenderControl(__output);
			__output.Write("\r\n\t</body>\r\n</HTML>\r\n");
		}

		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			__BuildControlForm1();
			__ctrl.Controls.Add(Form1);
			// Without this delegate the page would render Form1 alone, without the head and body
			// markup that __Render__control1 writes.
			__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
		}

		#endregion

		#region 以下内容由动态编译输出模块在运行时生成 ！！！请勿修改！！！

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion;


		//////////////////////////////////////////////////////
		// Class constructor

		public singleempeditform_aspx() {
			
		    // Runs for the first instance only, because __initialized is static.
		    if (!__initialized) {
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(singleempeditform_aspx), 3771, 181);
				System.Collections.ArrayList __dependencies = new System.Collections.ArrayList();
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\SingleEmpEditForm.aspx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\SingleAddExtInfoModule.ascx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\SingleFormModule.ascx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\bin\Salary.Web.DLL");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\DataModi\ExtInfoModule.ascx");
				__dependencies.Add(@"E:\代码环境\省\省统一打包环境(20)\workcode\gongzi\devuser\Salary.net\Salary.net\web\bin\Fetch.WebControls.DLL");
				__fileDependencies = __dependencies;
				__initialized = true;
			}
			// 30000000 seconds is about 347 days, and this is set for every instance.
			this.Server.ScriptTimeout = 30000000;
		}

		protected override bool SupportAutoEvents
		{
			get
			{
				return false;
			}
		}

		public override string TemplateSourceDirectory
		{
			get
			{
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("DataModi");
			}
		}
		//////////////////////////////////////////////////////
		// Methods

		#region Method FrameworkInitialize

		protected override void FrameworkInitialize()
		{
			// Set before __BuildControlTree so the resource literal in __BuildControlForm1 can
			// read it. The value 1664 is 1312 + 352, the end of the last slice used.
			SetStringResourcePointer(__stringResource, 1664);
			__BuildControlTree(this);
			FileDependencies = __fileDependencies;
			EnableViewStateMac = true;
		}


		public override int GetTypeHashCode() {
			return -365240986;
		}


		#endregion
		

		private static bool __initialized = false;
		private static System.Collections.ArrayList __fileDependencies;
		private static object __stringResource;

	}
}
