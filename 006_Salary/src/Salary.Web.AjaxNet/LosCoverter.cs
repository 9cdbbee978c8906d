/*
 * Converts the two Salary.Query types to and from Ajax JSON as a quoted LosFormatter string.
 */
using System;
using System.Text;
using System.Web.UI;
using Ajax.JSON;

namespace Salary.Web.AjaxNet
{
	/// <summary>
	/// LosFormatter 支持
	/// </summary>
	public class LosCoverter: IAjaxObjectConverter
	{
		public void RenderClientScript(ref System.Text.StringBuilder sb)
		{
			return;
		}

		public object FromString(string s, System.Type t)
		{
			// MAC checking is on with the same key modifier as ToJSON; any failure returns null,
			// and t is ignored.
			LosFormatter los = new LosFormatter(true, "LosCoverter");
			try
			{
				return los.Deserialize(s);
			}
			catch
			{
				return null;
			}
		}

		public bool IncludeSubclasses
		{
			get
			{
				return false;
			}
		}

		public Type[] SupportedTypes
		{
			get
			{
				Type[] ts = new Type[2];
				ts[0] = typeof(Salary.Query.QueryInstance);
				ts[1] = typeof(Salary.Query.Query);
				return ts;
			}
		}

		public string ClientScriptIdentifier
		{
			get
			{
				return null;
			}
		}

		public void ToJSON(ref StringBuilder sb, object o)
		{
			sb.Append('"');
			// The writer appends into sb itself, placing the serialized text between the quotes.
			System.IO.StringWriter sw = new System.IO.StringWriter(sb);
			LosFormatter los = new LosFormatter(true, "LosCoverter");
			los.Serialize(sw, o);
			sb.Append('"');
		}
	}
}
