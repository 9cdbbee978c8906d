/*
 * Lets a user browse and edit field permission records, each tying a field name and an Etype to a
 * scope with read and write permission IDs. On the first request Page_Load loads the records for
 * the scope in the query string and fills the scope, title, name and type filter lists. It keeps
 * the records in ViewState through FieldPurviews. On postback each filter list's change handler
 * reloads records through SetFps, then filters them with GetFieldNum, which stores the matching
 * indexes in ViewState for BindFieldPurview to show. The Ajax methods rebuild a filtered set
 * through Getfps and update the matching records in the database.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;

using Salary.Common.Etype;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataConfig.Field;
using Salary.Purview;
using Fetch.Common;

namespace Salary.Web.AjaxNet
{
	public class FieldPurviewForm : System.Web.UI.Page
	{
		#region 控件声明
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox Txt;
		protected System.Web.UI.WebControls.Panel PnlFieldPurview;
		protected System.Web.UI.WebControls.DataGrid DgFieldPurview;
		/// <summary>
		/// Scope taken from the query string on the first request; it is set only in Page_Load's
		/// non-postback path.
		/// </summary>
		protected Scope _Scope;
		/// <summary>
		/// Per-request cache behind FieldPurviews; it is null until the property reads ViewState or
		/// is assigned.
		/// </summary>
		private FieldPurview[] _FieldPurviews;
		protected System.Web.UI.WebControls.DropDownList DdlFieldDesc;
		protected System.Web.UI.WebControls.DropDownList DdlEtype;
		protected System.Web.UI.WebControls.DropDownList DdlFieldScope;
		protected System.Web.UI.WebControls.DropDownList DdlFieldName;
		protected System.Web.UI.WebControls.DropDownList DdlPurview;
		/// <summary>
		/// Permission choices for DdlPurview, built in Page_Load.
		/// </summary>
		protected Salary.Purview.Purview[] _Purviews;
		/// <summary>
		/// Pairs a field's display description with its name; these are the values in the
		/// SortedLists that feed the title and name dropdowns.
		/// </summary>
		private class FieldDescName
		{
			private string desc;
			public string FieldDesc
			{
				get { return desc;}
				set { desc = value;}
			}
			private string name;
			public string FieldName
			{
				get { return name;}
				set { name = value;}
			}
		}
		#endregion
		//字段权限，保存在ViewState中
		public FieldPurview[] FieldPurviews
		{
			get
			{
				// ViewState is read only while the cache is null, so at most once per request; the
				// getter returns null if nothing was stored yet.
				if(_FieldPurviews == null)
				{
					object o = this.ViewState["FieldPurviews"];
					if(o != null)
						_FieldPurviews = (FieldPurview[])o;
				}
				return _FieldPurviews;
			}
			set
			{
				// Writing to both ViewState and the cache keeps later reads in the same request
				// from returning an older array.
				this.ViewState["FieldPurviews"] = value;
				_FieldPurviews = value;
			}
		}
		#region 加载响应事件
		private void Page_Load(object sender, System.EventArgs e)
		{
			//ajax
			DdlFieldDesc.SelectedIndexChanged += new EventHandler(DdlFieldDesc_SelectedIndexChanged);
			DdlFieldName.SelectedIndexChanged+=new EventHandler(DdlFieldName_SelectedIndexChanged);
			DdlFieldScope.SelectedIndexChanged+=new EventHandler(DdlFieldScope_SelectedIndexChanged);
			DdlEtype.SelectedIndexChanged+=new EventHandler(DdlEtype_SelectedIndexChanged);
			//上下文
			WebSystemContext context = new WebSystemContext(this,true);
			TimeScope time = new TimeScope(context);
			//绑定权限
			if(!this.Page.IsPostBack)
			{
				// A missing or non-integer scope_id leaves _Scope as a new Scope, and the settings
				// below are then read for that default scope.
				string scope_id = Request.QueryString["scope_id"];
				if(PowerTools.IsInteger(scope_id))
				{
					_Scope = ScopeDataAccess.SearchByID(int.Parse(scope_id),context);
				}
				else
				{
					_Scope = new Scope();
				}
				//读取范围，绑定下拉列表 DdlFieldScope
				Scope[] scopes = ScopeDataAccess.List(context);
				this.DdlFieldScope.Items.Clear();
				// The blank value lets handlers treat this item as "no scope", because they check
				// for "" and IsInteger.
				this.DdlFieldScope.Items.Add(new ListItem("--选择范围--",""));
				for(int i=0;i<scopes.Length;i++)
				{
					this.DdlFieldScope.Items.Add(new ListItem(scopes[i].Name,scopes[i].ID.ToString()));
				}
				if(_Scope.ID!=0 && _Scope.ID > 0)
				{
					DdlFieldScope.SelectedValue = _Scope.ID.ToString();
				}
				
				//读取类型
				EtypeSelection es = new EtypeSelection(_Scope,context);
													
                //分析字段权限设置
				FieldPurviews = FieldPurviewDataAccess.FieldPurviewSettingsOfScope(_Scope,context);
				//读取详细信息
				FieldPurviewDataAccess.LoadDetail(FieldPurviews,context);
				//显示标题过滤字典
				SortedList fieldDescDatas = new SortedList();
				// descDatas is keyed by trimmed description and keeps the first field name seen
				// for each description; fieldDescDatas is keyed by field name. Example: two
				// records titled "Base" with names A and B give one "Base" title valued A, and two
				// name items, A and B. Both lists enumerate in key order.
				SortedList descDatas = new SortedList();
				for(int i=0;i<FieldPurviews.Length;i++)
				{
					Field f = FieldDictionary.GetField(FieldPurviews[i].Field,FieldPurviews[i].Etype,time,context);
					// Records whose field lookup returns null keep their loaded description and
					// are left out of both lists.
					if(f!=null)
					{
						FieldPurviews[i].Field.FieldDesc = f.FieldDesc.Trim();
						if(!descDatas.Contains(FieldPurviews[i].Field.FieldDesc))
						{
							FieldDescName fdn = new FieldDescName();
							fdn.FieldDesc = FieldPurviews[i].Field.FieldDesc;
							fdn.FieldName = FieldPurviews[i].Field.FieldName;
					        descDatas.Add(FieldPurviews[i].Field.FieldDesc,fdn);
						}

					}
					if(f!=null && !fieldDescDatas.Contains(f.FieldName))
					{
						FieldDescName fd = new FieldDescName();
						fd.FieldDesc = FieldPurviews[i].Field.FieldDesc;
						fd.FieldName = FieldPurviews[i].Field.FieldName;
						fieldDescDatas.Add(f.FieldName,fd);
					}
				}
				//权限列表
				Salary.Purview.Purview[] purviews = PurviewDataAccess.List(context);
				// The array is one longer than the fetched list: index 0 holds a new Purview, and
				// fetched item i goes to index i+1.
				_Purviews = new Salary.Purview.Purview[purviews.Length+1];
				_Purviews[0] = new Salary.Purview.Purview();
				for(int i=0;i<purviews.Length;i++)
				{
					_Purviews[i+1] = purviews[i];
				}
				this.DdlPurview.DataBind();

                //绑定字段，字段描述，范围，类型
				this.DdlFieldDesc.Items.Clear();
				// The placeholder has no explicit value, so its value equals its text; the
				// handlers compare the selected text against it.
				this.DdlFieldDesc.Items.Add(new ListItem("--选择标题--"));
				IDictionaryEnumerator iEnNe = descDatas.GetEnumerator();
				string fdescName;
				string fieldName;
				while(iEnNe.MoveNext())
				{
					fdescName = ((FieldDescName)iEnNe.Value).FieldDesc;
					fieldName = ((FieldDescName)iEnNe.Value).FieldName;
					// The text is the description and the value is the field name, so filtering
					// passes a field name whichever of the two lists was used.
					this.DdlFieldDesc.Items.Add(new ListItem(fdescName,fieldName));
				}

				this.DdlFieldName.Items.Clear();
				this.DdlFieldName.Items.Add(new ListItem("--选择名称--"));
				iEnNe = fieldDescDatas.GetEnumerator();
				while(iEnNe.MoveNext())
				{
					fieldName = ((FieldDescName)iEnNe.Value).FieldName;
					this.DdlFieldName.Items.Add(new ListItem(fieldName,fieldName));
				}

				this.DdlEtype.Items.Clear();
				this.DdlEtype.Items.Add(new ListItem("--选择类型--"));
				for(int i=0;i<es.AllEtypes.Count;i++)
				{
					this.DdlEtype.Items.Add(new ListItem(es.AllEtypes[i].Name,es.AllEtypes[i].ID.ToString()));
				}

				//---------把查询到的数据放到ViewState中---------
				FieldPurviews = FieldPurviews;
			}
			context.Close();
			//注册Ajax
			Ajax.Utility.RegisterTypeForAjax(typeof(FieldPurviewForm));
		}
		/// <summary>
		/// Reloads records and also replaces FieldPurviews with them. A non-null scope_id must
		/// parse as an integer. A positive scope ID returns that scope's settings, with
		/// descriptions taken from FieldDictionary. Otherwise it merges the SearchByScope results
		/// of every listed scope, without filling in descriptions.
		/// </summary>
		private FieldPurview[] SetFps(string scope_id)
		{
			WebSystemContext context = new WebSystemContext(this,true);
			FieldPurview[] fdps = null;
			//读取范围
			Salary.Purview.Scope scope;
			if(scope_id==null)
					scope = new Scope();
			else
				scope = Salary.Purview.ScopeDataAccess.SearchByID(int.Parse(scope_id),context);
			if(scope.ID>0)
			{
				TimeScope time = new TimeScope(context);
				//分析字段权限设置
				fdps = FieldPurviewDataAccess.FieldPurviewSettingsOfScope(scope,context);
				//读取详细信息
				FieldPurviewDataAccess.LoadDetail(fdps,context);
				for(int i=0;i<fdps.Length;i++)
				{
					Field f = FieldDictionary.GetField(fdps[i].Field,fdps[i].Etype,time,context);
					if(f!=null)
						fdps[i].Field.FieldDesc = f.FieldDesc.Trim();
				}
				FieldPurviews = fdps;
			}
			else
			{
				ArrayList al = new ArrayList();
				Scope[] scopes = Salary.Purview.ScopeDataAccess.List(context);
				foreach(Scope s in scopes)
				{
					FieldPurview[] tmp = FieldPurviewDataAccess.SearchByScope(s,context);
					FieldPurviewDataAccess.LoadDetail(tmp,context);
					for(int i=0;i<tmp.Length;i++)
						al.Add(tmp[i]);
				}
				// The two ToArray calls give FieldPurviews and the return value separate arrays
				// that hold the same record objects.
				FieldPurviews = (FieldPurview[])al.ToArray(typeof(FieldPurview));
				fdps = (FieldPurview[])al.ToArray(typeof(FieldPurview));
			}
			context.Close();
			return fdps;
		}
		#endregion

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
			this.DdlFieldScope.SelectedIndexChanged += new System.EventHandler(this.DdlFieldScope_SelectedIndexChanged);
			this.DdlFieldDesc.SelectedIndexChanged += new System.EventHandler(this.DdlFieldDesc_SelectedIndexChanged);
			this.DdlFieldName.SelectedIndexChanged += new System.EventHandler(this.DdlFieldName_SelectedIndexChanged);
			this.DdlEtype.SelectedIndexChanged += new System.EventHandler(this.DdlEtype_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
			

		}
		#endregion

		#region 范围查询权限响应
		/// <summary>
		/// Picks records from FieldPurviews by which of scope, type and field name are non-null,
		/// with one branch per combination; a null argument means "any". It stores positions, not
		/// records, under "FPBinded". Those positions stay valid only while FieldPurviews holds the
		/// same array, which is why callers run SetFps first. Example: scope IDs 2, 5, 2 with
		/// scope_id "2" and the rest null give [0, 2]. With all three null no branch runs, and an
		/// empty list is bound.
		/// </summary>
		private void GetFieldNum(string scope_id,string etypeid,string fieldname)
		{
			// An empty record array returns before "FPBinded" is written, so the grid keeps its
			// previous binding.
			if(this.FieldPurviews.Length<1)
				return;
			ArrayList al = new ArrayList();
			if(fieldname == null && etypeid == null && scope_id != null)//如果没有选择字段和类型
			{
				for(int i = 0; i < (this.FieldPurviews).Length; i++)
				{
					if(this.FieldPurviews[i].Scope.ID == int.Parse(scope_id))
						al.Add(i);
				}
			}
			else if(scope_id == null && etypeid == null && fieldname != null)//如果没有选择范围和类型
			{
				for(int i=0;i<this.FieldPurviews.Length;i++)
				{
					if(FieldPurviews[i].FieldName == fieldname)
						al.Add(i);
				}
			}
			else if(scope_id == null && fieldname == null && etypeid != null)//如果没有选择范围和字段
			{
				for(int i = 0; i < (this.FieldPurviews).Length; i++)
				{
					if(this.FieldPurviews[i].Etype.ID == int.Parse(etypeid))
						al.Add(i);
				}
			}
			else if(fieldname == null && etypeid != null && scope_id != null)//如果没有选择字段
			{
				for(int i=0;i<this.FieldPurviews.Length;i++)
				{
					if(FieldPurviews[i].Etype.ID == int.Parse(etypeid) && FieldPurviews[i].ScopeID == int.Parse(scope_id))
						al.Add(i);
				}
			}
			else if(etypeid == null && fieldname != null && scope_id != null)//如果没有选择类型
			{
				for(int i=0;i<this.FieldPurviews.Length;i++)
				{
					if(FieldPurviews[i].FieldName == fieldname && FieldPurviews[i].ScopeID == int.Parse(scope_id))
						al.Add(i);
				}
			}
			else if(scope_id == null && etypeid != null && fieldname != null)//如果没有选择范围
			{
				for(int i=0;i<this.FieldPurviews.Length;i++)
				{
					if(FieldPurviews[i].FieldName == fieldname && FieldPurviews[i].Etype.ID == int.Parse(etypeid))
						al.Add(i);
				}
			}
			else if(scope_id !=null && etypeid != null && fieldname != null)//每个都选择
			{
				for(int i=0;i<this.FieldPurviews.Length;i++)
				{
					if(FieldPurviews[i].Etype.ID == int.Parse(etypeid) && FieldPurviews[i].ScopeID == int.Parse(scope_id) && FieldPurviews[i].FieldName == fieldname)
						al.Add(i);
				}
			}
			this.ViewState["FPBinded"] = (int[])al.ToArray(typeof(int));
			//绑定数据
			this.BindFieldPurview();
		}
		/// <summary>
		/// Resolves the stored indexes against FieldPurviews and binds those records; it does
		/// nothing when no index list has been stored.
		/// </summary>
		private void BindFieldPurview()
		{
			object o = this.ViewState["FPBinded"];
			if(o == null)
				return;
			int[] indexs = (int[])o;
			FieldPurview[] fps = new FieldPurview[indexs.Length];
			for(int i = 0;i < indexs.Length;i++)
				fps[i] = FieldPurviews[indexs[i]];
			this.DgFieldPurview.DataSource = fps;
			this.DgFieldPurview.DataBind();
		}
		private void DdlFieldDesc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string scope_id = null;
			string etypeid = null;
			if(DdlFieldScope.SelectedValue != "" && PowerTools.IsInteger(DdlFieldScope.SelectedValue))
				scope_id = DdlFieldScope.SelectedValue;

			if(DdlEtype.SelectedValue != "" && PowerTools.IsInteger(DdlEtype.SelectedValue))
				etypeid = DdlEtype.SelectedValue;
			this.SetFps(scope_id);
			// Choosing a title resets the name list to its placeholder, so only one of the two
			// field filters is active at a time.
			if(this.DdlFieldDesc.SelectedIndex > 0 && !DdlFieldDesc.SelectedItem.Text.Equals("--选择标题--"))
			{
				this.DdlFieldName.SelectedIndex = 0;
				this.GetFieldNum(scope_id,etypeid,this.DdlFieldDesc.SelectedValue);
			}
			else
			{
				// With no scope, type or title chosen, the grid is emptied instead of filtered.
				if(scope_id == null && etypeid == null)
				{
					this.DgFieldPurview.DataSource = null;
					this.DgFieldPurview.DataBind();
				}
				else
					this.GetFieldNum(scope_id,etypeid,null);
			}
		}
		private void DdlFieldName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string scope_id = null;
			string etypeid = null;
			if(DdlFieldScope.SelectedValue != "" && PowerTools.IsInteger(DdlFieldScope.SelectedValue))
				scope_id = DdlFieldScope.SelectedValue;

			if(DdlEtype.SelectedValue != "" && PowerTools.IsInteger(DdlEtype.SelectedValue))
				etypeid = DdlEtype.SelectedValue;
			this.SetFps(scope_id);
			if(this.DdlFieldName.SelectedIndex>0 && !DdlFieldName.SelectedItem.Text.Equals("--选择名称--"))
			{
				// Resets the title list, mirroring the title handler, so only the name filter
				// applies.
				this.DdlFieldDesc.SelectedIndex = 0;
				string temp = this.DdlFieldName.SelectedValue;
				this.GetFieldNum(scope_id,etypeid,temp);
			}
			else
			{
				if(scope_id == null && etypeid == null)
				{
					this.DgFieldPurview.DataSource = null;
					this.DgFieldPurview.DataBind();
				}
				else
					this.GetFieldNum(scope_id,etypeid,null);
			}
		}
		private void DdlEtype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string scope_id = null;
			string etypeid = null;
			string fieldname = null;
			string n = null;
			if(DdlFieldScope.SelectedValue != "" && PowerTools.IsInteger(DdlFieldScope.SelectedValue))
				scope_id = DdlFieldScope.SelectedValue;
			if(this.DdlFieldName.SelectedIndex>0 && !DdlFieldName.SelectedItem.Text.Equals("--选择名称--"))
			{
				fieldname = DdlFieldName.SelectedValue;
			}
			if(this.DdlFieldDesc.SelectedIndex > 0 && !DdlFieldDesc.SelectedItem.Text.Equals("--选择标题--"))
			{
				etypeid = DdlFieldDesc.SelectedValue;
			}
			// n takes the title list's field name first, then the name list's, and is passed as
			// the field-name filter.
			if(etypeid!=null)
				n = etypeid;
			else if(fieldname!=null)
				n = fieldname;
			// The grid is cleared only when nothing is selected at all, the type list included.
			if(scope_id == null && etypeid == null && fieldname == null && this.DdlEtype.SelectedIndex <= 0)
			{
				FieldPurview[] fps = null;
				this.DgFieldPurview.DataSource = fps;
				this.DgFieldPurview.DataBind();
			}
			else
			{			
				this.SetFps(scope_id);
				if(this.DdlEtype.SelectedIndex > 0 && !DdlEtype.SelectedItem.Text.Equals("--选择类型--"))
					this.GetFieldNum(scope_id,this.DdlEtype.SelectedValue,n);
				else
					this.GetFieldNum(scope_id,null,n);
			}
		}
		private void DdlFieldScope_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			string fieldname = null;
			string etypeid = null;
			string n = null;
			string _fieldname = null;
			if(this.DdlEtype.SelectedIndex > 0 && !DdlEtype.SelectedItem.Text.Equals("--选择类型--"))
			{
				etypeid = this.DdlEtype.SelectedValue;
			}
			if(this.DdlFieldName.SelectedIndex>0 && !DdlFieldName.SelectedItem.Text.Equals("--选择名称--"))
			{
				_fieldname = DdlFieldName.SelectedValue;
			}
			if(this.DdlFieldDesc.SelectedIndex > 0 && !DdlFieldDesc.SelectedItem.Text.Equals("--选择标题--"))
			{
				fieldname = DdlFieldDesc.SelectedValue;
			}
			// The title list's field name wins over the name list's, the same precedence the type
			// handler uses.
			if(fieldname!=null)
				n = fieldname;
			else if(_fieldname!=null)
				n = _fieldname;
			if(this.DdlFieldScope.SelectedValue != "" && PowerTools.IsInteger(DdlFieldScope.SelectedValue))
			{
				this.SetFps(DdlFieldScope.SelectedValue);
				this.GetFieldNum(DdlFieldScope.SelectedValue,etypeid,n);
			}
			else
			{
				if(etypeid == null && n == null)
				{
					this.DgFieldPurview.DataSource = null;
					this.DgFieldPurview.DataBind();
				}
				else
				{
					// Without a valid scope, records from all scopes are reloaded before
					// filtering.
					this.SetFps(null);
					this.GetFieldNum(null,etypeid,n);
				}
			}
		}
		#endregion
//-----------------------------全部修改为AJAX方式---------------------------
		#region 修改
		[Ajax.AjaxMethodAttribute(Ajax.HttpSessionStateRequirement.Read)]
		public bool ChangeSure(string scope_id,string etypeid,string fieldname,string purId,string chose)
		{
			//上下文
			WebContext context = new WebContext(this);
			//是否选择了范围，类型
			if(!PowerTools.IsInteger(scope_id))
				scope_id = null;
			if (!PowerTools.IsInteger(etypeid))
				etypeid = null;
			// The placeholder texts and the string "null" sent by the client all mean that no
			// field name was chosen.
			if(fieldname == "--选择名称--" || fieldname == "--选择标题--" || fieldname == "null")
				fieldname = null;
			// Updates only the first record that matches scope, type and field name exactly, so a
			// null scope or type matches nothing and returns false. chose "Write" sets WriteID;
			// any other value sets ReadID. purId must parse as an integer.
			FieldPurview[] fps = this.Getfps(scope_id,etypeid,fieldname);
			foreach(FieldPurview f in fps)
			{
				if(scope_id != null && etypeid != null && f.ScopeID == int.Parse(scope_id) && f.Etype.ID == int.Parse(etypeid) && f.FieldName == fieldname)//查询或修改经过此处
				{
					if(chose == "Write")
						f.WriteID = int.Parse(purId);
					else
						f.ReadID = int.Parse(purId);
					// Returns true after commit and false after rollback; the finally closes the
					// context on both paths, so the later Close runs only when no record matched.
					try 
					{
						context.BeginTrans();
						FieldPurviewDataAccess.Update(f,context);
						context.Commit();
						return true;
					}
					catch
					{
						context.Rollback();
					}
					finally
					{
						context.Close();
					}
					return false;
				}
			}
			context.Close();
			return false;
		}
		//获取权限
		private FieldPurview[] Getfps(string scope_id,string etypeid,string fieldname)
		{
			// Uses the same combination rules as GetFieldNum but returns the records themselves,
			// taken from a fresh SetFps load; that load still replaces FieldPurviews. If all
			// arguments are null, the result is empty.
			FieldPurview[] fps = null;
			if(PowerTools.IsInteger(scope_id))
			{
				fps = SetFps(scope_id);
			}
			else
			{
				//分析字段权限设置
				fps = SetFps(null);
			}
			ArrayList al = new ArrayList();
			if(fieldname == null && etypeid == null && scope_id != null)//如果没有选择字段和类型
			{
				for(int i = 0; i < fps.Length; i++)
				{
					if(fps[i].Scope.ID == int.Parse(scope_id))
					{
						al.Add(fps[i]);
					}
				}
			}
			else if(scope_id == null && etypeid == null && fieldname != null)//如果没有选择范围和类型
			{
				for(int i=0;i<fps.Length;i++)
				{
					if(fps[i].FieldName == fieldname)
						al.Add(fps[i]);
				}
			}
			else if(scope_id == null && fieldname == null && etypeid != null)//如果没有选择范围和字段
			{
				for(int i = 0; i < fps.Length; i++)
				{
					if(fps[i].Etype.ID == int.Parse(etypeid))
						al.Add(fps[i]);
				}
			}
			else if(fieldname == null && etypeid != null && scope_id != null)//如果没有选择字段
			{
				for(int i=0;i<fps.Length;i++)
				{
					if(fps[i].Etype.ID == int.Parse(etypeid) && fps[i].ScopeID == int.Parse(scope_id))
						al.Add(fps[i]);
				}
			}
			else if(etypeid == null && fieldname != null && scope_id != null)//如果没有选择类型
			{
				for(int i=0;i<fps.Length;i++)
				{
					if(fps[i].FieldName == fieldname && fps[i].ScopeID == int.Parse(scope_id))
						al.Add(fps[i]);
				}
			}
			else if(scope_id == null && etypeid != null && fieldname != null)//如果没有选择范围
			{
				for(int i=0;i<fps.Length;i++)
				{
					if(fps[i].FieldName == fieldname && fps[i].Etype.ID == int.Parse(etypeid))
						al.Add(fps[i]);
				}
			}
			else if(scope_id !=null && etypeid != null && fieldname != null)//每个都选择
			{
				for(int i = 0; i < fps.Length; i++)
				{
					if(fps[i].Etype.ID == int.Parse(etypeid) && fps[i].ScopeID == int.Parse(scope_id) && fps[i].FieldName == fieldname)
						al.Add(fps[i]);
				}
			}
			return (FieldPurview[])al.ToArray(typeof(FieldPurview));
		}
		#endregion

		#region 修改全范围
		[Ajax.AjaxMethodAttribute(Ajax.HttpSessionStateRequirement.Read)]
		public bool ChangeAllScope(string scope_id,string etypeid,string fieldname,string chose)
		{
			//是否选择了范围，类型
			if(!PowerTools.IsInteger(scope_id))
				scope_id = null;
			if (!PowerTools.IsInteger(etypeid))
				etypeid = null;
			if(fieldname == "--选择名称--" || fieldname == "--选择标题--" || fieldname == "null")
				fieldname = null;
			// Copies the first matched record's write or read permission ID to every other match
			// in one transaction. Example: WriteIDs 4, 7, 9 with chose "Write" leave all three at
			// 4. With zero or one match nothing is updated and true is returned; any exception
			// rolls back and returns false.
			FieldPurview[] fps = Getfps(scope_id,etypeid,fieldname);
			// Opened after Getfps, whose SetFps call opens and closes its own context.
			WebSystemContext context = new WebSystemContext(this,true);
			try 
			{
				int n = fps.Length;
				if(n>1) //大于1，范围全修改
				{
					context.BeginTrans();
					FieldPurview fp = fps[0];
					for(int i = 1;i < n;i++)
					{
						if(chose == "Write")
							fps[i].WriteID = fp.WriteID;
						else
							fps[i].ReadID = fp.ReadID;
						FieldPurviewDataAccess.Update(fps[i],context);
					}
				}
				context.Commit();
			}
			catch
			{
				context.Rollback(); 
				return false;
			}
			finally
			{
				context.Close();
				
			}
			return true;	
		}
		#endregion

		#region 删除
		[Ajax.AjaxMethodAttribute(Ajax.HttpSessionStateRequirement.Read)]
		public bool DeleteScope(string scope_id,string etypeid,string fieldname)
		{
			//上下文
			WebContext context = new WebContext(this);
			//是否选择了范围，类型
			if(!PowerTools.IsInteger(scope_id))
				scope_id = null;
			if (!PowerTools.IsInteger(etypeid))
				etypeid = null;
			if(fieldname == "--选择名称--" || fieldname == "--选择标题--" || fieldname == "null")
				fieldname = null;
			// Clears both IDs and permission objects on the first exact match and saves it without
			// a transaction; a null scope or type, or no match, returns false.
			FieldPurview[] fps = this.Getfps(scope_id,etypeid,fieldname);
			foreach(FieldPurview f in fps)
			{
				if(scope_id != null && etypeid != null && f.ScopeID == int.Parse(scope_id) && f.Etype.ID == int.Parse(etypeid) && f.FieldName == fieldname)//查询或修改经过此处
				{
					f.WriteID = 0;
					f.ReadID = 0;
					f.Write = null;
					f.Read = null;
					FieldPurviewDataAccess.Update(f,context);
					context.Close();
					return true;
				}
			}
			context.Close();
			return false;
		}
		#endregion
	}
}
