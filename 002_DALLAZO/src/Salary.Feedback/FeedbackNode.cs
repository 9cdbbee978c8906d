/*
 * Wraps one feedback frame row, normalizing its name and choosing a builder by the row's Type
 * text; that builder's Build returns the node's data table. Build creates the builder, gives it
 * this same row, then passes the context, runtime info and last feedback time through.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Salary.Common;
using Salary.Common.Context;

using Salary.DataAccess;



using Salary.Feedback.DataAccess;

namespace Salary.Feedback
{
	[System.Serializable]
	public class FeedbackNode
	{
		private string etype ;
		public string Etype 
		{
			get 
			{
				return etype ;
			}
		}

		private FeedbackFrame.FeedbackNodeRow  framenode;
		public FeedbackFrame.FeedbackNodeRow  FrameNode
		{
			get 
			{
				return framenode ;
			}
		}

		private string type ;
		public string Type
		{
			get 
			{
				return type ;
			} 
		}

		/// <summary>
		/// Not serialized, so after deserialization the builder stays unset until Build runs again.
		/// </summary>
		[NonSerialized]
		private FeedbackNodeBuilder fnb ;
		internal FeedbackNodeBuilder FbNoderBuilder
		{
			get 
			{
				return fnb ;
			}
		}

		/// <summary>
		/// 保存节点下符合条件的数据量
		/// </summary>
		public int nodeCount=-1;

		public FeedbackNode (FeedbackFrame.FeedbackNodeRow framenode)
		{
			etype = framenode.Etype ;
			this.framenode = framenode;
			this.type = framenode.Type;
			
			// ASCII %, ( and ) become their full-width forms, so "a(b)" becomes "a（b）"; the new
			// name is written back into the row itself.
			string name = framenode.Name;
			if(name.IndexOf("%")>=0) 
			{
				name = name.Replace("%","％");
			}
			if(name.IndexOf("(")>=0) 
			{
				name = name.Replace("(","（");
			}
			if(name.IndexOf(")")>=0) 
			{
				name = name.Replace(")","）");
			}
			framenode.Name = name;

		}

		public DataTable Build(RuntimeInfo info, DateTime LastFeedbackTime , Context context,DataTable empInfo)
		{
			switch (type)
			{
				case "更新" :
					fnb = new  FeedbackNodeUpdateBuilder() ;

					break ;
				case "增加" :
					fnb = new  FeedbackNodeInsertBuilder() ;
					break ;
				case "删除" :
					fnb = new  FeedbackNodeDeleteBuilder() ;
					break ;
				case "全信息" :
					fnb = new  FeedbackNodeFullBuilder() ;
					break ;
				case "扩展表" :
					// Only this builder receives the employee table.
					FeedbackNodeExtBuilder extnb = new  FeedbackNodeExtBuilder() ;
					extnb.EmpInfo = empInfo;
					fnb = extnb ;
					break ;
				default :
					break;
			}
			fnb.SetFrameNode (framenode) ;

			DataTable dt = fnb.Build(context,info,LastFeedbackTime);
			return dt;
		}
	}
}
