/*
 * Collects a date range in a panel dialog and turns it into a TimeScope. The Scope property either
 * builds a scope lazily from the three yyyyMMdd text boxes and the raw check box, or pushes a
 * given scope back into them. OK and Cancel hide the panel before raising the base class's OnOK or
 * OnCANCEL, so a listener reads Scope after the dialog has closed.
 */
namespace Salary.Web.Common.Time
{
	using System;
	using System.Web;
	using Fetch.Common;

	/// <summary>
	/// TimeScopeModule 的摘要说明。
	/// </summary>
	public class TimeScopeModule :PanleDialogBase 
	{
		protected System.Web.UI.WebControls.TextBox TxtFromDate;
		protected System.Web.UI.WebControls.TextBox TxtToDate;
		protected System.Web.UI.HtmlControls.HtmlGenericControl MainDiv;
		protected System.Web.UI.WebControls.TextBox TxtViewPoint;
		protected Fetch.WebControls.TextButton BtnOk;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.Panel DivParent;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected System.Web.UI.WebControls.CheckBox ChkRaw;

		/// <summary>
		/// Cached result of the getter; it stays null until Scope is first read or assigned.
		/// </summary>
		private Salary.Common.Time.TimeScope _Scope=null;
		public  Salary.Common.Time.TimeScope Scope
		{
			get
			{
				if(_Scope==null)
				{
					// A raw scope is built from the from and to dates only, so the view point box
					// plays no part when the check box is ticked.
					if(ChkRaw.Checked)
						_Scope=new Salary.Common.Time.RawVersionTimeScope( DateFormat.Format(TxtFromDate.Text,"yyyyMMdd"),  DateFormat.Format(TxtToDate.Text,"yyyyMMdd"));
					else
						_Scope=new Salary.Common.Time.TimeScope (DateFormat.Format(TxtFromDate.Text,"yyyyMMdd"),  DateFormat.Format(TxtToDate.Text,"yyyyMMdd"),DateFormat.Format(TxtViewPoint.Text,"yyyyMMdd"));
				}
				return _Scope;
			}
			set
			{
				// Setting the check box first keeps the getter's choice of scope type in line with
				// the value being shown.
				if(value.IsRaw())
					ChkRaw.Checked=true;
				else
					ChkRaw.Checked=false;
				_Scope=value;
				TxtFromDate.Text=DateFormat.Format(value.FromDate ,"yyyyMMdd");
				TxtToDate.Text=DateFormat.Format(value.ToDate ,"yyyyMMdd");
				TxtViewPoint.Text=DateFormat.Format(value.ViewPoint,"yyyyMMdd");
			}
		}
	
		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.ChkRaw.CheckedChanged += new System.EventHandler(this.ChkRaw_CheckedChanged);
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		override protected void OnPreRender(EventArgs e)
		{
			Fetch.Common.WebPowerTools.RegistCssFile(this.Page,"/css/Common.css");
			base.OnPreRender (e);
		}

		protected override System.Web.UI.Control[] MainPanel()
		{
			// The two controls handed to the dialog base as the panel it shows and hides.
			return new System.Web.UI.Control[]{DivParent,ifr_DivParent};
		}

		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			Hide();
			OnOK(e);
		}

		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
			OnCANCEL(e);
		}

		private void ChkRaw_CheckedChanged(object sender, System.EventArgs e)
		{
			if(ChkRaw.Checked)
			{
				// The view point is disabled because a raw scope is built without it.
				TxtViewPoint.Enabled=false;
			}
		}
	}
}
