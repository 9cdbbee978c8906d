/*
 * Code-behind for a page that edits one form's data through a multi-form module over a single
 * working month. On the first request it loads the form by its id argument, fills in its details
 * and item types, builds an executor and stores the form and its prepared data set in page storage
 * under a per-task key. Later requests read both back and wire the module's update events to this
 * page. Saving then runs in order: the module accepts data, raises PreUpdate to run the executor,
 * then UpdateOK to record execution info and state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Fetch.DatabaseAccess;
using Fetch.Report;

using Salary.UIP;
using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Etype;
using Salary.Common.Context;
using Salary.Common.ExecuteInfo;
using Salary.DataAccess;
using Salary.DataConfig;
using Salary.DataModi.Form;
using Salary.Rule;
using Salary.WorkFlow;

namespace Salary.Web.DataModi
{
	/// <summary>
	/// MultiDataEditForm ªƒ“«∞Ì¿°°£
	/// </summary>
	public class MultiDataEditForm : WebViewBase
	{
		protected Salary.DataModi.Form.Form form;
		private DataSet ds;

		private WebCommonDialog Dialog;
		private TimeScope workingDate;
		private ExceuteInformation eif;
		private RuntimeInfo info;
		protected Fetch.WebControls.TextButton BtnSave;
		protected Fetch.WebControls.TextButton BtnCancel;
		protected Fetch.WebControls.TextButton BtnFinish;
		/// <summary>
		/// Prefix for the stored form and data set; Page_Load replaces it with the task node string
		/// when that is non-empty, so each task node keeps its own entries.
		/// </summary>
		private String LocalKey = "ad7f0c1e-82b8-463b-8f2c-8fgafb00867c";


		protected Salary.Web.DataModi.MultiFormModule MultiFormModule1;
		protected Fetch.WebControls.TextButton BtnRestart;
		protected System.Web.UI.WebControls.Label LblFormName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//’‚¡Ω––∞¸∫¨“≥√Êµƒ◊ ‘¥¬∑æ∂
			WebPowerTools.RegistRootPath(this.Page);
			WebContext c = new WebContext(this.Page);
			if (TaskNodeString() != "")
			{
				LocalKey = TaskNodeString();
			}
			Dialog = new WebCommonDialog(this.Page);

			System.DateTime sd,ed;
			string get=GetArgument("workindDate");

			if(get=="")
			{
				sd=Salary.Common.Time.TimeController.CurrentDate(c);
			}
			else
			{
				// The argument is read as a year-month string in "yyyyMM" form.
				sd=DateFormat.Format(get,"yyyyMM");
			}

			// Start and end are the same date, so the scope covers one period.
			ed=sd;
			workingDate=new TimeScope(sd,ed,c);

			// The finish and restart buttons appear only when a workflow controller with state is
			// present.
			if(Controller!=null && Controller.State!=null)
			{
				BtnFinish.Visible=true;
				BtnRestart.Visible=true;
			}
			else
			{
				BtnFinish.Visible=false;
				BtnRestart.Visible=false;
			}

			//ª÷∏¥‘À––ª∑æ≥
			info=GetRuntimeInfo();

			// If no runtime info was restored, one is built from the request arguments, with
			// department 0 and an empty department list.
			if(info==null)
			{
				info=new Salary.DataAccess.RuntimeInfo(c);
				info.DeptID=0;
				info.DeptIDs=new int[]{};
				info.FromNameValueCollection(GetArguments(),c);
			}

			//“≥√Êº”‘ÿ
			if(!IsPostBack)
			{
				// The hidden field from OnPreRender is missing only on a true first request; that
				// is the only case that loads and prepares data.
				if((Request["_Page_isPostedBack"]==null) || (Request["_Page_isPostedBack"]==""))
				{
					// GetFormByID is passed as the delegate that turns the "formid" argument into
					// a form; info is already set here, so its time scope can be used.
					object id=GetObjectOnLoad("formid","form",new GetObjectDelegate(this.GetFormByID));
					if(id==null)
					{
						Dialog.ShowMessage("参数不全");
						Report("Error");
						MultiFormModule1.Visible=false;
						BtnSave.Visible=false;
						BtnCancel.Visible=false;
						// Returning early skips InitModle, so the page shows only the message.
						return;
					}

					//1.∂¡»°’˚’ŸŒƒº˛
					form=(Salary.DataModi.Form.Form)id;

					Salary.DataModi.Form.FormDataAccess.LoadDetail(form,c);

					Salary.Common.Etype.EtypeCollection etypes=new Salary.Common.Etype.EtypeCollection();
					// Only the first value of each returned row is used as an item type id, so
					// rows {5,…} and {9,…} give types 5 and 9.
					int[][] ids=info.QuickIDs(Salary.Common.Field.DataTable.Etype,c);
					if(ids.Length!=0)
					{
						for(int i=0;i<ids.Length;i++)
						{
							Salary.Common.Etype.EtypeData etype=new Salary.Common.Etype.EtypeData(ids[i][0]);
							etypes.Add(etype);
						}
					}
					form.LoadItemDetails(etypes,sd,c);

					string driver=GetArgument("driver");
					if(driver==null)
					{
						driver="";
					}
					form.Driver=driver;

					Salary.DataModi.Form.FormNormalExecutor exe=form.BuildNormalExecutor(info, workingDate, c);
					if(!exe.Runable)
					{
						// Every executor error is shown, one per line.
						Dialog.ShowMessage(String.Join("\r\n",exe.ErrorMessages));
						MultiFormModule1.Visible=false;
						BtnFinish.Visible=true;
						BtnRestart.Visible=true;
						BtnSave.Visible=false;
						BtnCancel.Visible=false;
						return;
					}
					// Form and data set are stored so the restore branches below can read them
					// back on later requests.
					this[LocalKey+"form"]=form;

					ds=exe.PrepareData();
					this[LocalKey+"ds"]=ds;

					LblFormName.Text=form.Name;
				}
				else
				{
					// The request carries the hidden field without being an ASP.NET postback: the
					// data is restored here and the event target is dispatched by hand below.
					form=(Salary.DataModi.Form.Form)this[LocalKey+"form"];
					ds=(DataSet)this[LocalKey+"ds"];

					MultiFormModule1.UpdateOK+=new System.EventHandler(this.MultiFormModule1_UpdateOK);
					MultiFormModule1.PreUpdate+=new System.EventHandler(this.MultiFormModule1_PreUpdate);
					MultiFormModule1.UpdateNull+=new System.EventHandler(this.MultiFormModule1_UpdateNull);
				}
			}
			else
			{
				form=(Salary.DataModi.Form.Form)this[LocalKey+"form"];
				ds=(DataSet)this[LocalKey+"ds"];

				MultiFormModule1.UpdateOK+=new System.EventHandler(this.MultiFormModule1_UpdateOK);
				MultiFormModule1.PreUpdate+=new System.EventHandler(this.MultiFormModule1_PreUpdate);
				MultiFormModule1.UpdateNull+=new System.EventHandler(this.MultiFormModule1_UpdateNull);
			}

			// The form is null when nothing was stored under the key; the module is hidden in that
			// case.
			if(form!=null)
			{
				MultiFormModule1.InitModle(form,ds);
				WebPowerTools.SetWindowTitle(this,form.Name);
			}
			else
			{
				MultiFormModule1.Visible=false;
			}

			// Button clicks for such requests are routed by comparing __EVENTTARGET with each
			// button id.
			if(!IsPostBack && Request["_Page_isPostedBack"]!=null && Request["_Page_isPostedBack"]!="")
			{
				if(Request.Form["__EVENTTARGET"]=="BtnSave")
				{
					BtnSave_Click(null,null);
				}
				if(Request.Form["__EVENTTARGET"]=="BtnFinish")
				{
					BtnFinish_Click(null,null);
				}
				if(Request.Form["__EVENTTARGET"]=="BtnRestart")
				{
					BtnRestart_Click(null,null);
				}

			}
		}

		#region Web †ÂæıÃÓ–¥µƒ¥˙¬Î
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: ∏√µ˜”√ «ASP.NET Web ÃÓ–¥∆˜À˘±ÿ–Ë µœ÷µƒ°£
			//
			InitializeComponent();
			base.OnInit(e);	
		}
		
		/// <summary>
		/// (≤ª“™±‡º≠)
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnRestart.Click += new System.EventHandler(this.BtnRestart_Click);
			this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		//“¥ Æ◊™ªØ
		protected override string TranslateArguments(string key,string value)
		{
			// A GUID "formid" is shown as the name of the first matching form; a non-GUID value or
			// no match falls back to the base translation.
			if(key.ToLower()=="formid" && PowerTools.IsGuidString(value))
			{
				WebContext c=new WebContext(this.Page);
				Salary.DataModi.Form.Form[] fs=Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(value),c);
				if(fs.Length>0)
				{
					return fs[0].Name;
				}
				else
				{
					return base.TranslateArguments(key,value);
				}
			}
			else
			{
				return base.TranslateArguments(key,value);
			}
		}

		//–Ë““ªÿµ˜∫Ø ˝
		private object GetFormByID(string id)
		{
			// Non-GUID ids give null, which Page_Load reports as missing parameters.
			if(!PowerTools.IsGuidString(id))
			{
				return null;
			}

			WebContext o=new WebContext(this.Page);

			Salary.DataModi.Form.Form[] forms;
			// The runtime info's time scope is used when present; otherwise a default scope is
			// built from the context.
			if(!(info==null  || info.Time == null ))
			{
				forms=Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(id),o,info.Time);
			}
			else
			{
				Salary.Common.Time.TimeScope ts=new TimeScope(o);
				forms=Salary.DataModi.Form.FormDataAccess.SearchByID(new Guid(id),o,ts);
			}

			if(forms!=null && forms.Length>0)
			{
				return forms[0];
			}
			else
			{
				return null;
			}
		}


		private void MultiFormModule1_UpdateOK(object sender, System.EventArgs e)
		{
			// eif is set only in PreUpdate, so this relies on PreUpdate running earlier in the
			// same request.
			SetExecuteInfo(eif);
			SaveState();
			Dialog.ShowMessage("保存成功");
		}

		private void MultiFormModule1_PreUpdate(object sender, EventArgs e)
		{
			WebContext c = new WebContext(this.Page);
			
			// The executor is rebuilt on each save because the stored form is kept, but not its
			// executor.
			Salary.DataModi.Form.FormNormalExecutor exe=form.BuildNormalExecutor(info, workingDate,c);

			if(!exe.Runable)
			{
				Dialog.ShowMessage(String.Join("\r\n",exe.ErrorMessages));
				MultiFormModule1.Visible=false;
				return;
			}

			eif = GetExecuteInfo();

			MultiFormModule1.Update(exe,eif);
		}


		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// Starts the module's save sequence; its outcome arrives through PreUpdate, UpdateOK
			// or UpdateNull.
			MultiFormModule1.AcceptUpdatedData(this,e);
		}

		private void MultiFormModule1_UpdateNull(object sender, EventArgs e)
		{
			Dialog.ShowMessage("向服务器传输数据失败，请再试一次。");
		}

		private void BtnRestart_Click(object sender, System.EventArgs e)
		{
			//÷ÿ–¬—°µ•
			Report("Reselect");
		}

		private void BtnFinish_Click(object sender, System.EventArgs e)
		{

			Report("FinishAll");
		}
	
		protected override void OnPreRender(EventArgs e)
		{
			// Written on every render so the next request from this page carries the field that
			// the checks in Page_Load test.
			RegisterHiddenField("_Page_isPostedBack","1");

			base.OnPreRender(e);
		}
	}
}
