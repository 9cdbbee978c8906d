/*
 * A page shell whose control tree is empty: it builds no controls, so none of its output comes
 * from its own markup. The first instance fills a shared one-file dependency list, every instance
 * sets a 30,000,000-second script timeout, and FrameworkInitialize assigns that list and turns on
 * the view state MAC.
 */
namespace ASPX.feedback {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using Salary.Web;
    using Salary.Web.Feedback;
    using Salary.Common;
    using Salary.DataModi;
    using Fetch.WebControls;
    
    
    /// <summary>
    /// Derives from SanctionCompareFormBehind and gets session read and write access through
    /// IRequiresSessionState.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class sanctioncompareformbehind_aspx : Salary.Web.Feedback.SanctionCompareFormBehind, System.Web.SessionState.IRequiresSessionState {
        
        private static System.Collections.ArrayList __fileDependencies;
        
        private static bool __initialized = false;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sanctioncompareformbehind_aspx() {
            if ((global::ASPX.feedback.sanctioncompareformbehind_aspx.__initialized == false)) {
                System.Collections.ArrayList dependencies = new System.Collections.ArrayList();
                dependencies.Add("E:\\\u4EE3\u7801\u73AF\u5883\\\u7701\\\u7701\u7EDF\u4E00\u6253\u5305\u73AF\u5883(20)\\workcode\\gongzi\\devuser\\Salary.n" +
                        "et\\Salary.net\\web\\Feedback\\SanctionCompareFormBehind.aspx");
                global::ASPX.feedback.sanctioncompareformbehind_aspx.__fileDependencies = dependencies;
                global::ASPX.feedback.sanctioncompareformbehind_aspx.__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected override global::System.Boolean SupportAutoEvents {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return false;
            }
        }
        
        public override global::System.String TemplateSourceDirectory {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Feedback");
            }
        }
        
        /// <summary>
        /// Empty, so the page gets no child controls. No string resource is set up, because nothing
        /// reads one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(System.Web.UI.Control __ctrl) {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.__BuildControlTree(this);
            this.FileDependencies = global::ASPX.feedback.sanctioncompareformbehind_aspx.__fileDependencies;
            this.EnableViewStateMac = true;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A fixed type value, used in view state handling in the same way as in the form page.
            return 5381;
        }
    }
}
