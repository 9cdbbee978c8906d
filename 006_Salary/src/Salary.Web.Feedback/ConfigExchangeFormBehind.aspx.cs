/*
 * Answers the MyAjax "select" calls from ConfigExchangeForm's checkboxes by toggling rows in the
 * al and al1 lists, which the form stores through MyAjajHelper under "Source" and "Source1". It
 * reloads both lists, rebuilds the tree to find the clicked node, saves the lists and writes the
 * helper's reply. Failures are reported through the helper instead of as a page error.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Fetch.WebControls;
using Salary.Feedback;
using Salary.Common.Context;
using Salary.SystemFramework;

namespace Salary.Web.Feedback
{
	/// <summary>
	/// ConfigExchangeFormBehind 的摘要说明。
	/// </summary>
	[Jordao.MasterPages.NotMastered]
	public class ConfigExchangeFormBehind : System.Web.UI.Page,IMyAjaxCaller
	{
		public ArrayList al;
		public ArrayList al1;
		private Tree treeSrc=new Tree();
		protected MyAjajHelper helper=null;
		protected string cmd;
		protected string param;
		/// <summary>
		/// cmd is set only through SetCommand; param is the row index as a string.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			helper=new MyAjajHelper(this,ApplicationConfiguration.ApplicationFilePath+@"\Temp");
			param=helper.GetCommandParam();
			try
			{
				object o=this.helper["Source"];
				if(o!=null)
				{
					this.al=(ArrayList)o;
				}

				o=this.helper["Source1"];
				if(o!=null)
				{
					this.al1=(ArrayList)o;
				}

				// A missing command raises an error, which the catch below reports.
				if(cmd==null)
				{
					throw new System.ApplicationException("参数不全");
				}
				LoadTree(al);
				switch(cmd)
				{
					case "select":
						object[] objs=(object[])al[int.Parse(param)];
						bool c=!(bool)objs[5];
						objs[5]=c;
						// The node is found in the rebuilt tree from the same index string each
						// node holds as valObject.
						ConfigExchangeForm.STreeNode tn=(ConfigExchangeForm.STreeNode)treeSrc.HasChild(param);
						if(!(bool)objs[3])//如果是父节点
						{
							for(int i=0;i<tn.Branch.Count;i++)
							{
								objs=(object[])al[int.Parse((string)(object)tn.Branch[i].valObject)];
								objs[5]=c;
								if(!c)
								{
									al1.Remove(int.Parse((string)(object)tn.Branch[i].valObject));
								}
								else
								{
									// Unlike a single child selection, a parent selection skips
									// indexes already in al1.
									if(!al1.Contains(int.Parse((string)(object)tn.Branch[i].valObject)))
									{
										al1.Add(int.Parse((string)(object)tn.Branch[i].valObject));
									}
								}
							}
							// Asks the client to post back the main page so the tree redraws the
							// children's new checkbox states.
							helper.PutScript("__doPostBack('','');");
						}
						else //如果是子节点
						{
							if(!c)//如果是取消选择
							{
								// Unchecking a child also clears the flag of the row given by the
								// container root.
								objs=(object[])al[int.Parse((string)tn.Container.Root.valObject)];
								objs[5]=c;
								al1.Remove(int.Parse((string)(object)tn.valObject));
							}
							else//如果是选择
							{
								al1.Add(int.Parse((string)(object)tn.valObject));
							}
						}
						this.helper["Source"]=al;
						this.helper["Source1"]=al1;
						break;
				}
				// A command other than "select" still reports success without changing anything.
				helper.SetSuccess();
				this.helper.Save();
			}
			catch(Exception ex)
			{
				// A Salary ApplicationException is sent as a plain failure message; any other
				// exception is sent as an error with formatted details.
				if(ex is Salary.SystemFramework.ApplicationException)
				{
					helper.SetFailur(ex.Message);
				}
				else
				{
					helper.SetError(ex.Message,Salary.SystemFramework.ApplicationLog.FormatException(ex,""));
				}
			}
			helper.Write();
		}

		private void LoadTree(ArrayList al)
		{
			ConfigExchangeForm.STreeNode parent=null;
			for(int i=0;i<al.Count;i++)
			{
				object[] objs=(object[])al[i];
				if(!(bool)objs[3])
				{
					parent=new ConfigExchangeForm.STreeNode(al,objs[4]);
					this.treeSrc.AddNode(parent);
				}
				else
				{
					ConfigExchangeForm.STreeNode node=new ConfigExchangeForm.STreeNode(al,objs[4]);
					parent.AddNode(node);
				}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region IMyAjaxCaller 成员

		public void SetCommand(string cmd)
		{
			this.cmd=cmd;
		}

		public System.Web.Caching.Cache GetCache()
		{
			return this.Cache;
		}

		public System.Collections.Specialized.NameValueCollection GetCommandParam()
		{
			return this.Request.QueryString;
		}

		public string CallerName
		{
			get
			{
				return "ConfigExchange";
			}
		}

		/// <summary>
		/// Sends the helper's reply text straight to the response.
		/// </summary>
		public void Write(string xml)
		{
			this.Response.Write(xml);
		}

		public string FileDownloadUrl(string srcfile,string fname)
		{
			return null;
		}

		#endregion
	}
}
