/*
 * Edits one employee at a time out of the set selected by the page's runtime query. Page_Load runs
 * the base-info query into ds and picks the current empid. On first load it parses the "property"
 * and "form" arguments into tab lists; on postback it restores them from keys built on LocalKey.
 * Tabs are rebuilt every request in a fixed order: forms, then extension properties, then an
 * employee-list tab when there is more than one row. tabTitle, prefixed "Form" or "Ext", records
 * the active tab so changing employee reopens the same one. Rows saved through ExtInfoModule1 are
 * remembered in updated and highlighted before render.
 */
namespace Salary.Web.DataModi
{
    using System;
	using System.Xml.Xsl;
	using System.Xml.Serialization;
	using Salary.DataAccess;
	using System.Web.UI.WebControls;
	using System.Data;
	using Salary.Common.Context;
	using Salary.Common.ExecuteInfo;
	using Salary.DataModi.Form;
	using Salary.Common.Etype;
	using System.Web.UI;
	using Salary.Web.Common.Runtime;
	using Salary.Web.Special.TFGZ;
	using Fetch.Common;


	/// <summary>
	/// ComplexDataEditForm 的摘要说明。
	/// </summary>
	public class ComplexDataEditForm : Salary.UIP.WebViewBase
	{
		// [代码自动生成(ModuleDeclarations)开始]
		protected Salary.Web.Common.Runtime.EmpListModule EmpListModule1;
		protected Fetch.WebControls.WebTab Webtab2;
		protected System.Web.UI.WebControls.Panel Pnl;
		protected System.Web.UI.WebControls.Panel PnlGrid;
		protected System.Web.UI.WebControls.DataGrid DgList;
		/// <summary>
		/// Row indexes into ds.Tables[0] of employees saved through ExtInfoModule1, kept under
		/// LocalKey+"updated".
		/// </summary>
		System.Collections.ArrayList updated;
		protected ExtInfoModule ExtInfoModule1;
		protected SingleFormModule SingleFormModule1;
		ExceuteInformation eif;
		protected System.Web.UI.WebControls.Label LblEmpInfo;
		string[] propNames;
		Salary.DataModi.Form.Form[] forms;
		/// <summary>
		/// Current employee, kept under LocalKey+"empid" so it survives postbacks.
		/// </summary>
		int empid;
		/// <summary>
		/// "Form" plus a form name or "Ext" plus a property name; the prefix selects which panel to
		/// reopen.
		/// </summary>
		string tabTitle;
		string formName;
		ExtProperties props;
		protected Fetch.WebControls.TextButton BtnFinish;
		protected Fetch.WebControls.TextButton BtnContinue;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		DataSet _DS;
		protected System.Web.UI.WebControls.Panel PnlInputControls;

		// [代码自动生成(ModuleDeclarations)结束]
		private WebCommonDialog Dialog;
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new WebCommonDialog(this.Page);
			this.ExtInfoModule1.UpdateOK += new EventHandler(ExtInfoModule1_UpdateOK);
			EmpListModule1.SelectOK += new EventHandler(EmpListModule1_SelectOK);
			this.Webtab2.TabIndexChanged += new EventHandler(Webtab2_TabIndexChanged);
			this.SingleFormModule1.UpdateOK +=new EventHandler(SingleFormModule1_UpdateOK);
			WebContext wc=new WebContext(this);

			eif = GetExecuteInfo();

			Salary.DataAccess.RuntimeInfo ri=GetRuntimeInfo();

			// With no stored runtime info, one is built from the arguments; an empty clause counts
			// as no selection and leads to the no-data message.
			if(ri==null)
			{
				ri=new RuntimeInfo(GetArguments(),wc);
				if(ri.Clause(wc)=="")
					ri=null;
			}
			
			if(ri!=null)
			{
				if(!Page.IsPostBack)
				{
					EmpListModule1.SetRuntimeInfo(ri);
				}

				Salary.Query.QueryResult qr=Salary.Query.QueryExecutor.BaseInfo(ri,wc);

				if(qr!=null)
				{
					ds=qr.DataMatrix.DataSet;
					// With one row or fewer there is no other employee to move to, so the list and
					// Continue are hidden.
					if(qr.DataMatrix.Rows.Count<=1)
					{
						EmpListModule1.Visible=false;
						this.BtnContinue.Visible=false;
					}

					// A stored empid wins; otherwise the first row's EmpID is taken and stored.
					object t=this[LocalKey+"empid"];
                    
					if(t!=null)
						empid=(int)t;
					else
					{
						empid=(int)ds.Tables[0].Rows[0][Salary.Common.Field.DataField.EmpID.FieldName];
						this[LocalKey+"empid"]=empid;
					}

					this.DgList.DataSource=ds.Tables[0];
					this.DgList.DataBind();
				}
				else
				{
					Dialog.ShowMessage("指定范围内没有符合条件的数据。");
					return;
				}
			}
			else
			{
				Dialog.ShowMessage("指定范围内没有符合条件的数据。");  
				return;
			}

