/*
 * Copies each feedback department's code into its statistical-parent fields. For every dfc00 in
 * the feedback's DeptInfo, the department is looked up and its code is split on ASCII and
 * full-width hyphens. The pieces are written in order to 统计上级1, 统计上级2 and so on. Each department
 * gets its own update. The first failure reports "Error", cancels that department's update and
 * throws, so the departments after it are not processed.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using Salary.DataAccess;
using Salary.UIP;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Time;
using System.Data;
using Salary.Feedback;
using Salary.SystemFramework;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	///		SplitDFC00 的摘要说明。
	/// </summary>
	public class SplitDFC00 : WebViewBase , ICommandCaller
	{
		private Salary.Feedback.Feedback feedback;
		public XmlElement exeInfoContainer;

		#region 页面初始化
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				WebContext context = new WebContext(Page);
				feedback = (Salary.Feedback.Feedback)this["FeedbackData"];

				object obj_dept_id;
				string dept_id;
				Department dept;
				Update update;

				foreach(DataRow row in feedback.DeptInfo.Rows)
				{
					// Doubling single quotes keeps the dfc00 value inside the SQL string literal.
					obj_dept_id = context.ExecuteScalar("Select dept_id from DepartmentFix where dfc00='"+row["dfc00"].ToString().Replace("'","''")+"'");
					// Feedback rows whose dfc00 matches no department are skipped.
					if(obj_dept_id == null || obj_dept_id == DBNull.Value) continue;
					dept_id = obj_dept_id.ToString();
					dept = new Department(int.Parse(dept_id.ToString()));
					// A new update per department means departments saved before a later failure
					// stay committed.
					update = new Update(context,new EtypeSelection("*0").AllEtypes);

					try
					{
						//开始
						update.BeginUpdate();
						SaveToDB(update,dept,context);
						//结束
						update.EndUpdate();
					}
						//遇到错误
					catch(Exception e1)
					{
						Report("Error");
						update.CancelUpdate();
						throw new Salary.SystemFramework.ApplicationException(ApplicationLog.FormatException(e1,"保存单位信息出错"));
					}
				}
				Report("Finish");
			}

		}

		private void SaveToDB(Update update,Department dept,Salary.Common.Context.Context context)
		{
			dept.SetEnv(this,update,new TimeScope(context));
							
			try
			{
				dept.BeginUpdate();

				string str3 = (string)dept["单位代码"];
				ArrayList dihao = new ArrayList();

				// For example, "12-34－5" splits into "12", "34" and "5". Split always returns at
				// least one piece, so _dihao is never empty.
				foreach(string dh in str3.Split('-'))
				{
					foreach(string dh1 in dh.Split('－'))
					{
                        dihao.Add(dh1);
					}
				}

				string[] _dihao = new string [dihao.Count];

				for(int i=0;i<dihao.Count;i++)
				{
					_dihao[i] = dihao[i].ToString();
				}

				int j = 0;
				int level = 1;
				// Writes at least one field. The break comes after the write, so at most six
				// fields are set (统计上级1 to 统计上级6), even when there are more pieces.
				do
				{
					dept["统计上级"+level] = _dihao[j];
					if(level>5)break;
					level++;
					j++;
				}
				while(j<_dihao.Length);

				dept.EndUpdate();
		
			}
			catch(Exception)
			{
				// Rethrows so that Page_Load cancels this department's update.
				Report("Error");
				throw;
			}
			
		}
		#endregion

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region ICommandCaller 接口
		public string CallerDescription
		{
			get
			{
				return "行政核定工资";
			}
		}

		public ICommandCallerStyle CallerStyle
		{
			get
			{
				return ICommandCallerStyle.ReportForm;
			}
		}

		public string CallerID
		{
			get
			{
				return "";
			}
		}

		public XmlElement ExeInfoContainer
		{
			get
			{
				return this.exeInfoContainer;
			}
		}
		#endregion
	}
}
