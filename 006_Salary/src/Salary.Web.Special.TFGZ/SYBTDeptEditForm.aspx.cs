/*
 * Sorts departments into two list boxes by their "事业基数计算方式" value and lets the user change that
 * value for one department at a time. On first load every department-tree row except those named
 * "---" becomes an "id:name" string, goes to the zero list or the nonzero list, and both lists are
 * bound and kept in ViewState; postbacks restore them from there. Picking an entry in either list
 * fills the name and id labels and the type dropdown. The set button writes the chosen value to
 * the database, moves the entry between lists and reselects it through Search, which the search
 * button also uses.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.DataAccess;
using Salary.Common.Context;
using System.Xml;
using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Etype;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	/// SYBTDeptEditForm 的摘要说明。
	/// </summary>
	public class SYBTDeptEditForm : System.Web.UI.Page,ICommandCaller
	{
		protected Fetch.Common.WebCommonDialog Dialog;
	
		/// <summary>
		/// Holds "id:name" strings for departments whose value is nonzero, while nosetdeptlist
		/// holds those whose value is zero; each must keep the same order as its list box, because
		/// Search reads list box Items by ArrayList position.
		/// </summary>
		protected ArrayList seteddeptlist;
		protected Fetch.WebControls.TextButton btnset;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation1;
		protected Fetch.WebControls.ImageTextButton BtnReturn;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected System.Web.UI.WebControls.Label lbcout1;
		protected System.Web.UI.WebControls.TextBox tbDeptNameOrID;
		protected System.Web.UI.WebControls.DropDownList ddltype;
		protected System.Web.UI.WebControls.DropDownList ddlBTType;
		protected System.Web.UI.WebControls.ListBox lbseteddepts;
		protected System.Web.UI.WebControls.Label lbcout2;
		protected System.Web.UI.WebControls.ListBox lbnotsetlist;
		protected System.Web.UI.WebControls.Label lbdeptname;
		protected Fetch.WebControls.TextButton BtnSearch;
		protected System.Web.UI.WebControls.Label lbdeptid;
		protected ArrayList nosetdeptlist;

		/// <summary>
		/// Both lists are recreated on every request and then either rebuilt from the department
		/// tree or replaced by the copies in ViewState.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Dialog = new Fetch.Common.WebCommonDialog(this);
			seteddeptlist = new ArrayList();
			nosetdeptlist = new ArrayList();

			if(!this.IsPostBack)
			{
				WebContext context = new WebContext(this);
				DeptTree tree = new DeptTree(context);
				
					
				ArrayList list0 = new ArrayList();
				ArrayList list1 = new ArrayList();
                
				for( int i = 0; i < tree.Table.Rows.Count; i++ )
				{
					// Column 0 is read as the department id and column 1 as its name; int.Parse
					// throws if column 0 is not numeric.
					int dept_id = int.Parse((tree.Table.Rows[i].ItemArray[0]).ToString());
					string dept_name = tree.Table.Rows[i].ItemArray[1].ToString();
					Department dept = new Department(dept_id);
					dept.SetEnv(context,new TimeScope(context));
					string setdept="";
					// Builds the key that every other method splits on ':', e.g. id 12 with name
					// "Finance" gives "12:Finance".
					setdept = (string)(dept_id.ToString()+":"+dept_name);
					int deptsybtbasetype = int.Parse(dept["事业基数计算方式"].ToString());
					// Rows named "---" go into neither list.
					if(dept_name!="---")
					{
						if(deptsybtbasetype==0)
						{
							list0.Add(setdept);
						}
						else
						{
							list1.Add(setdept);
						}
					}
				}
				seteddeptlist=list1;
				nosetdeptlist=list0;
				
				this.lbcout1.Text = seteddeptlist.Count.ToString();
				this.lbcout2.Text = nosetdeptlist.Count.ToString();

				
				this.lbseteddepts.DataSource = seteddeptlist;
				this.lbseteddepts.DataBind();

				this.lbnotsetlist.DataSource = nosetdeptlist;
				this.lbnotsetlist.DataBind();
				// Kept in ViewState so later postbacks, where Page_Load skips the rebuild, still
				// have both lists for moving entries and searching.
				this.ViewState["SetedDepts"] = seteddeptlist;
				this.ViewState["NotSetedDepts"] = nosetdeptlist;
			}
			else
			{
				seteddeptlist = (ArrayList)this.ViewState["SetedDepts"];
				nosetdeptlist = (ArrayList)this.ViewState["NotSetedDepts"];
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
			this.lbseteddepts.SelectedIndexChanged += new System.EventHandler(this.lbseteddepts_SelectedIndexChanged);
			this.lbnotsetlist.SelectedIndexChanged += new System.EventHandler(this.lbnotsetlist_SelectedIndexChanged);
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.btnset.Click += new System.EventHandler(this.btnset_Click);
			this.BtnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void lbseteddepts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lbseteddepts.SelectedIndex>-1)
			{
				// Clears the other list so at most one entry is selected across both boxes.
				lbnotsetlist.SelectedIndex=-1;
				string ww = lbseteddepts.SelectedValue;
				string[] ddd = ww.Split(':');
				int ddd1 = int.Parse(ddd[0].ToString());
				string ddd2 = ddd[1];
				
				this.lbdeptname.Text = ddd2;
				this.lbdeptid.Text = ddd1.ToString();
				WebContext context = new WebContext(this);
				Department dept = new Department(ddd1);
				dept.SetEnv(context,new TimeScope(context));
				int deptsybtbasetype = int.Parse(dept["事业基数计算方式"].ToString());
				// The stored value is used as a dropdown index, so a value of 2 selects the third
				// item; dropdown items must be ordered by value.
				this.ddlBTType.SelectedIndex = deptsybtbasetype;
			}
		}

		private void lbnotsetlist_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lbnotsetlist.SelectedIndex>-1)
			{
				lbseteddepts.SelectedIndex=-1;
				string ww = lbnotsetlist.SelectedValue;
				string[] ddd = ww.Split(':');
				int ddd1 = int.Parse(ddd[0].ToString());
				string ddd2 = ddd[1];

				this.lbdeptname.Text = ddd2;
				this.lbdeptid.Text = ddd1.ToString();

				WebContext context = new WebContext(this);
				Department dept = new Department(ddd1);
				dept.SetEnv(context,new TimeScope(context));
				int deptsybtbasetype = int.Parse(dept["事业基数计算方式"].ToString());
				this.ddlBTType.SelectedIndex = deptsybtbasetype;
			}
		}

		/// <summary>
		/// Reads the id and name from the labels filled by the selection handlers, so a department
		/// must have been selected first; int.Parse throws if the id label is empty.
		/// </summary>
		private void btnset_Click(object sender, System.EventArgs e)
		{
			int dept_id = int.Parse(this.lbdeptid.Text.ToString());
			string dept_name = this.lbdeptname.Text.ToString();
			int changesybakeradio = int.Parse(ddlBTType.SelectedValue);
			string dept = dept_id.ToString()+":"+dept_name;
			string message = "已把单位: "+dept_name+" 的事业基数类型设置为: 类型"+changesybakeradio+"。";
			// Any nonzero value puts the department in the set list; zero is handled by CancleSet,
			// which writes 0 and moves it back.
			if(int.Parse(ddlBTType.SelectedValue)!=0)
			{
				// The Contains check avoids a duplicate when an already-set department is changed
				// from one nonzero value to another.
				if(!seteddeptlist.Contains(dept))
					seteddeptlist.Add(dept);
				this.lbseteddepts.DataSource = seteddeptlist;
				this.lbseteddepts.DataBind();
				nosetdeptlist.Remove(dept);
				this.lbnotsetlist.DataSource = nosetdeptlist;
				this.lbnotsetlist.DataBind();

				//统一搜索函数，查找被选择的
				this.lbseteddepts.SelectedIndex = Search(sender,e,dept_id);

				//update数据库
				WebContext context = new WebContext(this);
				// The department is bound to an Update over the EtypeSelection("*0") types; the
				// Update is opened before the department and closed after it, so the field write
				// sits inside both.
				Department xcdept = new Department(dept_id);
				Update update = new Update(context,new EtypeSelection("*0").AllEtypes);
				xcdept.SetEnv(this,update,new TimeScope(context));
				update.BeginUpdate();
				xcdept.BeginUpdate();
				xcdept["事业基数计算方式"] = changesybakeradio;
				xcdept.EndUpdate();
				update.EndUpdate();

				Dialog.ShowMessage(message);
				// Rerunning the handler refreshes the labels and dropdown from the value just
				// stored.
				lbseteddepts_SelectedIndexChanged(sender,e);
			}
			else
			{
				CancleSet(sender,e,dept_id,dept_name);
			}
		}

		/// <summary>
		/// Mirrors the nonzero branch of btnset_Click: moves the entry to the not-set list,
		/// reselects it there and stores 0 for the department.
		/// </summary>
		private void CancleSet(object sender, System.EventArgs e,int dept_id,string dept_name)
		{
			string dept = dept_id.ToString()+":"+dept_name;

			//从已设置表里删除
			seteddeptlist.Remove(dept);
			this.lbseteddepts.DataSource = seteddeptlist;
			this.lbseteddepts.DataBind();
			if(!nosetdeptlist.Contains(dept))
				nosetdeptlist.Add(dept);
			this.lbnotsetlist.DataSource = nosetdeptlist;
			this.lbnotsetlist.DataBind();

			//统一搜索函数，查找被选择的
			this.lbnotsetlist.SelectedIndex = Search(sender,e,dept_id);

			//update数据库
			WebContext context = new WebContext(this);
			Department xcdept = new Department(dept_id);
			Update update = new Update(context,new EtypeSelection("*0").AllEtypes);
			xcdept.SetEnv(this,update,new TimeScope(context));
			update.BeginUpdate();
			xcdept.BeginUpdate();
			xcdept["事业基数计算方式"] = 0;
			xcdept.EndUpdate();
			update.EndUpdate();

			Dialog.ShowMessage("设置事业基数计算方式成功!");
			lbnotsetlist_SelectedIndexChanged(sender,e);
		}

		/// <summary>
		/// Searches by name when ddltype is "deptname", otherwise by id; text that does not parse
		/// as an integer is ignored with no message.
		/// </summary>
		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			if(this.ddltype.SelectedValue=="deptname")
			{
				Search(sender,e,tbDeptNameOrID.Text.ToString());
			}
			else
			{
				int dept_id;
				if(int.TryParse(tbDeptNameOrID.Text.ToString(),out dept_id))
					Search(sender,e,dept_id);
			}
		}

		private void BtnReturn_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("SYBTEditForm.aspx");
		}

		/// <summary>
		/// Scans the set list, then the not-set list, and selects and fires the handler for every
		/// match. It returns the index of the last match, which is the not-set list index if the id
		/// is there, or -1 if nothing matches, e.g. id 5 at position 3 of the not-set list returns
		/// 3.
		/// </summary>
		private int Search(object sender,System.EventArgs e,int dept_id)
		{
			int result = -1;
			//搜索已设置部分
			for(int i=0;i<seteddeptlist.Count;i++)
			{
				string s0 = this.lbseteddepts.Items[i].Value;
				if(int.Parse(s0.Split(':')[0].ToString())==dept_id)
				{
					this.lbseteddepts.SelectedIndex = i;
					result = i;
					this.lbnotsetlist.SelectedIndex = -1;
					this.lbseteddepts_SelectedIndexChanged(sender,e);
				}
			}

			//搜索未设置部分
			for(int j=0;j<nosetdeptlist.Count;j++)
			{
				string ss0 = this.lbnotsetlist.Items[j].Value;
				if(int.Parse(ss0.Split(':')[0].ToString())==dept_id)
				{
					this.lbnotsetlist.SelectedIndex = j;
					result = j;
					this.lbseteddepts.SelectedIndex = -1;
					this.lbnotsetlist_SelectedIndexChanged(sender,e);
				}
			}
			return result;
		}

		/// <summary>
		/// Compares the name exactly with the text between the first and second ':' of each entry;
		/// otherwise it behaves like the id search, including returning the last match or -1.
		/// </summary>
		private int Search(object sender,System.EventArgs e,string dept_name)
		{
			int result = -1;
			//搜索已设置部分
			for(int i=0;i<seteddeptlist.Count;i++)
			{
				string s0 = this.lbseteddepts.Items[i].Value;
				if(s0.Split(':')[1].ToString()==dept_name)
				{
					this.lbseteddepts.SelectedIndex = i;
					result = i;
					this.lbnotsetlist.SelectedIndex = -1;
					this.lbseteddepts_SelectedIndexChanged(sender,e);
				}
			}

			//搜索未设置部分
			for(int j=0;j<nosetdeptlist.Count;j++)
			{
				string ss0 = this.lbnotsetlist.Items[j].Value;
				if(ss0.Split(':')[1].ToString()==dept_name)
				{
					this.lbnotsetlist.SelectedIndex = j;
					result = j;
					this.lbseteddepts.SelectedIndex = -1;
					this.lbnotsetlist_SelectedIndexChanged(sender,e);
				}
			}
			return result;
		}


		#region ICommandCaller 成员

		/// <summary>
		/// The ICommandCaller members all return constants: an empty description, the ReportForm
		/// style, id 0 and no XML container.
		/// </summary>
		public string CallerDescription
		{
			get
			{
				return "";
			}
		}

		public ICommandCallerStyle CallerStyle
		{
			get
			{
				return ICommandCallerStyle.ReportForm;
			}
		}

		public int CallerID
		{
			get
			{
				return 0;
			}
		}

		public XmlElement ExeInfoContainer
		{
			get
			{
				return null;
			}
		}

		#endregion
	}
}
