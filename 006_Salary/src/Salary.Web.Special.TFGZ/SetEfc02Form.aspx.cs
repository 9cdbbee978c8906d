/*
 * Gives the selected employees who have no efc02 value the next free numbers, based on the numbers
 * already used in their department. The department comes from the first selected employee who
 * loads. One query reads every current and historical efc02 value in that department, finding the
 * highest numeric value and each selected employee's own value. All new codes are written inside a
 * single update, which is cancelled if anything fails. The page reports "Success" or "Error".
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Xml;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.UIP;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Field;
using Salary.Common.Etype;
using Salary.Query;
using Salary.Common.Time;
using Jordao.MasterPages;
using Fetch.Common;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	///		SetEfc02Form 的摘要说明。
	/// </summary>
	[NotMastered]
	public class SetEfc02Form : WebViewBase, ICommandCaller
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			RuntimeInfo rti = base.GetRuntimeInfo();
			WebContext context = new WebContext(Page);
			DataField edf = new DataField("efc02","");
			Update update = new Update(context,new EtypeCollection());
			TimeScope scope = new TimeScope(context);

			int deptid = 0;
			Employee emp = null;
			// Uses the first employee who loads and has a department; failures are skipped. If
			// every employee fails, deptid stays 0.
			for(int i=0;i<rti.EmpIDs.Length;i++)
			{
				try
				{
					emp = new Employee(rti.EmpIDs[i]);
					emp.SetEnv(this,update,scope);
					deptid = (int)emp[DataField.DeptID];
				}
				catch
				{
					continue;
				}
				break;
			}

			int max=0;
			//获取当前单位的所有记录
			string strSql0 = "Select efc02,emp_id from EmployeeFix where dept_id = "+deptid+" union select efc02,emp_id from EmployeeFixHis where dept_id="+deptid+" and " + scope.TableVersionString("employeefixhis",context) + " order by 1 desc";
			context.ExecuteReader(strSql0);
			string[] regStrings = new string[rti.EmpIDs.Length];
			while(context.Reader.Read())
			{
				if (!context.Reader.IsDBNull(0) )
				{
					string str = context.Reader.GetString(0);
					if(PowerTools.IsInteger(str))
					{
						int obj = int.Parse(str);
						if(obj>max)
						{
							max=obj;
						}
					}

					int empid = context.Reader.GetInt32(1);
				
					for(int i=0;i<rti.EmpIDs.Length;i++)
					{
						if (rti.EmpIDs[i] == empid)
						{
							// When the slot is still null, string.Compare returns a negative
							// value, so the first code is stored. After that, a code replaces it
							// only if it sorts higher.
							if (regStrings != null && string.Compare(regStrings[i],str)>=0) 
								break;
							regStrings[i] = str;
							break;
						}
					}
				}
			}
			context.Reader.Close();

			try
			{
				update.BeginUpdate();
				for(int i=0;i<rti.EmpIDs.Length;i++)
				{
					// Only employees with no row in either table get a new code. Each one takes
					// the next number after max.
					if (regStrings[i] == null)
					{
						max++;
						emp = new Employee(rti.EmpIDs[i]);
						emp.SetEnv(this,update,scope);  

						emp.BeginUpdate();
						// For example, max 42 becomes 43 and is written as "00043". Numbers longer
						// than five digits are written unpadded.
						emp[edf] = max.ToString().PadLeft(5,'0');
						emp.EndUpdate();
					}
				}
				update.EndUpdate();
				Report("Success");
			}
			catch(Exception e1)
			{
				// Cancels the whole batch, so no employee keeps a partly assigned code.
				update.CancelUpdate();
				this["Exception"] = e1;
				this.SaveState();
				Report("Error");	
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}

		public string CallerDescription
		{
			get
			{
				return "自动设置人员编码";
			}
		}

		public ICommandCallerStyle CallerStyle
		{
			get
			{
				return ICommandCallerStyle.ReportForm;
			}
		}

		public XmlElement ExeInfoContainer
		{
			get
			{
				return null;
			}
		}
	}
}
