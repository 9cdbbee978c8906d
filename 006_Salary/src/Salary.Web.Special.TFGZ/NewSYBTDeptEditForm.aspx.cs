/*
 * Lets a user assign departments to the subsidy type passed in Session["BTType"] by moving them
 * between three list boxes, one per bucket of the department's 事业补贴种类 value. Page_Load sorts every
 * department into a bucket on the first request and keeps the three ArrayLists in ViewState. Each
 * later postback restores them before the button handlers run. Button1_Click and Button2_Click
 * move one "ID:Name" entry between lists and at once write the new value to that department
 * through an Update batch. BtnSearch_Click only selects a matching entry, and the
 * SelectedIndexChanged handlers keep at most one list selected.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

using Salary.Common;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Etype;

using Fetch.Common;
using Fetch.WebControls;

using Salary.DataAccess;

namespace Salary.Web.Special.TFGZ
{
	/// <summary>
	///		NewSYBTDeptEditForm 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class NewSYBTDeptEditForm : System.Web.UI.Page,ICommandCaller
	{
		#region 控件声明
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected Salary.DataAccess.Department Depts;
		protected System.Web.UI.WebControls.ListBox lbAllDepts;
		protected System.Web.UI.WebControls.ListBox lbDepts;
		protected System.Web.UI.WebControls.Label lbcout1;
		protected System.Web.UI.WebControls.Label lbcout2;
		protected System.Web.UI.WebControls.Label lbname;
		protected DataTable table;
		protected Salary.Common.Enum.Enum _enum;
		/// <summary>
		/// Departments whose value is neither 0 nor the current type; shown in lbAllDepts.
		/// </summary>
		protected ArrayList alldeptlist;
		#endregion

		/// <summary>
		/// Lists departments whose value is 0.
		/// </summary>
		protected System.Web.UI.WebControls.ListBox lbNosetDepts;
		/// <summary>
		/// Departments whose value equals the current type; shown in lbDepts.
		/// </summary>
		protected ArrayList deptlist;
		protected System.Web.UI.WebControls.Label lbcout3;
		protected Fetch.WebControls.ToolBarSeparation ToolBarSeparation2;
		protected Fetch.WebControls.ToolBarSeparation Toolbarseparation1;
		protected Fetch.WebControls.ImageTextButton BtnReturn;
		protected System.Web.UI.WebControls.TextBox tbDeptNameOrID;
		protected System.Web.UI.WebControls.DropDownList ddlistNameAndID;
		protected System.Web.UI.WebControls.Button BtnSearch;
		/// <summary>
		/// Departments whose value is 0; shown in lbNosetDepts.
		/// </summary>
		protected ArrayList nosetdeptlist;

		#region 主页载入函数
		/// <summary>
		/// The event wiring at the top runs on every request. Only the first GET builds the lists;
		/// postbacks just reload them from ViewState.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.BtnReturn.Click+= new System.EventHandler(BtnReturn_Click);

			if(!IsPostBack)
			{
				WebContext context=new WebContext(this);
				DeptTree tree=new DeptTree(context);
				// Throws if the session value is missing or not an integer.
				int BTType=int.Parse(Session["BTType"].ToString());
				// Finds the display name of the current type by matching its numeric ID against
				// the entries of enum list 1006; if nothing matches, lbname keeps its markup text.
				this._enum = EnumDataAccess.GetEnumByID(1006,context);
				for(int i1=0;i1<this._enum.Count;i1++)
				{
					if(int.Parse(this._enum[i1].ID)==BTType)
					{
						this.lbname.Text=this._enum[i1].Name;
					}
				}
				ArrayList tmp1=new ArrayList();
				ArrayList tmp=new ArrayList();
				ArrayList tmp2=new ArrayList();

				// Each tree row gives an ID in column 0 and a name in column 1, formatted as
				// "ID:Name", for example "12:Finance". The "---" rows are skipped, and every other
				// row lands in exactly one of the three lists.
				for(int i=0;i<tree.Table.Rows.Count;i++)
				{
					int ID = int.Parse(tree.Table.Rows[i].ItemArray[0].ToString());
					string DeptName = tree.Table.Rows[i].ItemArray[1].ToString();
					Department dept = new Department(ID);
					dept.SetEnv(context, new TimeScope(context));
					string Items="";
					Items = ID+":" +DeptName;
					// The department's current value is read through a fresh Department bound to
					// the current time scope. It must parse as an integer.
					int sybtztype=int.Parse(dept["事业补贴种类"].ToString());
					if(DeptName!="---")
					{
						if(sybtztype==BTType)
						{
							tmp.Add(Items);
						}
						if(sybtztype==0)
						{
							tmp2.Add(Items);
						}
						if(sybtztype!=BTType && sybtztype!=0)
						{
							tmp1.Add(Items);
						}
					}
				}	
				// Counts are set before sorting, which does not change them. Sorting compares
				// whole "ID:Name" strings, so "100:X" sorts before "2:Y".
				alldeptlist=tmp1;
				deptlist=tmp;
				nosetdeptlist=tmp2;
				lbcout1.Text = alldeptlist.Count.ToString();
				lbcout2.Text = deptlist.Count.ToString();
				lbcout3.Text = nosetdeptlist.Count.ToString();
				alldeptlist.Sort();
				this.lbAllDepts.DataSource=alldeptlist;
				this.lbAllDepts.DataBind();
				deptlist.Sort();
				this.lbDepts.DataSource=deptlist;
				this.lbDepts.DataBind();
				nosetdeptlist.Sort();
				this.lbNosetDepts.DataSource=nosetdeptlist;
				this.lbNosetDepts.DataBind();
				// Stores the type and the three lists so postbacks can restore them. The move
				// buttons read the type back from here, not from Session.
				ViewState["BTtype"]=BTType;
				ViewState["AllDepts"]=alldeptlist;
				ViewState["Depts"]=deptlist;
				ViewState["NoSetDepts"]=nosetdeptlist;
			}
			else
			{
				// Restoring here during Load guarantees the click handlers below see the lists as
				// they were after the last move.
				alldeptlist=(ArrayList)ViewState["AllDepts"];
				deptlist=(ArrayList)ViewState["Depts"];
				nosetdeptlist=(ArrayList)ViewState["NoSetDepts"];
			}
		}
		#endregion

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.lbAllDepts.SelectedIndexChanged+= new System.EventHandler(this.lbAllDepts_SelectedIndexChanged);
			this.lbNosetDepts.SelectedIndexChanged+=new System.EventHandler(this.lbNosetDepts_SelectedIndexChanged);
			this.lbDepts.SelectedIndexChanged+= new System.EventHandler(this.lbDepts_SelectedIndexChanged);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.BtnSearch.Click+=new System.EventHandler(this.BtnSearch_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region >>> 移入> <按钮事件
		/// <summary>
		/// 移入按钮事件
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// lbAllDepts takes priority if both lists somehow report a selection. Only one entry
			// moves per click.
			if(lbAllDepts.SelectedIndex==-1&&lbNosetDepts.SelectedIndex==-1)
			{
				return;
			}
			WebContext context=new WebContext(this);
			int id=0;
			string pname="";
			if(lbAllDepts.SelectedIndex>-1)
			{
				pname=lbAllDepts.SelectedItem.Text;
				alldeptlist.Remove(pname);
				lbcout1.Text=alldeptlist.Count.ToString();
				lbAllDepts.DataSource=alldeptlist;
				lbAllDepts.DataBind();
			}
			else if(lbNosetDepts.SelectedIndex>-1)
			{
				pname=lbNosetDepts.SelectedItem.Text;
				nosetdeptlist.Remove(pname);
				lbcout3.Text=nosetdeptlist.Count.ToString();
				lbNosetDepts.DataSource=nosetdeptlist;
				lbNosetDepts.DataBind();
			}
			// The target list is appended, not re-sorted, so moved entries show at the end until
			// the next fresh load.
			deptlist.Add(pname);
			lbcout2.Text=deptlist.Count.ToString();
			lbDepts.DataSource=deptlist;
			lbDepts.DataBind();
			string getxml=pname;
			// For "12:Finance", idstr is ["12","Finance"], so department 12 is updated.
			string[] idstr=getxml.Split(':');
			id=int.Parse(idstr[0]);
			string depname=idstr[1];
			Department dept=new Department(id);
			// The Update batch wraps the department write. The nested Begin/End order must stay
			// matched, with the department closed before the batch.
			Salary.DataAccess.Update updates=new Salary.DataAccess.Update(context, new Salary.Common.Etype.EtypeSelection("*0").AllEtypes);
			dept.SetEnv(this,updates,new TimeScope(context));
			// Writes the type saved in ViewState on first load.
			int gettype=(int)this.ViewState["BTtype"];
			updates.BeginUpdate();
			dept.BeginUpdate();
			dept["事业补贴种类"]=gettype;
			dept.EndUpdate();
			updates.EndUpdate();
		}
		#endregion

		#region >>> <移出按钮
		/// <summary>
		/// 移出按钮
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			// Moving out always sends the department to the unset list, never back to lbAllDepts,
			// even if it came from there.
			if(this.lbDepts.SelectedIndex==-1)
			{
				return;
			}
			int id=0;
			string getdepname="";
			if(this.lbDepts.SelectedIndex>-1)
			{
				getdepname=this.lbDepts.SelectedItem.Text;
			}
			deptlist.Remove(getdepname);
			lbcout2.Text=deptlist.Count.ToString();
			lbDepts.DataSource=deptlist;
			lbDepts.DataBind();
			nosetdeptlist.Add(getdepname);
			lbcout3.Text=nosetdeptlist.Count.ToString();
			lbNosetDepts.DataSource=nosetdeptlist;
			lbNosetDepts.DataBind();
			string getxml=getdepname;
			string[] idstr=getxml.Split(':');
			id=int.Parse(idstr[0]);
			string depname=idstr[1];
			WebContext context=new WebContext(this);
			Department dept=new Department(id);
			Salary.DataAccess.Update updates=new Salary.DataAccess.Update(context, new Salary.Common.Etype.EtypeSelection("*0").AllEtypes);
			dept.SetEnv(this,updates,new TimeScope(context));
			// Zero is the same value that places a department in the unset list on load.
			int gettype=0;
			updates.BeginUpdate();
			dept.BeginUpdate();
			dept["事业补贴种类"]=gettype;
			dept.EndUpdate();
			updates.EndUpdate();
		}
		#endregion

		#region DeptEditForm ICommandCaller RelatedCode
		/// <summary>
		/// These ICommandCaller members return fixed empty values.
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
				return ICommandCallerStyle.Undefined;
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

		#region 返回按钮
		/// <summary>
		/// Returns to the subsidy-type list page without saving anything further; moves are already
		/// written.
		/// </summary>
		private void BtnReturn_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("NewSYBTEditForm.aspx");
		}
		#endregion

		/// <summary>
		/// Matches the text box exactly, on either the name part or the ID part of "ID:Name", and
		/// only changes selections. The three lists are searched in order, each stopping at its
		/// first match. A later list's match clears the earlier ones, so if a name appears in
		/// several lists, lbNosetDepts wins over lbDepts, which wins over lbAllDepts.
		/// </summary>
		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
			if(this.ddlistNameAndID.SelectedValue=="DeptName")
			{
				for(int i=0;i<this.lbAllDepts.Items.Count;i++)
				{
					string getvalue=this.lbAllDepts.Items[i].Value;
					string[] arrvalue=getvalue.Split(':');
					string deptname=arrvalue[1].ToString();
					if(deptname==this.tbDeptNameOrID.Text)
					{
						this.lbAllDepts.SelectedIndex=i;
						this.lbDepts.SelectedIndex=-1;
						this.lbNosetDepts.SelectedIndex=-1;
						break;
					}
				}
				for(int i=0;i<this.lbDepts.Items.Count;i++)
				{
					string getvalue=this.lbDepts.Items[i].Value;
					string[] arrvalue=getvalue.Split(':');
					string deptname=arrvalue[1].ToString();
					if(deptname==this.tbDeptNameOrID.Text)
					{
						this.lbDepts.SelectedIndex=i;
						this.lbAllDepts.SelectedIndex=-1;
						this.lbNosetDepts.SelectedIndex=-1;
						break;
					}
				}
				for(int i=0;i<this.lbNosetDepts.Items.Count;i++)
				{
					string getvalue=this.lbNosetDepts.Items[i].Value;
					string[] arrvalue=getvalue.Split(':');
					string deptname=arrvalue[1].ToString();
					if(deptname==this.tbDeptNameOrID.Text)
					{
						this.lbNosetDepts.SelectedIndex=i;
						this.lbAllDepts.SelectedIndex=-1;
						this.lbDepts.SelectedIndex=-1;
						break;
					}
				}
			}
			// Compares the ID as text, so "012" does not match "12".
			if(this.ddlistNameAndID.SelectedValue=="DeptID")
			{
				for(int i=0;i<this.lbAllDepts.Items.Count;i++)
				{
					string getvalue=this.lbAllDepts.Items[i].Value;
					string[] arrkey=getvalue.Split(':');
					string deptid=arrkey[0].ToString();
					if(deptid==this.tbDeptNameOrID.Text)
					{
						this.lbAllDepts.SelectedIndex=i;
						this.lbDepts.SelectedIndex=-1;
						this.lbNosetDepts.SelectedIndex=-1;
						break;
					}
				}
				for(int i=0;i<this.lbDepts.Items.Count;i++)
				{
					string getvalue=this.lbDepts.Items[i].Value;
					string[] arrkey=getvalue.Split(':');
					string deptid=arrkey[0].ToString();
					if(deptid==this.tbDeptNameOrID.Text)
					{
						this.lbDepts.SelectedIndex=i;
						this.lbAllDepts.SelectedIndex=-1;
						this.lbNosetDepts.SelectedIndex=-1;
						break;
					}
				}
				for(int i=0;i<this.lbNosetDepts.Items.Count;i++)
				{
					string getvalue=this.lbNosetDepts.Items[i].Value;
					string[] arrkey=getvalue.Split(':');
					string deptid=arrkey[0].ToString();
					if(deptid==this.tbDeptNameOrID.Text)
					{
						this.lbNosetDepts.SelectedIndex=i;
						this.lbAllDepts.SelectedIndex=-1;
						this.lbDepts.SelectedIndex=-1;
						break;
					}
				}
			}
		}

		/// <summary>
		/// These three handlers keep at most one list selected, which Button1_Click relies on to
		/// know where an entry came from.
		/// </summary>
		private void lbAllDepts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.lbNosetDepts.SelectedIndex=-1;
			this.lbDepts.SelectedIndex=-1;
		}

		private void lbDepts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.lbNosetDepts.SelectedIndex=-1;
			this.lbAllDepts.SelectedIndex=-1;
		}

		private void lbNosetDepts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.lbDepts.SelectedIndex=-1;
			this.lbAllDepts.SelectedIndex=-1;
		}

	}
}
