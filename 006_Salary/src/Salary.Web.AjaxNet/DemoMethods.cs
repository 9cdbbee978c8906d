/*
 * Ajax-callable methods for a salary page's client script: building a default time scope,
 * describing an employee-type selection, listing selectable fields and translating an expression.
 * The session-bound methods rebuild a LogonContext on every call from the LogonBase stored under
 * the "Logon" session key, so they rely on that entry having been set at logon. Extra fields
 * arrive as a LosFormatter string and are merged into both the field list and the translator's
 * keywords.
 */
using System;
using Ajax;
using Salary.Common.Context;
using Salary.Common.Time;

namespace Salary.Web.AjaxNet
{
	public class DemoMethods
	{
		/// <summary>
		/// Read access to session state is what lets Session["Logon"] be read here; the cast throws
		/// if that entry holds another type.
		/// </summary>
		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public TimeScope DefaultTimeScope()
		{
			Salary.Common.Context.LogonContext lc = new Salary.Common.Context.LogonContext((Salary.Common.Context.LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			TimeScope ts = new TimeScope(lc);
			return ts;
		}

		/// <summary>
		/// Needs no session, since the result comes only from parsing the etypes string.
		/// </summary>
		[AjaxMethod]
		public string EtypeSelectionDesc(string etypes)
		{
			Salary.Common.Etype.EtypeSelection e = new Salary.Common.Etype.EtypeSelection(etypes);
			return e.ToStringInHZ();
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public Fetch.Common.NameValueCollection GetCommonFields(string etypes, TimeScope time, bool fixFieldsInclude, string dataType, string table, string sortBy, string str_extField)
		{
			// The formatter checks a MAC with the "ExtField" key modifier, so str_extField must
			// come from a LosFormatter with the same settings or Deserialize throws.
			System.Web.UI.LosFormatter losFormatter=new System.Web.UI.LosFormatter(true, "ExtField");
			Fetch.Common.NameValueCollection extField=(Fetch.Common.NameValueCollection)losFormatter.Deserialize(str_extField);

			Salary.Common.Etype.EtypeSelection e = new Salary.Common.Etype.EtypeSelection(etypes);
			Salary.Common.Context.LogonContext lc = new Salary.Common.Context.LogonContext((Salary.Common.Context.LogonBase)System.Web.HttpContext.Current.Session["Logon"]);

			Salary.Common.Field.DataFieldManager dfm = new Salary.Common.Field.DataFieldManager(e, time, lc);

			// Fields are gathered into a new collection, so adding the optional fixed fields does
			// not add to dfm.DFC.
			Salary.Common.Field.DataFieldCollection dfc = new Salary.Common.Field.DataFieldCollection();
			dfc.AddRange(dfm.DFC);

			if (fixFieldsInclude)
			{
				dfc.AddRange(new Salary.Common.Field.FixDataFieldCollection());
			}

			System.Collections.SortedList sl = new System.Collections.SortedList();

			Fetch.Common.NameValueCollection nvc = new Fetch.Common.NameValueCollection();
			Salary.Common.Field.DataTable dt=null;
			// Case-insensitive table lookup; when no name matches, dt stays null and no table
			// filter is applied below.
			for(int i=0;i< Salary.Common.Field.DataTable.Tables.Count;i++)
			{
				if(String.Compare(Salary.Common.Field.DataTable.Tables[i].TableName,table,true)==0)
				{
					dt=Salary.Common.Field.DataTable.Tables[i];
					break;
				}
			}
			
			for (int i = 0; i < dfc.Count; i++)
			{
				if (!dfc[i].IsExt)
				{
					// An empty dataType lets every type through; otherwise the short name must
					// match, ignoring case.
					if (dataType != "" && String.Compare(dataType, dfc[i].DataType.ShortName, true) != 0) { continue; }
					if (dt!=null && !dfc[i].IsFieldOf(dt)) { continue; }
					Fetch.Common.NameValue r = new Fetch.Common.NameValue(dfc[i].FieldDesc, dfc[i].FieldName);
					// SortedList keys must be unique, so the loop index is appended: two fields
					// both described as "Pay" at positions 3 and 7 become keys "Pay3" and "Pay7".
					// Sorting is by field name for "name" (any case), by description otherwise.
					switch (sortBy.ToLower())
					{
						case "name":
							sl.Add(dfc[i].FieldName+i.ToString(), r);
							break;
						default:
							sl.Add(dfc[i].FieldDesc+i.ToString(), r);
							break;
					}
				}
			}
			// Extension fields go into the same sorted list keyed by their text, so they
			// interleave with the data fields rather than following them.
			for(int i=0;i< extField.Count  ;i++)
			{
				sl.Add(extField[i].Text+i.ToString(),extField[i]);
			}
			// Copies the values in key order into the result.
			for(int i=0;i< sl.Count;i++)
			{
				nvc.Add((Fetch.Common.NameValue)sl.GetValueList()[i]);
			}
			return nvc;
		}

		[AjaxMethod(HttpSessionStateRequirement.Read)]
		public string Translate(string exp, string etype, TimeScope time, string str_extField)
		{
			System.Web.UI.LosFormatter losFormatter=new System.Web.UI.LosFormatter(true, "ExtField");
			Fetch.Common.NameValueCollection extField=(Fetch.Common.NameValueCollection)losFormatter.Deserialize(str_extField);

			Salary.Common.Context.LogonContext lc = new Salary.Common.Context.LogonContext((Salary.Common.Context.LogonBase)System.Web.HttpContext.Current.Session["Logon"]);
			Salary.Common.Etype.EtypeSelection e = new Salary.Common.Etype.EtypeSelection(etype);
			Salary.Common.Expression.Translater t = new Salary.Common.Expression.Translater(lc);
			Salary.Common.Field.DataFieldManager dfm = new Salary.Common.Field.DataFieldManager(e, time, lc);
			// Unlike GetCommonFields, fixed fields are always added and nothing is filtered, so
			// every known field can be recognised as a keyword.
			Salary.Common.Field.DataFieldCollection dfc = dfm.DFC;
			dfc.AddRange(new Salary.Common.Field.FixDataFieldCollection());
			t.AttechKeywords(dfc);
			t.AttechKeywords(extField);
			return t.Translate(exp);
		}
	}
}
