/*
 * Runs a step-by-step wizard whose nodes and per-node option items are read from XML files under
 * the WizardConfig resource folder into the WizardNode dataset. Page_Load restores the node ID and
 * the two path stacks from ViewState on postback, then loads the node. The Next, Previous,
 * Complete and Cancel handlers act on that state after Load. A chosen item can go to another node,
 * redirect, open a dialog or window, or raise Report with ReportCommand.
 */
using Fetch.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Salary.SystemFramework;

namespace Salary.Web.WorkFlow
{
	/// <summary>
	///		Wizard 的摘要说明。
	/// </summary>
	public class Wizard : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Button btn_NextStep;
		protected System.Web.UI.WebControls.Button btn_PreStep;
		protected System.Web.UI.WebControls.Button btn_Complete;
		protected System.Web.UI.WebControls.Button btn_Cancel;
		protected Salary.Web.WorkFlow.WizardNode AllNode;
		protected System.Web.UI.WebControls.Label lbl_WizardDescription;
		/// <summary>
		/// Marked serializable because instances are kept inside the path stacks in ViewState; the
		/// -1 defaults mean no node or item has been chosen yet.
		/// </summary>
		[Serializable]
		public class CurrentNodeInfo
		{
			public string FileName="";
			public int NodeIndex=-1;
			public string NodeID="";
			public int NodeItemIndex=-1;
			public CurrentNodeInfo()
			{
			}
		}
		public CurrentNodeInfo cni=new CurrentNodeInfo();
		protected System.Web.UI.WebControls.Label lbl_WizardID;
		private WebCommonDialog Dialog;
		/// <summary>
		/// Nodes the user has moved forward from, pushed by NextStep and Complete and popped by
		/// LoadAsPreNode; a non-empty stack enables the Previous button.
		/// </summary>
		public Stack UserPassedPath=new Stack();
		public Stack UserReturnedPath=new Stack();
		protected System.Web.UI.HtmlControls.HtmlTable Table_WizardItems;

		protected System.Web.UI.HtmlControls.HtmlInputHidden SelectedItem;
		public event EventHandler Report;
		public string ReportCommand;
		/// <summary>
		/// The first request stores the query-string NodeID; postbacks take the node ID from
		/// ViewState instead. NodeFileName always comes from the query string, so every request
		/// reloads the XML before any button handler runs.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string NodeID=Request["NodeID"];
			if(Page.IsPostBack)
			{
				if(ViewState["UserPassedPath"]!=null)
				{
					UserPassedPath=(System.Collections.Stack)ViewState["UserPassedPath"];
				}
				if(ViewState["UserReturnedPath"]!=null)
				{
					UserReturnedPath=(System.Collections.Stack)ViewState["UserReturnedPath"];
				}
				if(ViewState["CurrentNodeID"]!=null)
				{
					NodeID=(string)ViewState["CurrentNodeID"];
				}
				
			}
			else
			{
				ViewState["CurrentNodeID"]=NodeID;
			}
			
