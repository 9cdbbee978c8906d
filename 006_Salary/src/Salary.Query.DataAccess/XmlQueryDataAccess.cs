/*
 * Builds a Query and its instances from XML, taken from a file or an already loaded node. The file
 * overload loads the document with XmlResolver cleared, closes the reader in finally, and passes
 * the document to the node overload. That overload walks the root's children. A Query element sets
 * the name, selection and time mode, and each QueryInstance element becomes a new instance, with
 * its QueryItem children, added to query.QueryInstances.
 */
using System;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Expression;

namespace Salary.Query.DataAccess
{
	/// <summary>
	/// 以XML定义的查询（报表的外部数据、报表配置中的查询定义）：
	/// &lt;Query Name Etype TimeMode/&gt; 和若干 &lt;QueryInstance Name Where Group Having Order ExtTable ExtTableDirector ExtTableRowCount ExtTableCondition&gt;
	/// 其中 &lt;QueryItem Title Expression Length Format EnumID EnumField/&gt;
	/// </summary>
	public class XmlQueryDataAccess
	{
		/// <summary>
		/// Returns def only when the attribute is missing; an attribute that is present but empty
		/// returns "".
		/// </summary>
		internal static string Attr(XmlNode node,string name,string def)
		{
			XmlAttribute a=node.Attributes[name];
			return a==null?def:a.Value;
		}

		public static void GetQuery(Query query,string file,Context context)
		{
			XmlDocument dom=new XmlDocument();
			XmlTextReader reader=new XmlTextReader(file);
			// With no resolver, external resources such as DTDs are not fetched while loading.
			reader.XmlResolver=null;
			try
			{
				dom.Load(reader);
			}
			finally
			{
				reader.Close();
			}
			GetQuery(query,dom,context);
		}

		public static void GetQuery(Query query,XmlNode node,Context context)
		{
			XmlNode root=node is XmlDocument?((XmlDocument)node).DocumentElement:node;
			foreach(XmlNode child in root.ChildNodes)
			{
				if(child.LocalName=="Query")
				{
					// A missing Name keeps the query's current name. Etype and TimeMode fall back
					// to "*0" and 2.
					query.Name=Attr(child,"Name",query.Name);
					query.ES=new EtypeSelection(Attr(child,"Etype","*0"));
					query.TimeMode=(Query.TimeModeEnum)int.Parse(Attr(child,"TimeMode","2"));
				}
				// After a Query element has been applied, anything that is not a QueryInstance is
				// skipped.
				if(child.LocalName!="QueryInstance") continue;
				QueryInstance qi=new QueryInstance();
				qi.Query=query;
				qi.QueryName=Attr(child,"Name","");
				qi.Where=new Expression(Attr(child,"Where",""));
				qi.Group=new Expression(Attr(child,"Group",""));
				qi.Having=new Expression(Attr(child,"Having",""));
				qi.Order=Attr(child,"Order","");
				qi.ExtTable=Attr(child,"ExtTable","");
				qi.ExtTableDirector=Attr(child,"ExtTableDirector","all");
				// int.Parse throws FormatException on text that is not a number. The same holds
				// for Length and EnumID below.
				qi.ExtTableRowCount=int.Parse(Attr(child,"ExtTableRowCount","0"));
				qi.ExtTableCondition=new Expression(Attr(child,"ExtTableCondition",""));
				foreach(XmlNode itemNode in child.ChildNodes)
				{
					if(itemNode.LocalName!="QueryItem") continue;
					QueryItem item=new QueryItem();
					item.Title=Attr(itemNode,"Title","");
					item.Expression=new Expression(Attr(itemNode,"Expression",""));
					item.Length=int.Parse(Attr(itemNode,"Length","0"));
					item.Format=Attr(itemNode,"Format","");
					item.EnumID=int.Parse(Attr(itemNode,"EnumID","0"));
					item.EnumField=Attr(itemNode,"EnumField","");
					qi.Items.AddItem(item);
				}
				// Adds to the existing instances without clearing them, so reading the same XML
				// twice into one query duplicates them.
				query.QueryInstances.AddItem(qi);
			}
		}
	}
}
