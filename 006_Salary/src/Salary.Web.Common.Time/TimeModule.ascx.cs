/*
 * Edits the begin, end and implement dates of an ITime object and lists its other versions. The
 * host sets TimeObject and then data-binds. OnDataBinding fills the version dropdown from
 * GetSerial, or from the object alone, and selects the current version. Dropdown changes are
 * re-raised as SelectedIndexChanged. Dates live in text boxes as yyyyMMdd strings; AcceptTime
 * writes them into the object, and TimeScope builds a new scope from them. The image button fills
 * the begin and implement dates with the current date, in client script and again on the server
 * click.
 */
namespace Salary.Web.Common.Time
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

    using Salary.Common.Context;
    using Salary.Common.Time;
	using Fetch.WebControls;
    using Fetch.Common;

	/// <summary>
	///		TimeModule 的摘要说明。
	/// </summary>
	public class TimeModule : System.Web.UI.UserControl
	{
		#region UserControl 控件中所显示的复杂数据
        protected System.Web.UI.WebControls.TextBox LblBgnDate;
		protected System.Web.UI.WebControls.TextBox LblEndDate;
		protected System.Web.UI.WebControls.TextBox LblImplementDate;
        protected System.Web.UI.WebControls.Label LblDisableDate;
		/// <summary>
		/// Created in OnInit and used to report errors while loading versions.
		/// </summary>
		private WebCommonDialog Dialog;
		#endregion

		#region 版本控制
        protected System.Web.UI.HtmlControls.HtmlGenericControl MainDiv;
        /// <summary>
        /// Set only through the write-only TimeObject property. While it is null, data binding and
        /// prerendering are skipped.
        /// </summary>
        protected Salary.Common.Time.ITime _TimeObject;
        protected System.Web.UI.WebControls.DropDownList DdlTimeObjects;
        protected Fetch.WebControls.ImageTextButton ImageButton1;

        /// <summary>
        /// 版本信息集合
        /// </summary>
        protected Salary.Common.Time.ITime[] TimeObjectSerial;

        /// <summary>
        /// 版本发生变化事件
        /// </summary>
        public event System.EventHandler SelectedIndexChanged;
        protected virtual void OnSelectedIndexChanged(System.EventArgs e)
        {
            if(SelectedIndexChanged!=null)
                SelectedIndexChanged(this,e);
        }

		public Salary.Common.Time.ITime TimeObject
		{
			set
			{
				_TimeObject=value;
			}
		}


		/// <summary>
		/// 浮动窗口位置：x
		/// </summary>
		public string Left
		{
			set
			{
				MainDiv.Style["Left"]=value;
			}
			get
			{
				return MainDiv.Style["Left"];
			}
		}


		/// <summary>
		/// 浮动窗口位置：y
		/// </summary>
		public string Top
		{
			set
			{
				MainDiv.Style["Top"]=value;
			}
			get
			{
				return MainDiv.Style["Top"];
			}
		}


		/// <summary>
		/// 所选择的 ITime 主键ID
		/// </summary>
		public string SelectItem
		{
			get
			{
				return DdlTimeObjects.SelectedValue;
			}
		}

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			WebContext context=new WebContext(this.Page);

			// The client script addresses the text boxes through Form1.all, so the hosting form
			// must have the id Form1.
			this.ImageButton1.ClientScript="Form1.all."+LblBgnDate.ClientID+".value='"+Fetch.Common.DateFormat.Format(TimeController.CurrentDate(context),"yyyyMMdd")+"';"+
				"Form1.all."+this.LblImplementDate.ClientID+".value='"+Fetch.Common.DateFormat.Format(TimeController.CurrentDate(context),"yyyyMMdd")+"';"+
				"return;";
       }
		protected override void OnDataBinding(System.EventArgs e)
		{
			// When no object is set, base.OnDataBinding is skipped too, so the DataBinding event
			// is not raised for this control.
			if(_TimeObject==null)
				return;
			ReBindList();
			base.OnDataBinding (e);
		}
		protected override void OnPreRender(EventArgs e)
		{
			// When no object is set, base.OnPreRender is also skipped, so this control's PreRender
			// event is not raised.
			if(_TimeObject==null)
				return;
			base.OnPreRender (e);
		}
		/// <summary>
		/// 处理版本信息中LIST的变化，重新设置LBGN,LEND,LIMPLEMENT三个字段的值
		/// </summary>
		private void ReBindList()
		{
			if(_TimeObject==null)
				return;
			WebContext context=new WebContext(this.Page,true);
			try
			{
				TimeObjectSerial = _TimeObject.GetSerial(context);
				// With no other versions, the list holds just the object itself. ToArray with the
				// object's type yields an array of that concrete type.
				if(TimeObjectSerial==null||TimeObjectSerial.Length==0)
				{
					System.Collections.ArrayList tos = new System.Collections.ArrayList();
					tos.Add(_TimeObject);
					TimeObjectSerial = (ITime[])tos.ToArray(_TimeObject.GetType());
				}
				// Cleared first so that repeated binding does not duplicate entries.
				DdlTimeObjects.Items.Clear();
				for(int i=0;i<TimeObjectSerial.Length;i++)
				{
                    ListItem item=new ListItem(TimeObjectSerial[i].Display , TimeObjectSerial[i].TimeKeyValue.ToString());
					DdlTimeObjects.Items.Add(item);
					// The current version is matched by comparing TimeKeyValue as strings.
					if(item.Value==_TimeObject.TimeKeyValue.ToString())
						item.Selected=true;
				}
			}
			catch(Exception r)
			{
                // A failure is shown through the dialog instead of being thrown, so the list may
                // be only partly filled.
                Dialog.ShowError("取"+_TimeObject.Display+"其他版本数据时出错。",r);
			}
			context.Close();
		}


		/// <summary>
		///、本方法将对象的版本控制类信息保存为日期类型，以便向数据库更新
		/// </summary>
		public void AcceptTime()
		{
			// Requires TimeObject to have been set; all three text boxes are parsed as yyyyMMdd.
			_TimeObject.Bgn_Date = Fetch.Common.DateFormat.Format(LblBgnDate.Text , "yyyyMMdd");
			_TimeObject.End_Date = Fetch.Common.DateFormat.Format(LblEndDate.Text , "yyyyMMdd");
			_TimeObject.Implement_Date = Fetch.Common.DateFormat.Format(LblImplementDate.Text , "yyyyMMdd");
		}
		public TimeScope TimeScope
		{
			get
			{
				// A new scope is built from the text boxes on every read; it is not linked to the
				// ITime object.
				return new TimeScope(Fetch.Common.DateFormat.Format(LblBgnDate.Text , "yyyyMMdd"),
					Fetch.Common.DateFormat.Format(LblEndDate.Text , "yyyyMMdd"),
					Fetch.Common.DateFormat.Format(LblImplementDate.Text , "yyyyMMdd"));
			}
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// The dialog needs the page, which is available by OnInit.
			this.Dialog=new WebCommonDialog(this.Page);
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.DdlTimeObjects.SelectedIndexChanged += new System.EventHandler(this.DdlTimeObjects_SelectedIndexChanged);
            this.ImageButton1.Click += new System.EventHandler(this.ImageButton1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void DdlTimeObjects_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Re-raised to the host, which decides what to load for the chosen version.
            this.OnSelectedIndexChanged(e);
        }

        private void ImageButton1_Click(object sender, System.EventArgs e)
        {
            WebContext webContext=new WebContext(this.Page);
            // The current date is read from TimeController, not from the server clock directly.
            LblBgnDate.Text = Fetch.Common.DateFormat.Format( TimeController.CurrentDate(webContext) , "yyyyMMdd");
            LblImplementDate.Text = Fetch.Common.DateFormat.Format( TimeController.CurrentDate(webContext) , "yyyyMMdd");
            // Also writes the unchanged end date from its text box into the object.
            this.AcceptTime();
        }
	}
}
