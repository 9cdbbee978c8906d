/*
 * Edits three application-wide settings, the site name, system level and version, each kept as a
 * row of the ApplicationParameter table. On the first request bind reads each value with a scalar
 * query and fills the form. Button1 writes the values back, and Button2 reloads the stored values,
 * discarding edits. The version can only be edited or saved by users holding the 权限修改 purview.
 */
namespace Salary.Web.Common
{
	using System;
	using System.Web;
using Salary.Common.Context;
using Salary.Purview ;

	/// <summary>
	/// ApplicationParameter 的摘要说明。
	/// </summary>
	public class ApplicationParameter : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TxtSiteName;
		protected System.Web.UI.WebControls.DropDownList DdlSiteLevel;
		protected System.Web.UI.WebControls.TextBox TxtVersion;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label3;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				WebContext context=new WebContext(this.Page);
				// The same purview check is repeated in Button1_Click before the version row is
				// written.
				if(!PurviewManager.HasRawPurview("权限修改",context))
					TxtVersion.Enabled=false;
				bind();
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			string name=TxtSiteName.Text;
			string level=DdlSiteLevel.SelectedValue;
			string version=this.TxtVersion.Text;

			WebContext context=new WebContext(this.Page);
			// Each setting is replaced by deleting its row and inserting a new one, which leaves
			// one row per name; the third and fourth inserted columns are always 'c' and an empty
			// string.
			string sql=	"delete from ApplicationParameter where parameter_name='站点名称'";
			context.ExecuteNonQuery(sql);
			string insert="insert into ApplicationParameter values ('站点名称','"+EscapeSql(name)+"','c','')";
			context.ExecuteNonQuery(insert);

			sql=	"delete from ApplicationParameter where parameter_name='系统级别'";
			context.ExecuteNonQuery(sql);
			insert="insert into ApplicationParameter values ('系统级别','"+EscapeSql(level)+"','c','')";
			context.ExecuteNonQuery(insert);

			if(PurviewManager.HasRawPurview("权限修改",context))
			{
				sql=	"delete from ApplicationParameter where parameter_name='版本'";
				context.ExecuteNonQuery(sql);
				insert="insert into ApplicationParameter values ('版本','"+EscapeSql(version)+"','c','')";
				context.ExecuteNonQuery(insert);
			}
		}

		/// <summary>
		/// Doubles every single quote so the value stays inside its SQL string literal, for example
		/// it's becomes it''s; null is returned unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			if(value==null)
				return value;
			return value.Replace("'","''");
		}

		private void bind()
		{
			WebContext context=new WebContext(this.Page);

			string sql1="select parameter_value from ApplicationParameter where parameter_name='站点名称'";
			object o=context.ExecuteScalar(sql1);
			string site;
			// A missing row falls back to a default: the site name to 示例单位, the level to an empty
			// string and the version to 未知.
			if(o==null)
				site="示例单位";
			else
				site=(string)o;

			string sql2="select parameter_value from ApplicationParameter where parameter_name='系统级别'";
			o=context.ExecuteScalar(sql2);
			string level;
			if(o==null)
				level="";
			else
				level=(string)o;

			string sql3="select parameter_value from ApplicationParameter where parameter_name='版本'";
			o=context.ExecuteScalar(sql3);
			string version;
			if(o==null)
				version="未知";
			else
				version=(string)o;

			this.TxtSiteName.Text=site;
			this.TxtVersion.Text=version;
			// Index 0 is preselected so that a stored level matching no item still shows the first
			// entry; otherwise the first item whose value equals the stored level is chosen.
			DdlSiteLevel.SelectedIndex=0;
			for(int i=0;i<DdlSiteLevel.Items.Count;i++)
			{
				if(DdlSiteLevel.Items[i].Value==level)
				{
					DdlSiteLevel.SelectedIndex=i;
					break;
				}
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			bind();
		}
	}
}
