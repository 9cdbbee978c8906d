/*
 * Writes the members of a list as plain text "id:name;id:name" for the value of the enum
 * parameter. "etype" lists the etypes of the "*0" selection, and an integer reads the enum with
 * that ID from the database. A missing parameter is treated as empty and writes nothing.
 */
using System;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.Enum;
using Salary.Common.Etype;

namespace Salary.Web.Common.Expression
{
	/// <summary>
	/// Enum 的摘要说明。
	/// </summary>
	public class Enum : WebOutPut
	{

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			string  e1 = this.Page.Request["enum"];
			e1 = (e1==null ? "" : e1); 
			if (e1 == "etype" )
			{
				EtypeSelection Sel =new EtypeSelection("*0" );
				for(int  i = 0; i < Sel.AllEtypes.Count; i++ )
				{
					Writer.Append(Sel.AllEtypes[i].ID.ToString( ));
					Writer.Append(":" );
					Writer.Append(Sel.AllEtypes[i].Name.ToString( ));
					// The separator goes only between items, so IDs 1 and 2 named A and B give
					// "1:A;2:B" with no trailing semicolon.
					if(i < Sel.AllEtypes.Count - 1 )    
						Writer.Append(";" );
				}
			}

			if (PowerTools.IsInteger(e1))
			{
				WebContext Context=new WebContext(this.Page, true);
				Salary.Common.Enum.Enum Enum1 =EnumDataAccess.GetEnumByID(int.Parse(e1), Context) ;
				// The context is closed before anything is written; an ID with no enum returns
				// null and writes nothing.
				Context.Close();

				if (Enum1 != null )
				{
					for(int  i = 0; i < Enum1.Count; i++ )
					{
						Writer.Append(Enum1[i].ID.ToString( ));
						Writer.Append(":" );
						Writer.Append(Enum1[i].Name.ToString( ));
						if(i < Enum1.Count - 1 )	
							Writer.Append(";" );
					}
				}

			}
		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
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
	}
}
