/*
 * Wraps SingleFormModule in a show/hide dialog panel for one form. A caller first passes a form
 * executor to SetExecutor, which prepares the data row, initialises the inner module and hooks its
 * events. The OK button asks the module to update, and the module's UpdateOK and UpdateNull events
 * are raised again as this control's UpdateOK and UpdateCancel. Before rendering, the panel height
 * is sized to the form's visible item count.
 */
using System;
using System.Web.UI;
using Fetch.Common;
using System.Data;
using Salary.Common;
using Salary.Common.ExecuteInfo;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.UIP;
using Salary.DataModi.Form;

using Salary.Web;
using Salary.Menu;
using Salary.DataAccess;

namespace Salary.Web.DataModi
{
	public class SingleFormCoverModule : Fetch.Common.PanleDialogBase
	{
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.Label lblFormName;
		protected SingleFormModule SingleFormModule1;

		/// <summary>
		/// 是否在录入框中以回车移到下一项（key13.js）
		/// </summary>
		public bool NeedKey13=true;

		/// <summary>
		/// Registers key13.js on each load unless the host clears NeedKey13 before Load runs.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(NeedKey13)
				Fetch.Common.WebPowerTools.RegistScriptFile(this.Page,"/aspnet_client/Salary.Net/key13.js");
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
		this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
		this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);

		this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion


		Form _Form ;
        FormExecutorBase _Executor;
        internal System.Data.DataSet _DS;
        public ExceuteInformation _Einfo;
		public void SetExecutor(FormExecutorBase executor,Salary.Common.ExecuteInfo.ExceuteInformation exeinfo )
		{
			// A non-runnable executor is ignored and nothing is stored, so _Form stays null and
			// OnPreRender skips the sizing.
			if(!executor.Runable)
				return ;


            _Einfo = exeinfo;
            _Executor = executor;

            _Form = executor.Form;

            _DS = _Executor.PrepareData();
            // The module is initialised from the first row of the first table, and its events are
            // hooked only when data was prepared.
            if (_DS != null)
            {
                SingleFormModule1.Init(_Form, this._DS.Tables[0].Rows[0]);
                SingleFormModule1.UpdateOK += new EventHandler(SingleFormModule1_UpdateOK);
                SingleFormModule1.UpdateNull += new EventHandler(SingleFormModule1_UpdateNull);
            }
		}

		/// <summary>
		/// 重载的基类函数, 获得需要显示/隐藏的面板
		/// </summary>
		/// <returns>都应返回的数组中第一个控件是整个对话框的主面板</returns>
		protected override Control[] MainPanel()
		{
			return new Control[]{PnlMain,ifr_DivParent} ;
		}

		protected override void OnPreRender(EventArgs e)
		{
			if( _Form != null)
			{
				lblFormName.Text = _Form.Name;
				int tmpCount = _Form.VisibleItemCount();
				// Height is 105px plus 24px per visible item, capped at 15 items: 4 items give
				// 201px, and 20 items give 465px.
				if (tmpCount > 15)
					tmpCount = 15;

				PnlMain.Style["height"] = (105 + 24 * tmpCount).ToString() + "px";
				ifr_DivParent.Style["height"] = (105 + 24 * tmpCount).ToString() + "px";

			}
			base.OnPreRender(e);
		}

		private void BtnOk_Click(object sender, System.EventArgs e)
		{
            this.SingleFormModule1.Update(_Executor, this._Einfo);
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel only hides the dialog; within this class UpdateCancel is raised only when the
			// inner module reports UpdateNull.
			this.Hide() ;
		}


		#region UpdateOK事件

		private void SingleFormModule1_UpdateOK(object sender, System.EventArgs e)
		{
			OnUpdateOK(e);
		}

		private EventHandler m_UpdateHandler;
		public event EventHandler UpdateOK
		{
			add 
			{
				lock(this)
				{
					m_UpdateHandler += value;
				}
			}
			remove
			{
				lock(this)
				{
					m_UpdateHandler -= value;
				}
			}
		}

		protected virtual void OnUpdateOK(System.EventArgs e)
		{
			if(m_UpdateHandler !=null)
			{
				m_UpdateHandler(this,e);
			}
		}

		#endregion

		#region UpdateCancel事件
		private EventHandler m_UpdateCancelHandler;
		public event EventHandler UpdateCancel
		{
			add 
			{
				lock(this)
				{
					m_UpdateCancelHandler += value;
				}
			}
			remove
			{
				lock(this)
				{
					m_UpdateCancelHandler -= value;
				}
			}
		}

		protected virtual void OnUpdateCancel(System.EventArgs e)
		{
			if(m_UpdateCancelHandler !=null)
			{
				m_UpdateCancelHandler(this,e);
			}
		}
        private void SingleFormModule1_UpdateNull(object sender, System.EventArgs e)
        {
            OnUpdateCancel(e);
        }

		#endregion
}
}
