	/*
	 * A popup panel for editing one scale's display text and value. The scale's data type, display
	 * text and value are kept in ViewState under keys prefixed with the control's ID. OK checks
	 * integer input for Int scales, stores the edited values, raises the base class OK event and
	 * hides the panel. Cancel only hides it.
	 */
	namespace Salary.Web.Rule.Param
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	/// <summary>
	///		ParamDivModule 的摘要说明。
	/// </summary>
	public class ParamDivModule : Fetch.Common.PanleDialogBase
	{

		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox TbScaleName;
		protected System.Web.UI.WebControls.TextBox TbScaleValue;
		protected Fetch.WebControls.TextButton BtnOk;
		protected System.Web.UI.WebControls.Panel PnlMain;
		protected System.Web.UI.HtmlControls.HtmlGenericControl ifr_DivParent;
		protected DataGrid DgDiv;
		protected System.Web.UI.WebControls.Literal TitleBar;
		protected Fetch.WebControls.ImageButton BtnClose;
		protected Fetch.WebControls.TextButton BtnCancel;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The button handlers are attached in Page_Load on each request, not in
			// InitializeComponent.
			this.BtnOk.Click += new EventHandler(BtnOk_Click);
			this.BtnCancel.Click += new EventHandler(BtnCancel_Click);
		}
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		
		#endregion

		/// <summary>
		/// The keys are prefixed with the control ID, so several instances on one page keep
		/// separate state. Only the data type, display text and value are kept. The getter returns
		/// a new object each time, so changes need the setter.
		/// </summary>
		public Salary.Rule.Parameter.ParamDivScale Scale
		{
			get
			{
				Salary.Rule.Parameter.ParamDivScale scale = new Salary.Rule.Parameter.ParamDivScale((Salary.Common.Field.SupportedType)this.ViewState[this.ID+"PDSDT"]);
				scale.Disp = (string)this.ViewState[this.ID+"PDSDP"];
				scale.Value = (string)this.ViewState[this.ID+"PDSV"];
				return scale;
			}
			set
			{
				this.ViewState[this.ID+"PDSDT"] = value.DataType;
				this.ViewState[this.ID+"PDSDP"] = value.Disp;
				this.ViewState[this.ID+"PDSV"] = value.Value;
			}
		}

		protected override System.Web.UI.Control[] MainPanel()
		{
			System.Web.UI.Control[] ctrls = new System.Web.UI.Control[]{this.PnlMain,this.ifr_DivParent};
			return ctrls;
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			Salary.Rule.Parameter.ParamDivScale scale = this.Scale;
			// Only Int scales are checked. On bad input, an alert is queued and the panel stays
			// open with the stored scale unchanged.
			if(scale.DataType == Salary.Common.Field.SupportedType.Int)
			{
				if(!Fetch.Common.PowerTools.IsInteger(this.TbScaleValue.Text))
				{
					RegistError("ScaleDataTypeError","数据类型错误，请输入数字");
					return;
				}
			}
			scale.Value = TbScaleValue.Text;
			scale.Disp = TbScaleName.Text;
			this.Scale = scale;
			// The scale is stored before OK is raised, so a handler reading Scale gets the edited
			// values.
			OnOK(null);
			this.Hide();
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.Hide();
		}

		private void RegistError(string key,string msg)
		{
			this.Page.RegisterStartupScript(key,String.Format("<script language=javascript>alert(\"{0}\")</script>",msg));
		}

		private void RegistKey13Function()
		{
			Fetch.Common.WebPowerTools.RegistScriptFile(Page,"/aspnet_client/Salary.Net/key13.js");
		}
	}
}
