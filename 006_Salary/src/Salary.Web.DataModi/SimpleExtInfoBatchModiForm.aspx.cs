/*
 * Lets the user enter one value per field of an extension table, applies those values in bulk, and
 * can then run a named follow-up action for each employee. Page_Load builds the ExtTable and
 * ExtPropBatchModi on the first request, seeding each field's value from "default_" arguments, and
 * stores both under LocalKey-prefixed keys so postbacks restore the same objects. OnPreRender
 * draws one input per field and registers a client validation script. On submit, TextButton1_Click
 * encodes the posted values, checks write permission and hands ExtInfoBatchModiBKExecutor to
 * Execute. When an action is given, the executor runs as a background task and
 * ModalDialog2_SelectOK reports the outcome; otherwise it runs inline.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Text.RegularExpressions;
using Salary.Common;
using Salary.Common.Enum;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.DataAccess;
using Salary.DataConfig.Field;
using Salary.DataModi.ExtPropertyBatchModi;
using Salary.Purview;
using Salary.Query;
using Salary.Common.Context;



namespace Salary.Web.DataModi
{
	public class SimpleExtInfoBatchModiForm : Salary.UIP.WebViewBase
	{
		/// <summary>
		/// Built in Page_Load on the first request and restored from keyed page state on postbacks;
		/// every later handler expects it to be set.
		/// </summary>
		private ExtTable table;

		private ExtPropBatchModi modi;

		protected System.Web.UI.WebControls.DataGrid RptItems;
		protected System.Web.UI.WebControls.Table Table2;
		private Fetch.Common.WebCommonDialog Dialog;
		protected Fetch.WebControls.TextButton TextButton1;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		private RuntimeInfo Info;
		protected Salary.Web.Common.Runtime.RuntimeInfoModule RuntimeInfoModule1;
		/// <summary>
		/// Taken from the query string on the first request and kept in ViewState; a non-empty
		/// value makes Execute run in the background and enables the per-employee follow-up.
		/// </summary>
		private string action;
		protected Fetch.WebControls.ModalDialog ModalDialog2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			// Attached on every load because the monitor dialog's result arrives on a later
			// postback.
			this.ModalDialog2.SelectOK += new EventHandler(ModalDialog2_SelectOK);
			Fetch.Common.WebPowerTools.RegistRootPath(this.Page);
			Dialog = new Fetch.Common.WebCommonDialog(this.Page);
			WebContext wc = new WebContext(this.Page);

			RuntimeInfoModule1.Init();
			// Reuses stored runtime info; only when none exists is it built from the page
			// arguments and stored.
			Info = base.GetRuntimeInfo();
			if(Info==null)
			{
				Info = new RuntimeInfo(base.GetArguments(),wc);
				base.SetRuntimeInfo(Info);
			}

			string target=Request.Form["__EVENTARGUMENT"];

			// The setup branch runs only on a fresh GET with no posted event argument; any other
			// request restores action, Info, table and modi instead.
			if(target==null && !IsPostBack)
			{
				action=Request.QueryString["action"];
				this.ViewState["action"]=action;
				string tableName=this.GetArgument("property");
				this.TextButton1.Visible=false;

				// The save button stays visible only if tableName matches one of the names from
				// ExtTable.TableList exactly (case-sensitive); without a match a message is shown,
				// but the table is still built.
				foreach(string s in ExtTable.TableList(wc,1)) 
				{
					if(String.Compare(s,tableName)==0) 
					{
						this.TextButton1.Visible=true;
						break;
					}
				}
				if(!this.TextButton1.Visible) 
				{
					this.Dialog.ShowMessage("未指定要修改什么数据");
				}

				table = new ExtTable(tableName, wc);
				modi = new ExtPropBatchModi(table, "77E2B7ED-0D93-4282-959E-3D95B43E4684");

				// A field's starting value comes from the argument "default_" plus the field name;
				// three keywords are replaced by values from the working date, e.g.
				// YearOfWorkingDate gives that date's year and LastYearOfWorkingDate the year
				// before.
				for(int i=0;i<table.Fields.Count;i++) 
				{
					string df=GetArgument("default_"+table.Fields[i].Name);

					if(df!=null && df!="") 
					{
						switch(df) 
						{
							case "WorkingDate":
								df=Fetch.Common.DateFormat.Format(Salary.Common.Time.TimeController.CurrentDate(wc),"yyyyMMdd");
								break;
							case "YearOfWorkingDate":
								df=Salary.Common.Time.TimeController.CurrentDate(wc).Year.ToString();
								break;
							case "LastYearOfWorkingDate":
								df=(Salary.Common.Time.TimeController.CurrentDate(wc).Year-1).ToString();
								break;
						}

						// Items are keyed by the field's Desc; every field gets an item, empty
						// when there is no default, and OnPreRender reads CommonItems[i] beside
						// Fields[i].
						this.modi.SetCommonItem(table.Fields[i].Desc,df);
					}
					else
					{
						this.modi.SetCommonItem(table.Fields[i].Desc,"");
					}
				}

				modi.ES = new EtypeSelection("*0");
				// Keyed storage lets the else branch below recover the same modi and table on
				// later postbacks.
				this[LocalKey+"modi"]=modi;
				this[LocalKey+"table"]=table;

				this.RuntimeInfoModule1.Info=Info;

				// The checkbox is checked unless SupplementMode is exactly "no", so a missing
				// parameter also checks it.
				if(Request["SupplementMode"]!="no")
				{
					this.CheckBox1.Checked=true;
				}
				else
				{
					this.CheckBox1.Checked=false;
				}
			}
			else 
			{
				action=(string)ViewState["action"];

				Info = RuntimeInfoModule1.Info;
				table=(ExtTable)this[LocalKey+"table"];
				modi=(ExtPropBatchModi)this[LocalKey+"modi"];
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			QueryResult qr=(QueryResult)this.ViewState["QueryResult"];

			WebContext context=new WebContext(this.Page);
			// Rows are added dynamically and rebuilt on every render; the IDs "Input"+i are the
			// names TextButton1_Click reads from Request.Form and the names the client script
			// checks.
			for(int i=0;i<this.table.Fields.Count;i++) 
			{
				TableRow r=new TableRow();
				TableCell c=new TableCell();
				c.CssClass="TableItem";
				c.Width=150;
				c.Text=modi.CommonItems[i].col_name+":";
				c.Attributes.Add("align","right");
				r.Cells.Add(c);

				c=new TableCell();
				c.CssClass="TableItem";
				Salary.Common.Expression.Expression ex=new Salary.Common.Expression.Expression(modi.CommonItems[i].col_value);
				
				// Reverses the markers TextButton1_Click adds: doubled quotes become single, and
				// &apos; and &date; are removed, so a stored "&apos;abc&apos;" displays as abc.
				string s=Regex.Replace(ex.Exp,"''","'");
				s=Regex.Replace(s,"&apos;","");
				s=Regex.Replace(s,"&date;","");

				// Enum fields get a drop-down whose first item is blank, so selectedIndex 0 in the
				// validation script means nothing was chosen.
				if(table.Fields[i].EnumID!=0) 
				{
					DropDownList dl=new DropDownList();
					dl.Width=Unit.Percentage(100);
					dl.ID="Input"+i;

					// The enum is loaded only once and cached on the field.
					if(table.Fields[i].Enum==null) 
					{
						table.Fields[i].Enum=EnumDataAccess.GetEnumByID(table.Fields[i].EnumID,context);
					}

					ListItem li=new ListItem();
					dl.Items.Add(li);
					// A dependent enum searches only earlier fields for the one named by
					// EnumField; that field's Enum is read directly, so it must already have been
					// loaded earlier in this loop.
					if(table.Fields[i].EnumField=="") 
					{
						for(int j=0;j<table.Fields[i].Enum.Count;j++) 
						{
							li=new ListItem();
							li.Value=table.Fields[i].Enum[j].ID.Trim();
							li.Text=table.Fields[i].Enum[j].Name.Trim();
							dl.Items.Add(li);
						}
					}
					else 
					{
						string referField=table.Fields[i].EnumField;
						int fieldindex=i;
						while(fieldindex-->0) 
						{
							if(table.Fields[fieldindex].Name==referField) 
							{
								for(int j=0;j<table.Fields[fieldindex].Enum.Count;j++) 
								{
									string id=table.Fields[fieldindex].Enum[j].ID.Trim();
									Salary.Common.Enum.Enum IdRelate=EnumDataAccess.GetEnumByID(table.Fields[i].EnumID,context);

									// For a ProxyEnum, each ID of the referenced field's enum is
									// set as the proxy key, and the items returned for that key
									// are appended to the list.
									if(IdRelate is ProxyEnum) 
									{
										((ProxyEnum)IdRelate).SetProxyKey(id,context);

										for(int k=0;k<IdRelate.Count;k++)
										{
											string itemId=IdRelate[k].ID.Trim();
											string itemName=IdRelate[k].Name.Trim();
											li=new ListItem();
											li.Value=itemId;
											li.Text=itemName;
											dl.Items.Add(li);
										}
									}
								}
							}
						}
					}
					// Selects the item whose value equals the cleaned stored value; with no match
					// the blank first item stays selected.
					ListItem selItem=dl.Items.FindByValue(s);
					if(selItem!=null)
					{
						selItem.Selected=true;
					}
					c.Controls.Add(dl);
				}
				else 
				{
					TextBox tb=new TextBox();
					tb.Width=Unit.Percentage(100);
					tb.ID="Input"+i;
					tb.Text=s;
					c.Controls.Add(tb);
				}

				r.Cells.Add(c);
				this.Table2.Rows.Add(r);
			}

			RenderScript();
			base.OnPreRender (e);
		}

		private string LocalKey="81CB73C0-21E5-4127-B383-40AC5B5CB205";
		private bool PageChange=false;
		
		/// <summary>
		/// Emits validateCurrentElement, which returns a message for the first failing field or ''
		/// when all pass; the registration check means it is emitted once per page.
		/// </summary>
		private void RenderScript() 
		{
			if(!this.Page.IsClientScriptBlockRegistered("validateCurrentElement")) 
			{
				System.Text.StringBuilder sb=new System.Text.StringBuilder();
				sb.Append("<script language=javascript>function validateCurrentElement(){var index;");
				for(int i=0;i<this.table.Fields.Count;i++) 
				{
					sb.Append("index="+i+";");
					sb.Append("if(index==\""+i+"\"){");
					if(!table.Fields[i].CanBeNull) 
					{
						if(table.Fields[i].EnumID!=0) 
						{
							// A required enum field fails when the blank first item is still
							// selected.
							sb.Append("if(Form1.all.Input"+i+".selectedIndex==0)return '"+table.Fields[i].Desc+"必须选择值';");
						}
						else 
						{
							if(table.Fields[i].DataType==SupportedType.Decimal||table.Fields[i].DataType==SupportedType.Int) 
							{
								// A required numeric field that is empty is set to 0 and passes at
								// once, skipping the parse below.
								sb.Append("if(Form1.all.Input"+i+".value==\"\"){Form1.all.Input"+i+".value='0';return '';}");
							}
							if(table.Fields[i].DataType==SupportedType.DateTime) 
							{
								sb.Append("if(Form1.all.Input"+i+".value==\"\")return '"+table.Fields[i].Desc+"必须选择值';");
							}
						}
					}
					if(table.Fields[i].EnumID==0) 
					{
						if(table.Fields[i].DataType==SupportedType.Int) 
						{
							// Parsed values are written back, so "12abc" becomes 12 and "abc"
							// fails; an empty optional field becomes 0.
							sb.AppendFormat("if(Form1.all.Input{0}.value==\"\")Form1.all.Input{0}.value=\"0\";ls=parseInt(Form1.all.Input{0}.value);if(isNaN(ls))return '{1}必须是数字';Form1.all.Input{0}.value=ls;",i,table.Fields[i].Desc);
						}
						if(table.Fields[i].DataType==SupportedType.Decimal) 
						{
							sb.AppendFormat("if(Form1.all.Input{0}.value==\"\")Form1.all.Input{0}.value=\"0\";ls=parseFloat(Form1.all.Input{0}.value);if(isNaN(ls))return '{1}必须是数字';Form1.all.Input{0}.value=ls;",i,table.Fields[i].Desc);
						}
						if(table.Fields[i].DataType==SupportedType.DateTime) 
						{
							// The normalised date from PowerIsDate is written back; an empty
							// result is an error only when the field is required.
							sb.Append("var vDate=PowerIsDate(Form1.all.Input"+i+".value);");
							if(!table.Fields[i].CanBeNull) 
							{
								sb.Append(" if(vDate==\"\")return '"+table.Fields[i].Desc+"必须是日期型值';");
							}
							sb.Append("Form1.all.Input"+i+".value=vDate;");
						}
					}
					sb.Append("}");
				}

				sb.Append("return '';}</script>");	
				this.Page.RegisterClientScriptBlock("validateCurrentElement",sb.ToString());
			}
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
			this.TextButton1.Click += new System.EventHandler(this.TextButton1_Click);
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Encodes each posted value by type: an empty date becomes null, any other date becomes
		/// &amp;date; plus yyyy-MM-dd, a string x becomes &amp;apos;x&amp;apos;, and an empty Int
		/// or Decimal becomes 0.
		/// </summary>
		private void TextButton1_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<table.Fields.Count;i++) 
			{
				string s=Request.Form["Input"+i];
				if(table.Fields[i].DataType==SupportedType.DateTime) 
				{
					if(s=="")
					{
						s="null";
					}
					else
					{
						DateTime d=(DateTime)Salary.Common.Field.SupportedType.DateTime.FromString(s);
						s="&date;"+Fetch.Common.DateFormat.Format(d,"yyyy-MM-dd");
					}
				}
				if(table.Fields[i].DataType==SupportedType.String) 
				{
					s = "&apos;"+s+"&apos;";
				}
				if(table.Fields[i].DataType==SupportedType.Int || table.Fields[i].DataType==SupportedType.Decimal) 
				{
					if(s=="")
					{
						s = "0";
					}
				}
				modi.SetCommonItem(table.Fields[i].Desc,s);
			}

			// Stores the updated modi again so the postback that carries the background task's
			// result sees these values.
			this[LocalKey+"modi"]=this.modi;

			modi.ExeInfoContainer=base.GetExecuteInfo().DocumentElement;

			base.SaveState();

			WebContext wc=new WebContext(this.Page);
				
			// Permission is checked on the table with an empty field name; when it is denied, only
			// a message is shown and nothing runs.
			if(!PurviewManager.CanWrite(this.Info.Scope, new DataField(this.modi.table.TableName, ""), this.Info.EC, wc)) 
			{
				Dialog.ShowMessage("缺少修改"+this.modi.table.TableName+"的权限");
			}
			else 
			{
				modi.SupplementMode=this.CheckBox1.Checked;
				Execute();
			}
		}

		/// <summary>
		/// With an action, the executor is queued, its id is kept in ViewState, and a monitor
		/// dialog opens whose return value reaches ModalDialog2_SelectOK; without one it runs on
		/// the request and a null ExeMsg means success.
		/// </summary>
		private void Execute()
		{
			WebContext context=new WebContext(this.Page);

			ExtInfoBatchModiBKExecutor executor=
				new ExtInfoBatchModiBKExecutor(this.modi,this.Info,context,this.action,this.GetExecuteInfo().DocumentElement);

			if(action!="" && action!=null) 
			{
				Guid taskId=Fetch.Common.BackgroundTaskContainer.AddATask(executor);
				this.ViewState["taskId"]=taskId;
				this.ModalDialog2.Visible=true;
				this.ModalDialog2.Parameter="Dialog";
				this.ModalDialog2.Url="/Common/BackgroundTaskMontor.aspx?btaskId="+taskId.ToString();
				this.ModalDialog2.DialogFeatures="status:no;scroll=no;help=no;edge=sunken;";
			}
			else 
			{
				executor.Run();
				if(executor.ExeMsg!=null)
				{
					this.Dialog.ShowMessage(String.Join("\r\n",executor.ExeMsg));
				}
				else
				{
					this.Report("Success");
					if(Request.QueryString["DialogMode"]=="yes")
					{
						this.Page.RegisterStartupScript("OnSuccess", "<script>alert('修改成功！');window.close();</script>");
					}
					else
					{
						this.Dialog.ShowMessage("修改成功！");
					}
				}
			}
		}

		private void ModalDialog2_SelectOK(object sender, System.EventArgs e)
		{
			// 窗体中确认按钮事件.			
			this.ModalDialog2.Visible=false;
		
			// Relies on the task id that Execute stored in ViewState.
			Guid taskId=(Guid)this.ViewState["taskId"];
			string s=this.ModalDialog2.ReturnValue;
			// "Success" means the batch change was committed; a non-null ExeMsg then holds only
			// follow-up action failures.
			if(s=="Success")
			{
				ExtInfoBatchModiBKExecutor Executor=(ExtInfoBatchModiBKExecutor)Fetch.Common.BackgroundTaskContainer.GetTask(taskId);
				if(Executor!=null)
				{
					if(Executor.ExeMsg==null)
					{
						this.Report("Success");
						if(Request.QueryString["DialogMode"]=="yes")
						{
							this.Page.RegisterStartupScript("OnSuccess", "<script>alert('修改成功！');window.close();</script>");
						}
						else
						{
							this.Dialog.ShowMessage("修改成功！");
						}
					}
					else
					{
						this.Report("Success");
						// The separator puts a backslash before each CR and LF so the joined text
						// can sit inside the single-quoted script literal.
						string exit=string.Join("\\\r\\\n",Executor.ExeMsg);
						if(Request.QueryString["DialogMode"]=="yes")
						{
							this.Page.RegisterStartupScript("OnSuccess", "<script>alert('"+exit+"');window.close();</script>");
						}
						else
						{
							this.Dialog.ShowMessage("修改成功，执行后续操作失败：\\\r\\\n"+exit);
						}
					}
				}
			}
			else
			{
				// On any other return value, the task's exception is fetched and stored, the task
				// is cleared, and an error dialog is shown.
				Exception exc=Fetch.Common.BackgroundTaskContainer.GetException(taskId);
				this["Exception"]=exc;
				Fetch.Common.BackgroundTaskContainer.ClearTask(taskId);
				this.Dialog.ShowError("执行失败！",exc);
			}
		}


		/// <summary>
		/// Reads 0 when nothing has been stored yet.
		/// </summary>
		private int pageIndex
		{
			get
			{
				object o=this.ViewState["pageIndex"];
				if(o==null)
				{
					o=0;
				}
				return (int)o;
			}
			set
			{
				this.ViewState["pageIndex"]=value;
			}
		}

		/// <summary>
		/// Reports Cancel and closes the window only in dialog mode.
		/// </summary>
		private void BtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Report("Cancel");
			if(Request.QueryString["DialogMode"]=="yes")
			{
				this.Page.RegisterStartupScript("OnSuccess", "<script>window.close();</script>");
			}
		}
		}

	/// <summary>
	/// Carries the batch change, runtime info, context, action and execute-info element so the work
	/// can run inline or inside BackgroundTaskContainer.
	/// </summary>
	public class ExtInfoBatchModiBKExecutor: Fetch.Common.IBackgroundTask
	{
		private ExtPropBatchModi modi;

		private Salary.Common.Context.Context context;
		private string action;
		private RuntimeInfo Info;
		private System.Xml.XmlElement eif;

		
		/// <summary>
		/// Stays null on full success; otherwise it holds batch errors, a formatted exception, or
		/// one message per failed employee action.
		/// </summary>
		public string[] ExeMsg=null;

		public ExtInfoBatchModiBKExecutor(ExtPropBatchModi _modi, RuntimeInfo _info, Salary.Common.Context.Context _context, string _action, System.Xml.XmlElement _eif)
		{
			modi=_modi;
			context=_context;
			action=_action;
			Info=_info;
			eif=_eif;
		}

		/// <summary>
		/// Runs only when action is set: for each row of the BaseInfo query it runs
		/// ActionAfterUpdate for that emp_id in a separate transaction, so one failure rolls back
		/// only that employee; returns null when nothing failed.
		/// </summary>
		private string[] ExeAction()
		{
			if(action!="" && action!=null) 
			{
				QueryResult qr=Salary.Query.QueryExecutor.BaseInfo(this.Info,context);
				ArrayList al=new ArrayList();
				for(int i=0;i<qr.DataMatrix.Rows.Count;i++) 
				{
					int empId=(int)qr.DataMatrix.Rows[i]["emp_id"];
					string empName=(string)qr.DataMatrix.Rows[i]["emp_name"];

					RuntimeInfo ri=new RuntimeInfo();
					ri.Scope=this.Info.Scope;
					ri.Time=this.Info.Time;
					ri.EmpID=empId;

					Salary.Web.Special.TFGZ.ActionAfterUpdate a=new Salary.Web.Special.TFGZ.ActionAfterUpdate(empId,action);
					Fetch.Common.BackgroundTaskContainer.SetMessage(this.BackgroundTaskID,"对"+empName+"执行"+action);
					a.ExeInfoContainer=this.eif;

					try 
					{
						context.BeginTrans();
						a.Execute(context);
						context.Commit();
					}
					catch(Exception e) 
					{
						context.Rollback();
						// Backslashes are escaped first so the backslashes added for CR, LF and
						// quotes are not doubled; the result fits a single-quoted script string.
						string s="对"+empName+"执行"+action+"操作失败。"+("\r\n"+Salary.SystemFramework.ApplicationLog.FormatException(e,""))
							.Replace("\\","\\\\").Replace("\r","\\r").Replace("\n","\\n").Replace("'","\\'");
						Fetch.Common.BackgroundTaskContainer.SetMessage(this.BackgroundTaskID,s);
						al.Add(s);
					}
				}
				if(al.Count>0)
				{
					return (string[])al.ToArray(typeof(string));
				}
			}

			return null;
		}

		#region IBackgroundTask 成员

		private Guid _BackgroundTaskID;
		public Guid BackgroundTaskID
		{
			get
			{
				return _BackgroundTaskID;;
			}
			set
			{
				_BackgroundTaskID=value;
			}
		}

		/// <summary>
		/// The batch change commits or rolls back as one transaction; the follow-up actions run
		/// afterwards in their own transactions, and TaskFinished is reached even when some of them
		/// fail.
		/// </summary>
		public void Run() 
		{
			try 
			{
				context.BeginTrans();
				Fetch.Common.BackgroundTaskContainer.SetMessage(this.BackgroundTaskID,"开始执行...");

				if(modi.Execute(this.Info,this.context)) 
				{
					context.Commit();

					Fetch.Common.BackgroundTaskContainer.SetMessage(this.BackgroundTaskID,"执行批量操作完成。");

					ExeMsg=ExeAction();
				}
				else
				{
					// A false result from Execute rolls back, records modi's error messages as the
					// task exception, and returns before TaskFinished.
					context.Rollback();
					ExeMsg=modi.ErrorMessage;
					Fetch.Common.BackgroundTaskContainer.TaskException(this.BackgroundTaskID,new Exception(ExeMsg!=null?String.Join("\r\n",ExeMsg):""));
					return;
				}
				

				Fetch.Common.BackgroundTaskContainer.TaskFinished(this.BackgroundTaskID);
			}
			catch(Exception e) 
			{
				context.Rollback();
				ExeMsg=new string[]{Salary.SystemFramework.ApplicationLog.FormatException(e,"执行失败")};
				Fetch.Common.BackgroundTaskContainer.TaskException(this.BackgroundTaskID,new Exception("",e));
			}
		}

		#endregion
	}
}