			updated=this[LocalKey+"updated"] as System.Collections.ArrayList;
			if(updated==null)
			{
				this.updated=new System.Collections.ArrayList();
			}

			if(!Page.IsPostBack)
			{
				string prop=GetArgument("property");
				if(prop!=null && prop!="")
				{
					propNames=prop.Split(',');
				}
				else
				{
					propNames=new string[0];
				}
				this[LocalKey+"propNames"]=propNames;

				string form=GetArgument("form");
				if(form!=null && form!="")
				{
					// Each comma-separated entry is parsed by FormEntry; invalid entries and IDs
					// with no match are skipped, and the first match keeps the entry's driver.
					string[] form_values=form.Split(',');
					
					System.Collections.ArrayList fl=new System.Collections.ArrayList();

					for(int i=0;i<form_values.Length;i++)
					{
						FormEntry fe=new FormEntry(form_values[i]);
						if(fe.IsValid())
						{
							// This local shadows the field; the field is set only from fl after
							// the loop.
							Salary.DataModi.Form.Form[] forms;
							if(ri!=null && ri.Time!=null)
								forms=FormDataAccess.SearchByID(fe.formId,wc,ri.Time);
							else
							{
								Salary.Common.Time.TimeScope ts=new Salary.Common.Time.TimeScope(wc);
								forms=FormDataAccess.SearchByID(fe.formId,wc,ts);
							}
							
							if(forms!=null && forms.Length>0)
							{
								forms[0].Driver=fe.driver;
								fl.Add(forms[0]);
							}
						}
					}

					this.forms=(Salary.DataModi.Form.Form[])fl.ToArray(typeof(Salary.DataModi.Form.Form));
					this[LocalKey+"forms"]=this.forms;

					if(this.forms.Length>0)
					{
						currIsForm=true;
						formName=this.forms[0].Name;
					}
					else
						currIsForm=false;
				}
				else
				{
					forms=new Salary.DataModi.Form.Form[0];
					this[LocalKey+"forms"]=forms;
				}
				
				// Stored in ViewState, so ExtProperties must survive view-state serialization.
				props = new ExtProperties(empid,wc);
				ViewState["props"]=props;

			
				// The first form takes precedence; the first property name becomes the title only
				// when there are no forms.
				if(forms!=null && forms.Length>0)
				{
					tabTitle="Form"+forms[0].Name;
					this[LocalKey+"tabTitle"]=tabTitle;
				}

				if(tabTitle=="" || tabTitle==null)
				{
					if(propNames!=null && propNames.Length>0)
					{
						tabTitle="Ext"+propNames[0];
						this[LocalKey+"tabTitle"]=tabTitle;
					}
				}

				SetEmpInfo();

				DgList.DataSource=ds.Tables[0];
				DgList.DataBind();
			}
			else
			{
				// Postback restores the values written on first load; the casts assume those keys
				// were set.
				empid=(int)this[LocalKey+"empid"];
				tabTitle=(string)this[LocalKey+"tabTitle"];
				props= (ExtProperties) this.ViewState["props"];
				
				propNames=(string[])this[LocalKey+"propNames"];
				forms=(Salary.DataModi.Form.Form[])this[LocalKey+"forms"];
			}

			// Tab index layout: with 2 forms and 3 properties, tabs 0–1 are forms, 2–4 are
			// properties (index minus forms.Length into propNames), and 5 is the employee list.
			for(int j=0;j<forms.Length;j++)
			{
				Fetch.WebControls.WebTabItem tt=new Fetch.WebControls.WebTabItem();
				tt.Text=forms[j].Name;
				tt.Attributes["font-size"]="x-small";

				Webtab2.Controls.Add(tt);
				if(!Page.IsPostBack)
				{
					if("Form"+tt.Text==tabTitle)
						Webtab2.ActiveTab=tt.Index;
				}
			} 

