/*
 * Edits the read and write permissions attached to each field, per employee type and scope. On the
 * first load it fills filter dropdowns for scope, type, title and name. It also stores the list of
 * permission choices in ViewState. GetFP gathers FieldPurview rows for the chosen filters, sorted
 * by a name_type_scope key. BindFieldPurview shows them in the grid and keeps the same array in
 * FieldPurviews. Grid commands change rows by index into that array, so it has to match the grid's
 * row order.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fetch.Common;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Purview;
using Salary.DataConfig.Field;

namespace Salary.Web.Purview
{
	/// <summary>
	/// FieldPurviewForm 的摘要说明。
	/// </summary>
	public class FieldPurviewForm : CompressedPage
	{
		private WebCommonDialog Dialog;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox Txt;
		protected System.Web.UI.WebControls.Panel PnlFieldPurview;
		protected System.Web.UI.WebControls.DataGrid DgFieldPurview;
		protected Scope _Scope;
		private FieldPurview[] _FieldPurviews;
		protected System.Web.UI.WebControls.DropDownList DdlFieldDesc;
		protected System.Web.UI.WebControls.DropDownList DdlEtype;
		protected System.Web.UI.WebControls.DropDownList DdlFieldScope;
		protected System.Web.UI.WebControls.DropDownList DdlFieldName;
		protected Salary.Purview.Purview[] _Purviews;
		/// <summary>
		/// Kept in ViewState so a postback can match grid row indexes to the same objects; the
		/// getter reloads from ViewState once per request.
		/// </summary>
		public FieldPurview[] FieldPurviews
		{
			get 
			{
				if (_FieldPurviews == null)
				{
					object obj = ViewState["FieldPurviews"];
					if (obj != null)
					{
						_FieldPurviews = (FieldPurview[])obj;
					}
				}
				return _FieldPurviews; 
			}
			set 
			{ 
				ViewState["FieldPurviews"] = value;
				_FieldPurviews = value; 
			}
		}

		#region Page_Load///////////////////////////////////////
		private void Page_Load(object sender, EventArgs e)
		{   
			this.DdlFieldDesc.SelectedIndexChanged += new EventHandler(this.DdlFieldDesc_SelectedIndexChanged);
			this.DdlFieldName.SelectedIndexChanged += new EventHandler(this.DdlFieldName_SelectedIndexChanged);
			this.DdlFieldScope.SelectedIndexChanged += new EventHandler(this.DdlFieldScope_SelectedIndexChanged);
			this.DdlEtype.SelectedIndexChanged += new EventHandler(this.DdlEtype_SelectedIndexChanged);
			this.DgFieldPurview.ItemCommand += new DataGridCommandEventHandler(this.DgFieldPurview_ItemCommand);
			Dialog = new WebCommonDialog(this);
			// Dropdowns, the scope and the permission list are built only on the first request;
			// postbacks depend on ViewState to restore them.
			if (!IsPostBack)
			{
				string scope_Id = Request.QueryString["scope_id"];
				WebSystemContext context = new WebSystemContext(this,true);
				try
				{
				if (PowerTools.IsInteger(scope_Id))
				{
					_Scope = ScopeDataAccess.SearchByID(int.Parse(scope_Id),context);
				}
				else
				{
					_Scope = new Scope();
				}
				// The empty first item stands for all scopes; GetFP treats SelectedIndex 0 as no
				// filter, and the other dropdowns follow the same rule.
				Scope[] scopes = ScopeDataAccess.List( context);
				DdlFieldScope.Items.Clear();
				DdlFieldScope.Items.Add(new ListItem("--选择范围--", "")); 
				for (int i = 0; i < scopes.Length; i ++)
				{
					DdlFieldScope.Items.Add(new ListItem(scopes[i].Name, scopes[i].ID.ToString()));
				}
				EtypeSelection etypes = new EtypeSelection("*0");
				DdlEtype.Items.Add(new ListItem("--选择类型--"));
				for (int i = 0; i < etypes.AllEtypes.Count; i ++)
				{
					DdlEtype.Items.Add(new ListItem( etypes.AllEtypes[i].Name, etypes.AllEtypes[i].ID.ToString()));
				}

				TimeScope currentTimeScope = new TimeScope(context);
				// Titles come only from fields in use under the current time and version
				// conditions; rows with a NULL title are skipped.
				String sql = "select distinct fld_stitle from fldconfig where fld_inuse='y' and " +
					currentTimeScope.TableTimeString("fldconfig", context ) + " and " + currentTimeScope.TableVersionString("fldconfig", context);

				context.ExecuteReader(sql);
				DdlFieldDesc.Items.Add(new ListItem("--选择标题--"));
				while (context.Reader.Read())
				{
					if (!context.Reader.IsDBNull(0))
						DdlFieldDesc.Items.Add(context.Reader.GetString(0));
				}
				context.Reader.Close();
			
				DdlFieldName.Items.Clear();
				DdlFieldName.Items.Add(new ListItem("--选择名称--"));
				// Names are every distinct fld_name under the same time and version conditions,
				// without the in-use condition used for titles.
				sql = "select distinct fld_name from fldconfig where " +
					currentTimeScope.TableTimeString("fldconfig", context ) + " and " + currentTimeScope.TableVersionString("fldconfig", context);

				context.ExecuteReader(sql);
				while (context.Reader.Read())
				{
					DdlFieldName.Items.Add(context.Reader.GetString(0));
				}
				context.Reader.Close();
				Salary.Purview.Purview[] purviews = PurviewDataAccess.List(context);
				// One longer than the stored list: index 0 is a new default Purview placed ahead
				// of the stored ones, which come from index 1 on.
				_Purviews = new Salary.Purview.Purview[purviews.Length+1];
				_Purviews[0] = new Salary.Purview.Purview();
				for (int i = 0; i < purviews.Length; i++) 
				{
					_Purviews[i + 1] = purviews[i];
				}
				ViewState["Purviews"] = _Purviews;
				}
				finally
				{
					// The context is closed even if a lookup or query throws.
					context.Close();
				}
				// A FieldName value in the request picks the name filter and shows the grid right
				// away.
				if ( Request["FieldName"] != "")
				{
					DdlFieldName.SelectedValue = Request["FieldName"];
					BindFieldPurview();
				}
			}
			else
			{
				if ( ViewState["Purviews"] != null)
				{
					// Restores the permission choices saved on the first load.
					_Purviews = (Salary.Purview.Purview[]) ViewState["Purviews"];
				}
			}
		}
		#endregion 

		#region Web Form Designer generated code
		/// <summary>
		/// OnInit。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN : 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();			
			base.OnInit(e);
		}
		/// <summary>
		/// !Designer支持所需的方法 - 不要使用代码编辑器修改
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

		/// <summary>
		/// The row index from the event is used directly to index FieldPurviews, so it relies on
		/// the grid still being bound to that array.
		/// </summary>
		private void DgFieldPurview_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			int i = e.Item.ItemIndex;
			switch (e.CommandName)
			{
				case "Edit":
					if (DgFieldPurview.EditItemIndex >= 0)
					{
						// Saves a row that is already being edited before another row goes into
						// edit mode.
						UpdateFieldPurviewFromPg();
					}
					ViewState["FieldEditMode"] = "Edit";
					DgFieldPurview.EditItemIndex = i;
					BindFieldPurview();
					break;
				case "EditOK":
					UpdateFieldPurviewFromPg();
					ViewState.Remove(("FieldEditMode"));
					DgFieldPurview.EditItemIndex = -1;
					BindFieldPurview();
					break;
				case "EditCancel":
					ViewState.Remove("FieldEditMode");
					DgFieldPurview.EditItemIndex = -1;
					BindFieldPurview();
					break;
				case "Delete":
					// Does not remove the record: it clears both permissions and saves the row.
					FieldPurview fp = FieldPurviews[i];
					fp.ReadID = 0;
					fp.WriteID = 0;
					fp.Read = null;
					fp.Write = null;
					WebSystemContext delContext = new WebSystemContext(this,true);
					try
					{
						FieldPurviewDataAccess.Update(fp, delContext);
					}
					finally
					{
						delContext.Close();
					}
					BindFieldPurview();
					break;
				case "SetAllRead":
				case "SetAllWrite":
					// Uses GetFP(0), so every matching row is included, not just the 500 the grid
					// shows.
					FieldPurview[] fps = GetFP(0);
					// The model row is the one being edited, or row 0 when nothing is being edited
					// (EditItemIndex -1 becomes 0).
					FieldPurview stan = FieldPurviews[Math.Max(DgFieldPurview.EditItemIndex,0)];
					// If a row other than the first is being edited, nothing changes.
					if (DgFieldPurview.EditItemIndex > 0)
						break;
					if (DgFieldPurview.EditItemIndex == 0)
					{
						// When row 0 is being edited, its unsaved dropdown choices are used as the
						// values to copy.
						stan.ReadID = int.Parse(((DropDownList)DgFieldPurview.Items[0].Cells[3].Controls[1]).SelectedValue);
						stan.WriteID = int.Parse(((DropDownList)DgFieldPurview.Items[0].Cells[4].Controls[1]).SelectedValue);
					}
					WebContext context = new WebContext(this,true);
					try
					{
						context.BeginTrans();
						for (int j = 0; j < fps.Length; j++)
						{
							// Changes each row whose key sorts at or after the model row's key.
							// With keys "a_1_1" and "b_1_1" and model "a_1_1", both rows change; a
							// row "0_1_1" would not.
							if (String.Compare(fps[j].FieldName + "_" + fps[j].Etype.ID + "_" + fps[j].ScopeID, stan.FieldName + "_" + stan.Etype.ID + "_" + stan.ScopeID)>=0)
							{ 
								if (e.CommandName == "SetAllRead")
								{
									fps[j].ReadID = stan.ReadID;
								}
								else
								{
									fps[j].WriteID = stan.WriteID;
								}
								FieldPurviewDataAccess.Update(fps[j], context);
								FieldPurviewDataAccess.LoadDetail(fps[j], context);
							}
						}
						context.Commit();
						context.Close();
					}
					catch (Exception ex)
					{
						// On any error every change made in this transaction is rolled back, and
						// the grid is still rebound below.
						context.Rollback();
						context.Close();
						Dialog.ShowError("修改项目权限时出错",ex);
					}
					// Runs the setter again so ViewState holds the current array.
					FieldPurviews = FieldPurviews;
					DgFieldPurview.EditItemIndex = -1;
					BindFieldPurview();
					break;
			}
		}

		private void UpdateFieldPurviewFromPg()
		{
			// Reads the read and write choices from the dropdowns at control index 1 of cells 3
			// and 4 of the row being edited.
			FieldPurview fp = FieldPurviews[DgFieldPurview.EditItemIndex];
			fp.ReadID = int.Parse(((DropDownList)DgFieldPurview.Items[DgFieldPurview.EditItemIndex].Cells[3].Controls[1]).SelectedValue);
			fp.WriteID = int.Parse(((DropDownList)DgFieldPurview.Items[DgFieldPurview.EditItemIndex].Cells[4].Controls[1]).SelectedValue);
			WebSystemContext context = new WebSystemContext(this,true);
			try
			{
				FieldPurviewDataAccess.Update(fp, context);
			}
			catch ( Exception ex)
			{
				Dialog.ShowError("修改项目权限时出错",ex);
			}
			// Runs even when the update failed, so the row's detail is reloaded from storage.
			FieldPurviewDataAccess.LoadDetail(fp, context);
			FieldPurviews = FieldPurviews;
			context.Close();
		}

		private void DdlFieldDesc_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindFieldPurview();
		}

		private void DdlFieldName_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindFieldPurview();
		}

		private void DdlEtype_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindFieldPurview();
		}

		private void DdlFieldScope_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindFieldPurview();
		}

		private void BindFieldPurview()
		{
			// The grid shows at most 500 rows.
			FieldPurview[] fps =  GetFP(500);			
			WebContext context = new WebContext(this.Page);
			FieldPurviewDataAccess.LoadDetail(fps, context);
			DgFieldPurview.DataSource = fps;
			DgFieldPurview.DataBind();
			FieldPurviews = fps;
		}

		private FieldPurview[] GetFP(int cnt)
		{
			WebContext context = new WebContext(this.Page);
			int EtypeID = 0;
			String FieldDescription = "";
			String FieldName = "";
			Scope[] dt;
			///////////////////////////////////////////////
			TimeScope TimeItems = new TimeScope(context); 
			// One scope when a scope is chosen, otherwise every scope.
			if (DdlFieldScope.SelectedIndex > 0)
			{
				dt = new Scope[1];
				dt[0] = ScopeDataAccess.SearchByID(int.Parse(DdlFieldScope.SelectedValue), context);
			}
			else
			{
				dt = Salary.Purview.ScopeDataAccess.List( context);
			}
			if (DdlEtype.SelectedIndex > 0)
			{
				EtypeID  = int.Parse(DdlEtype.SelectedValue);
			}
			else
			{
				EtypeID = 0;
			}
			if (DdlFieldDesc.SelectedIndex > 0)
			{
				FieldDescription = DdlFieldDesc.SelectedValue;
			}
			else
			{
				FieldDescription = "";
			}
			if ( DdlFieldName.SelectedIndex > 0)
			{
				FieldName = DdlFieldName.SelectedValue;
			}
			else
			{
				FieldName = "";
			}
			///////////////////////////////////////////////
			SortedList hash = new SortedList();
			for (int i = 0; i < dt.Length; i ++)
			{
				FieldPurview[] fps = FieldPurviewDataAccess.FieldPurviewSettingsOfScope(dt[i], context);
				for (int j = 0; j < fps.Length; j ++)
				{
					// Settings whose field the dictionary can't find for this type and time scope
					// are left out. For the rest, the description is copied onto the row before
					// the title filter is checked.
					DataField fld = FieldDictionary.GetField(fps[j].Field, fps[j].Etype, TimeItems, context);
					if ( fld != null)
					{
						fps[j].Field.FieldDesc = fld.FieldDesc;
						if (EtypeID == 0 || fps[j].Etype.ID == EtypeID )
						{
							if (FieldName == "" || fps[j].FieldName == FieldName)
							{
								if (FieldDescription == "" || fld.FieldDesc == FieldDescription)
								{
									// A SortedList orders rows by the key string, and Add throws
									// if the same name_type_scope key comes up twice.
									hash.Add(fps[j].FieldName + "_" + fps[j].Etype.ID + "_" + fps[j].ScopeID, fps[j]);
								}
							}
						}
					}
				}
			}
			///////////////////////////////////////////////
			FieldPurview[] fp1;
			// A cnt of 0 means no limit. Otherwise the result holds min(count, 500): with cnt 500,
			// 12 matches give 12 rows and 730 matches give the first 500 in key order.
			if (cnt == 0 || hash.Count < cnt )
				fp1 = new FieldPurview[hash.Count];
			else
				fp1 = new FieldPurview[500];

			for (int i = 0; i < fp1.Length; i++) 
			{
				fp1[i] = (FieldPurview) hash.GetByIndex(i);
			}
            return fp1;
		}
	}
}
