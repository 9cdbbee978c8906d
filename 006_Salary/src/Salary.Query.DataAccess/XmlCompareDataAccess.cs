/*
 * Fills a DataCompareDefine from XML given as a document or an element. Each Compare child
 * overwrites the definition's fields, using defaults for missing attributes, and adds its Project
 * children to Projects. With several Compare elements, the last one's settings remain and the
 * projects of all of them are added.
 */
using System;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;
using Salary.Common.Field;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 以XML定义的数据比较：&lt;Compare Name Target Etype Exp Diff New Del&gt; 其中 &lt;Project Name Desc/&gt;
	/// </summary>
	public class XmlCompareDataAccess
	{
		public static void GetCompareDefine(DataCompareDefine define,XmlNode node,Context context)
		{
			// A document is replaced by its root element, so both kinds of node are read the same
			// way.
			XmlNode root=node is XmlDocument?((XmlDocument)node).DocumentElement:node;
			foreach(XmlNode child in root.ChildNodes)
			{
				if(child.LocalName!="Compare") continue;
				define.Name=XmlQueryDataAccess.Attr(child,"Name","");
				// Target defaults to 1. A value that is not a number makes int.Parse throw
				// FormatException.
				define.comapreTarget=(DataTableCategoryEnum)int.Parse(XmlQueryDataAccess.Attr(child,"Target","1"));
				define.ES=new EtypeSelection(XmlQueryDataAccess.Attr(child,"Etype","*0"));
				define.Exp=new Expression(XmlQueryDataAccess.Attr(child,"Exp",""));
				// Only the exact text "true" counts as true, and a missing attribute also means
				// true. "True" or "1" give false.
				define.CompareDiff=XmlQueryDataAccess.Attr(child,"Diff","true")=="true";
				define.CompareNew=XmlQueryDataAccess.Attr(child,"New","true")=="true";
				define.CompareDel=XmlQueryDataAccess.Attr(child,"Del","true")=="true";
				foreach(XmlNode p in child.ChildNodes)
					if(p.LocalName=="Project")
						define.Projects.Add(new DataField(XmlQueryDataAccess.Attr(p,"Name",""),XmlQueryDataAccess.Attr(p,"Desc","")));
			}
		}
	}
}