			for(int i=0;i<propNames.Length;i++)
			{
				Fetch.WebControls.WebTabItem tt=new Fetch.WebControls.WebTabItem();
				tt.Text=propNames[i];
				tt.Attributes["font-size"]="x-small";

				Webtab2.Controls.Add(tt);
				if(!Page.IsPostBack)
				{
					if("Ext"+tt.Text==tabTitle)
						Webtab2.ActiveTab=tt.Index;
				}
			}

			if(this.ds.Tables[0].Rows.Count>1)
			{
				Fetch.WebControls.WebTabItem tt=new Fetch.WebControls.WebTabItem();
				tt.Text="进行修改的人员列表";
				tt.Attributes["font-size"]="x-small";

				Webtab2.Controls.Add(tt);
			}

			// Substring(3) strips "Ext" and Substring(4) strips "Form" to get the property or form
			// name back.
			if(empid>0 && tabTitle!="" && tabTitle!=null && tabTitle.StartsWith("Ext"))
			{
				SetExtInfo(tabTitle.Substring(3));
			}

			if(empid>0 && tabTitle!="" && tabTitle!=null && tabTitle.StartsWith("Form"))
			{
				ShowForm(tabTitle.Substring(4));
			}
		}

		protected override  void OnPreRender(System.EventArgs e)
		{
			// Checked again here because event handlers run after Page_Load.
			if(this.ds!=null && this.ds.Tables[0].Rows.Count<=1)
			{
				this.BtnContinue.Visible=false;
			}
			
			if(this.DgList.Visible && updated!=null)
			{
				for(int i=0;i<updated.Count;i++)
				{
					// An index can equal the row count when UpdateOK did not find empid; the
					// bounds check skips it.
					if(DgList.Items.Count>(int)updated[i])
					{
						this.DgList.Items[(int)updated[i]].BackColor=System.Drawing.Color.AliceBlue;

						// Colours the row's cells and their direct WebControl children only, not
						// deeper descendants.
						foreach(System.Web.UI.Control c1 in DgList.Items[(int)updated[i]].Controls)
						{
							if(c1 is System.Web.UI.WebControls.WebControl)
							{
								foreach(System.Web.UI.Control c2 in c1.Controls)
								{
									if(c2 is System.Web.UI.WebControls.WebControl)
										((System.Web.UI.WebControls.WebControl)c2).BackColor=System.Drawing.Color.AliceBlue;
								}

								((System.Web.UI.WebControls.WebControl)c1).BackColor=System.Drawing.Color.AliceBlue;
							}
						}
					}
				}
			}
			
			// State must be saved before base rendering so the keys written this request persist.
			this.SaveState();
			base.OnPreRender (e);
		}

		void SetEmpInfo()
		{
			if(this.ds==null)
				return;

			// Filter such as "EmpID=123"; the first match builds a label like
			// "Name(Etype,Dept,Sect)", and a null or empty section is left out.
			DataRow[] drs=ds.Tables[0].Select(Salary.Common.Field.DataField.EmpID.FieldName+"="+empid);
			string name =(string) drs[0][Salary.Common.Field.DataField.EmpName.FieldName];
			string dept=(string) drs[0][Salary.Common.Field.DataField.DeptName.FieldName];
			string sect=drs[0][Salary.Common.Field.DataField.SecName.FieldName] as string;
			string etype=(string) drs[0][Salary.Common.Field.DataField.EtypeName.FieldName];

			LblEmpInfo.Text=name+"(";
			LblEmpInfo.Text+=etype+",";
			LblEmpInfo.Text+=dept;
			
			if(sect!=null && sect!="")
				LblEmpInfo.Text+=","+sect;

			LblEmpInfo.Text+=")";			
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
			this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
			this.DgList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgList_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		
		private void Webtab2_TabIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the clicked index onto the tab layout; anything past the properties shows the
			// employee grid.
			if(Webtab2.ActiveTab<forms.Length)
			{
				this.tabTitle="Form"+forms[Webtab2.ActiveTab].Name;
				this[LocalKey+"tabTitle"]=tabTitle;
				PnlGrid.Visible=false;
				this.PnlInputControls.Visible=true;
				Pnl.Visible=false;
				this.ShowForm(Webtab2.ActiveTab);
			}
			else if(Webtab2.ActiveTab<forms.Length+propNames.Length && Webtab2.ActiveTab>=forms.Length)
			{
				this.tabTitle="Ext"+propNames[Webtab2.ActiveTab-forms.Length];
				this[LocalKey+"tabTitle"]=tabTitle;
				
				PnlGrid.Visible=false;
				this.PnlInputControls.Visible=false;
				Pnl.Visible=true;

				if(empid>0 && tabTitle!="" && tabTitle!=null)
				{
					this.ExtInfoModule1.Set(props,propNames[Webtab2.ActiveTab-forms.Length]);
					this.ExtInfoModule1.ExeInfoContainer=eif.DocumentElement;
				}
			}
			else
			{
				Pnl.Visible=false;
				this.PnlInputControls.Visible=false;
				PnlGrid.Visible=true;
			}
		}