			LoadAsNextNode(Request["NodeFileName"],NodeID);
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			AllNode=new Salary.Web.WorkFlow.WizardNode();
			((System.ComponentModel.ISupportInitialize)(this.AllNode)).BeginInit();
			// 
			// AllNode
			// 
			this.AllNode.DataSetName = "WizardNode";
			this.AllNode.Locale = new System.Globalization.CultureInfo("zh-CN");
			// 
			// btn_NextStep
			// 
			this.btn_NextStep.Click+=new System.EventHandler(this.btn_NextStep_Click);
			// 
			// btn_PreStep
			// 
			this.btn_PreStep.Click+=new System.EventHandler(this.btn_PreStep_Click);
			// 
			// btn_Complete
			// 
			this.btn_Complete.Click+=new System.EventHandler(this.btn_Complete_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Click+=new System.EventHandler(this.btn_Cancel_Click);
			// 
			// Wizard
			// 
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.AllNode)).EndInit();

		}
		#endregion
		private void NextStep()
		{
			// The hidden field may hold a "WizardControl_" prefix, which is removed before the
			// value is parsed as an item index; an empty result means no radio button was chosen.
			string SelectedNodeItemIndex=SelectedItem.Value.Replace("WizardControl_","");
			if(SelectedNodeItemIndex=="")
			{
				// The stacks are written back to ViewState before returning, so the path survives
				// this postback even though no step is taken.
				ViewState["UserPassedPath"]=UserPassedPath;
				ViewState["UserReturnedPath"]=UserReturnedPath;
				Dialog=new WebCommonDialog(this.Page);
				Dialog.ShowMessage("请选择一个项目");
				return;
			}
			else
			{
				cni.NodeItemIndex=int.Parse(SelectedNodeItemIndex);
			}
			//那么应该选择该Node中选中的那个选项--通过code来录入
			WizardNode.NodeItemRow[]ni_r=this.AllNode.Node[cni.NodeIndex].GetNodeItemRows();
			string NextStepType=ni_r[cni.NodeItemIndex].NextStepType.ToString();
			string NextStepContent=ni_r[cni.NodeItemIndex].NextStepContent.ToString();
			if(NextStepType.Trim()==""||NextStepContent.Trim()=="")
			{
				ViewState["UserPassedPath"]=UserPassedPath;
				ViewState["UserReturnedPath"]=UserReturnedPath;
				Dialog=new WebCommonDialog(this.Page);
				//不应该让下一步生效
				Dialog.ShowMessage("<下一步>按钮对该选项无效,请点击其他按钮");
				return;
			}
			// The step type is compared in lower case; a type that matches no case does nothing.
			switch(NextStepType.ToLower())
			{
				case "node":
					// The current node is pushed before cni is replaced, so Previous can return to
					// it; the old file name is kept because the next node is looked up in the same
					// XML file.
					UserPassedPath.Push(this.cni);
					ViewState["UserPassedPath"]=UserPassedPath;
					ViewState["UserReturnedPath"]=UserReturnedPath;
					string PassedFileName=this.cni.FileName;//NodePath
					cni=new CurrentNodeInfo();
					this.SelectedItem.Value="";
					LoadAsNextNode(PassedFileName,NextStepContent);
					break;
				case "command":
					Response.Redirect(NextStepContent);
					break;
				case "report":
					ReportCommand=NextStepContent;
					OnReport(new EventArgs());
					break;
				case "dialog":
					// For example "a.aspx?x=1" becomes
					// "a.aspx?x=1&notmastered=yes&dialogMode=yes"; notmastered is added only when
					// the URL does not already carry it.
					if(NextStepContent.IndexOf("notmastered=")<0)
					{//如果指定,是否主页面
						NextStepContent+="&notmastered=yes";
					}
					NextStepContent+="&dialogMode=yes";
					this.Page.RegisterStartupScript("wizrdDialog","<script>window.showModalDialog('"+NextStepContent+"','','status=no;scroll=no;help=no;dialogWidth=800px;dialogHeight=600px')</script>");
					break;
				case "common":
					this.Page.RegisterStartupScript("wizrdform","<script>window.open('"+NextStepContent+"','_blank')</script>");
					break;
			}

		}
		private void PreStep()
		{
			
			if(UserReturnedPath==null)
			{
				UserReturnedPath=new Stack();
			}
			// The current node is pushed twice. LoadAsNextNode pops one entry per load and copies
			// back its item index when its node ID matches the node being loaded.
			UserReturnedPath.Push(this.cni);
			UserReturnedPath.Push(this.cni);
			LoadAsPreNode();
		}
		private void Complete()
		{
			//验证其所有的项目--得到的应该为一项--其他可以忽略
			string SelectedNodeItemIndex=SelectedItem.Value.Replace("WizardControl_","");
			if(SelectedNodeItemIndex=="")
			{
				ViewState["UserPassedPath"]=UserPassedPath;
				ViewState["UserReturnedPath"]=UserReturnedPath;
				Dialog=new WebCommonDialog(this.Page);
				Dialog.ShowMessage("请选择一个项目");
				return;
			}
			SelectedItem.Value="";
			cni.NodeItemIndex=int.Parse(SelectedNodeItemIndex);
			WizardNode.NodeItemRow[]ni_r=this.AllNode.Node[cni.NodeIndex].GetNodeItemRows();
			string CompleteType="";
			string CompleteContent="";
			// CompleteContent is read only when CompleteType is not null, so an item with no
			// complete type gets the "invalid" message.
			if(!ni_r[cni.NodeItemIndex].IsCompleteTypeNull())
			{
				CompleteType=ni_r[cni.NodeItemIndex].CompleteType.ToString();
				CompleteContent=ni_r[cni.NodeItemIndex].CompleteContent.ToString();
			}
			if(CompleteType.Trim()==""||CompleteContent.Trim()=="")
			{
				ViewState["UserPassedPath"]=UserPassedPath;
				ViewState["UserReturnedPath"]=UserReturnedPath;
				Dialog=new WebCommonDialog(this.Page);
				//不应该让完成生效
				Dialog.ShowMessage("<完成>按钮对该选项无效,请点击其他按钮");
				return;
			}
			string PassedFileName=this.cni.FileName;//NodePath
			// The push happens before the switch, so it is kept even when the complete type
			// matches no case.
			UserPassedPath.Push(this.cni);//会影响到下次加载
			ViewState["UserPassedPath"]=UserPassedPath;
			ViewState["UserReturnedPath"]=UserReturnedPath;
			cni=new CurrentNodeInfo();
			switch(CompleteType.ToLower())
			{
				case "node":
					LoadAsNextNode(PassedFileName,CompleteContent);
					break;
				case "command":
					Response.Redirect(CompleteContent);
					break;
				case "report":
					ReportCommand=CompleteContent;
					OnReport(new EventArgs());
					break;
			}
		}
		private void Cancel()
		{
			Response.Redirect("..\\Default.aspx");
		}
		private void LoadAsNextNode(string NodeFileName,string NodeID)
		{
			this.ViewState["loaded"]=true;
			cni.FileName=NodeFileName;
			// The dataset is cleared first so that nodes from a previously read file do not stay
			// in it. If no node has the ID, NodeIndex keeps its earlier value.
			AllNode.Clear();
			AllNode.ReadXml(GetWizardConfigFileName(cni.FileName));
			if(AllNode==null)
				return;
			for(int i=0;i<AllNode.Node.Count;i++)
			{
				if(AllNode.Node[i].ID==NodeID)
				{
					cni.NodeIndex=i;
					cni.NodeID=NodeID;
					ViewState["CurrentNodeID"]=NodeID;
					break;
				}
			}
			UserReturnedPath=(System.Collections.Stack)ViewState["UserReturnedPath"];
			// When the popped entry is for another node and an odd number of entries remain, the
			// whole stack is cleared and saved.
			if(UserReturnedPath!=null&&UserReturnedPath.Count>0)//这个可能引发其他错误
			{
				CurrentNodeInfo cni_r=(CurrentNodeInfo)UserReturnedPath.Pop();
				if(cni_r.NodeID==cni.NodeID)
				{
					cni.NodeItemIndex=cni_r.NodeItemIndex;
				}
				else if(UserReturnedPath.Count%2!=0)
				{
					//只有当是偶行的时候,也就是小于2个的时候才是合法的
					UserReturnedPath.Clear();
					ViewState["UserReturnedPath"]=UserReturnedPath;
				}
			}
			LoadButtonsandLables();
			LoadItems();
		}
		private void LoadAsPreNode()
		{
			SelectedItem.Value="";
			// With an empty stack, cni is left as it is, so the current node is simply shown
			// again.
			if(UserPassedPath.Count>=1)
			{
				cni=(CurrentNodeInfo)UserPassedPath.Pop();
			}
			ViewState["CurrentNodeID"]=cni.NodeID;
			ViewState["UserPassedPath"]=UserPassedPath;
			ViewState["UserReturnedPath"]=UserReturnedPath;
			AllNode.ReadXml(GetWizardConfigFileName(cni.FileName));
			LoadButtonsandLables();
			LoadItems();
		}
		/// <summary>
		/// Both paths are made absolute. A trailing separator is added to the base so that a
		/// sibling folder such as "WizardConfigX" cannot pass the prefix test. A name like
		/// "..\x.xml", which resolves outside the folder, gets an HTTP 400.
		/// </summary>
		private static string GetWizardConfigFileName(string fileName)
		{
			string baseDir=Path.GetFullPath(ApplicationConfiguration.GetResourceFileName(@"\WizardConfig\"));
			string fullPath=Path.GetFullPath(ApplicationConfiguration.GetResourceFileName(@"\WizardConfig\"+fileName));
			if(!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseDir+=Path.DirectorySeparatorChar;
			}
			if(!fullPath.StartsWith(baseDir,StringComparison.OrdinalIgnoreCase))
			{
				throw new HttpException(400,"Invalid wizard file name.");
			}
			return fullPath;
		}
		private void LoadButtonsandLables()
		{
			lbl_WizardID.Text=AllNode.Node[cni.NodeIndex].ID;
			if(AllNode.Node[cni.NodeIndex].Description!=null)
			{
				lbl_WizardDescription.Text=AllNode.Node[cni.NodeIndex].Description;
			}
			// All buttons are turned off first and then turned back on below; Cancel is always
			// enabled.
			this.btn_Cancel.Enabled=false;
			this.btn_Complete.Enabled=false;
			this.btn_NextStep.Enabled=false;
			this.btn_PreStep.Enabled=false;
			if(UserPassedPath!=null)
			{
				if(UserPassedPath.Count<=0)
				{
					this.btn_PreStep.Enabled=false;
				}
				else
				{
					this.btn_PreStep.Enabled=true;
				}
			}
			this.btn_Cancel.Enabled=true;
			// The node's own flags set the starting values. Any item whose NextStepType is "node"
			// or "command" then enables Next, and any other item enables Complete.
			this.btn_NextStep.Enabled=AllNode.Node[cni.NodeIndex].NextStepButtonVisible;
			this.btn_Complete.Enabled=AllNode.Node[cni.NodeIndex].CompleteButtonVisible;
			//检查是否完成,或者到下一步
			WizardNode.NodeItemRow[]ni_r=this.AllNode.Node[cni.NodeIndex].GetNodeItemRows();
			
			for(int i=0;i<=ni_r.GetUpperBound(0);i++)
			{
				if(ni_r[i].NextStepType.ToLower()=="node" || ni_r[i].NextStepType.ToLower()=="command")
				{
					this.btn_NextStep.Enabled=true;
				}
				else
				{
					this.btn_Complete.Enabled=true;
				}
			}
		}
		private void LoadItems()
		{
			//现在得到的应该为新的CurrentNode:
			Table_WizardItems.Rows.Clear();
			WizardNode.NodeItemRow[]ni_r=this.AllNode.Node[cni.NodeIndex].GetNodeItemRows();
			// Items are laid out two to a row, and a row is built only at even indexes. With five
			// items (upper bound 4), rows start at 0, 2 and 4, and the last row's second cell is
			// empty.
			for(int i=0;i<=ni_r.GetUpperBound(0);i++)
			{
				if(i%2==0)
				{
					HtmlTableRow tblr=new HtmlTableRow();
					HtmlTableCell tbl1=new HtmlTableCell();
					HtmlTableCell tbl2=new HtmlTableCell();
					HtmlInputRadioButton rab1=new HtmlInputRadioButton();
					HtmlInputRadioButton rab2=new HtmlInputRadioButton();
					tbl1.Attributes["onclick"]="NodeItemSelected()";
					tbl1.Attributes["NodeItemKey"]=i.ToString();
					tbl1.Style["cursor"]="default";
					if(i+1<=ni_r.GetUpperBound(0))
					{
						tbl2.Attributes["onclick"]="NodeItemSelected()";
						tbl2.Attributes["NodeItemKey"]=(i+1).ToString();
						tbl2.Style["cursor"]="default";
						rab2.Name="NodeItemRadio";
						rab2.ID="NodeItemRadio"+(i+1).ToString();//用Index来标识
					}
					rab1.Name="NodeItemRadio";
					rab1.ID="NodeItemRadio"+i.ToString();//用Index来标识
					// The remembered item index is checked again and written to the hidden field,
					// so a restored choice is still chosen on the next postback.
					if(cni.NodeItemIndex ==i)
					{
						rab1.Checked=true;
						SelectedItem.Value=i.ToString();

					}
					if(i+1<=ni_r.GetUpperBound(0))
					{
						if(cni.NodeItemIndex ==i+1)
						{
							rab2.Checked=true;
							SelectedItem.Value=(i+1).ToString();
						}
					}
					Literal ltl1=new Literal();
					ltl1.Text=ni_r[i].ID;
					Literal ltl2=new Literal();
					if(i+1<=ni_r.GetUpperBound(0))
					{
						ltl2.Text=ni_r[i+1].ID;
					}
					tbl1.Controls.Add(rab1);
					tbl1.Controls.Add(ltl1);
					if(i+1<=ni_r.GetUpperBound(0))
					{
						tbl2.Controls.Add(rab2);
						tbl2.Controls.Add(ltl2);
					}
					tblr.Cells.Add(tbl1);
					tblr.Cells.Add(tbl2);
					tblr.Align="Left";
					this.Table_WizardItems.Rows.Add(tblr);
				}
			}
		}
		private void GetPreNode()
		{
		}

		private void btn_PreStep_Click(object sender, System.EventArgs e)
		{
			PreStep();
		}

		private void btn_NextStep_Click(object sender, System.EventArgs e)
		{
			NextStep();
		}

		private void btn_Complete_Click(object sender, System.EventArgs e)
		{
			Complete();
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}
		/// <summary>
		/// The Report event is raised only when someone has subscribed; callers set ReportCommand
		/// first so that handlers can read it.
		/// </summary>
		protected virtual void OnReport(EventArgs e)
		{
			//Raise the event by using thr () operator
			if(Report!=null)
			{
				Report(this,e);
			}
		}
	}
}