		private void BtnFinish_Click(object sender, System.EventArgs e)
		{
			// The extension module is saved only when its panel is showing; a form tab saves
			// through SingleFormModule1 instead.
			if(Pnl.Visible)
			{
				this.ExtInfoModule1.Save();
			}
			Report("Finish");
		}

		private void BtnContinue_Click(object sender, System.EventArgs e)
		{
			// Finds the current row, then moves to the next: with 3 rows and current index 1 it
			// selects row 2. At index 2, or when empid is not found (i ends at 3), the last-record
			// message is shown.
			int i=0;
			for(;i<ds.Tables[0].Rows.Count;i++)
			{
				if((int)ds.Tables[0].Rows[i][Salary.Common.Field.DataField.EmpID.FieldName]==empid)
					break;
			}
			if(i<ds.Tables[0].Rows.Count-1)
				SetEmpId((int)ds.Tables[0].Rows[i+1][Salary.Common.Field.DataField.EmpID.FieldName]);
			else
			{
				Dialog.ShowMessage("已经是最后一条记录");
			}
		}

		/// <summary>
		/// Updates state, label and properties for the new employee, then reopens whichever tab
		/// tabTitle names.
		/// </summary>
		void SetEmpId(int emp_id)
		{
			empid=emp_id;
			this[LocalKey+"empid"]=empid;
            
			SetEmpInfo();

			props = new ExtProperties(empid,new WebContext(this));
			ViewState["props"]=props;

			if(empid>0 && tabTitle!="" && tabTitle!=null)
			{
				if(tabTitle.StartsWith("Ext"))
				{
					SetExtInfo(tabTitle.Substring(3));
				}

				if(tabTitle.StartsWith("Form"))
				{
					ShowForm(tabTitle.Substring(4));
				}
			}
		}

		void SetExtInfo(string extName)
		{
			// Activates the matching property tab; props are reloaded and the module is set even
			// when no name matches.
			for(int i=0;i<propNames.Length;i++)
			{
				if(propNames[i]==extName)
				{
					Webtab2.ActiveTab=i+forms.Length;
					Pnl.Visible=true;
					this.PnlInputControls.Visible=false;
					this.PnlGrid.Visible=false;
				}
			}

			props = new ExtProperties(empid,new WebContext(this));
			
			this.ExtInfoModule1.Set(props,extName);
			this.ExtInfoModule1.ExeInfoContainer=eif.DocumentElement;
		}

		private void ExtInfoModule1_UpdateOK(object sender, System.EventArgs e)
		{
			int i=0;
			// Same row search as Continue; the index is stored even if no row matched.
			for(;i<ds.Tables[0].Rows.Count;i++)
			{
				if((int)ds.Tables[0].Rows[i][Salary.Common.Field.DataField.EmpID.FieldName]==empid)
					break;
			}
			updated.Add(i);
			this[LocalKey+"updated"]=updated;

			SaveState();

			// Optional "action" argument runs after a save; Report fires only if it succeeds,
			// otherwise the error is shown.
			string action=GetArgument("action");
			if(action!=null && action!="")
			{
				ActionAfterUpdate aau=new ActionAfterUpdate(empid,action);
				aau.ExeInfoContainer=eif.DocumentElement;
				WebContext wc=new WebContext(Page);
				
				try
				{
					aau.Execute(wc);
					Report("UpdateOK");
				}
				catch(Exception e1)
				{
					Dialog.ShowError("",e1);
				}
			}
		}
		
		/// <summary>
		/// Looks the form up by name and shows it; returns false when no form has that name.
		/// </summary>
		bool ShowForm(string name)
		{
			for(int i=0;i<forms.Length;i++)
			{
				if(name==forms[i].Name)
				{
					return ShowForm(i);
				}
			}

			return false;
		}

		/// <summary>
		/// Loads the form's detail and builds a runtime info restricted to the current employee. It
		/// uses only the first etype found, loads item details as of the time scope's start date,
		/// and builds an executor. When the executor is not runnable, its error messages are shown
		/// and false is returned. Otherwise the first prepared row is bound into SingleFormModule1
		/// and the form panel is shown.
		/// </summary>
		bool ShowForm(int i)
		{
			WebContext wc=new WebContext(this);
			Salary.Common.Time.TimeScope ts=new Salary.Common.Time.TimeScope(wc);
			Salary.DataModi.Form.Form f=forms[i];
						
			FormDataAccess.LoadDetail(f,wc);

			RuntimeInfo ri=this.GetRuntimeInfo();

			if(ri==null)
			{
				ri=new RuntimeInfo(GetArguments(),wc);
				if(ri.Clause(wc)=="")
					ri=null;
			}

			RuntimeInfo ri_new=ri.Clone();
			// Setting EmpID restricts the query to the current employee.
			ri_new.EmpID=this.empid;

			int[][] etypeIds=ri_new.QuickIDs(Salary.Common.Field.DataTable.Etype,wc);

			// No etype for this employee means nothing to show.
			if(etypeIds.Length==0)
				return false;
			
			EtypeData ed=new EtypeData(etypeIds[0][0]);
			EtypeCollection ets=new EtypeCollection();
			ets.Add(ed);

			f.LoadItemDetails(ets,ts.FromDate,wc);

			FormNormalExecutor fne=f.BuildNormalExecutor(ri_new,ts,wc);
			if(!fne.Runable)
			{
				Dialog.ShowMessage(String.Join("\r\n",fne.ErrorMessages));
				return false;
			}
				
			_DS=fne.PrepareData();

			if(_DS!=null)
			{
				SingleFormModule1.Init(f,_DS.Tables[0].Rows[0]);
				SingleFormModule1.Update(fne,eif);
			}
			
			this.Webtab2.ActiveTab=i;
			this.Pnl.Visible=false;
			this.PnlGrid.Visible=false;
			this.PnlInputControls.Visible=true;

			return true;
		}

		private void DgList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The grid is bound to ds.Tables[0], so the item index is also the row index.
			int index=e.Item.ItemIndex;
			this[LocalKey+"index"]=index;
            
				empid=(int)ds.Tables[0].Rows[index][Salary.Common.Field.DataField.EmpID.FieldName];
			this[LocalKey+"empid"]=empid;

			SetEmpId(empid);

			// SetEmpId already reopened the tab; these loops then set the matching tab and panels
			// again.
			for(int i=0;i<propNames.Length;i++)
			{
				if("Ext"+propNames[i]==tabTitle)
				{
					Webtab2.ActiveTab=i+forms.Length;
					Pnl.Visible=true;
					this.PnlInputControls.Visible=false;
					this.PnlGrid.Visible=false;
				}
			}

			for(int i=0;i<forms.Length;i++)
			{
				if("Form"+forms[i].Name==tabTitle)
					ShowForm(i);
			}
		}

		protected override string TranslateArguments(string key, string value)
		{
			// A null key maps to ""; "property" passes through unchanged, and every other key goes
			// to the base translation.
			if(key==null)
				return "";

			if(key=="property")
				return value;
			
			return base.TranslateArguments (key, value);
		}

		private void SingleFormModule1_UpdateOK(object sender, System.EventArgs e)
		{
			// Persists the execution info the form module updated, then saves page state.
			SetExecuteInfo(this.eif);
			SaveState();
			Dialog.ShowMessage("修改成功！");
		}

		private void EmpListModule1_SelectOK(object sender, System.EventArgs e)
		{
			// Same follow-up as a grid row click, but the employee comes from the list module's
			// selection.
			empid=EmpListModule1.SelectedEmpID;
			this[LocalKey+"empid"]=empid;

			SetEmpId(empid);
			for(int i=0;i<propNames.Length;i++)
			{
				if("Ext"+propNames[i]==tabTitle)
				{
					Webtab2.ActiveTab=i+forms.Length;
					Pnl.Visible=true;
					this.PnlInputControls.Visible=false;
					this.PnlGrid.Visible=false;
				}
			}

			for(int i=0;i<forms.Length;i++)
			{
				if("Form"+forms[i].Name==tabTitle)
					ShowForm(i);
			}
		}

		/// <summary>
		/// Prefix for every per-page state key, keeping this page's entries apart from others.
		/// </summary>
		private string LocalKey="881e7778-c8e3-44f5-944f-f7e258c8c09e";
		bool currIsForm=true;
		/// <summary>
		/// Base-info query result with one row per employee; it is reloaded in Page_Load on every
		/// request.
		/// </summary>
		protected System.Data.DataSet ds=null;
	}
}
