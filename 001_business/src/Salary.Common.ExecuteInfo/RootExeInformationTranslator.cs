/*
 * Builds the display text for a record's root element, but only when TranslatedMessage is still
 * empty. Message, Executor and ExecuteDate are joined with commas and empty parts are skipped, so
 * Message "M", Executor "E" and no date give "M,E". Child elements are then translated through the
 * base class.
 */
using System;
using System.Xml;
using Salary.Common.Context;

namespace Salary.Common.ExecuteInfo
{
	/// <summary>
	/// Summary description for RootExeInformationTranslator.
	/// </summary>
	public class RootExeInformationTranslator:ExecuteInfoTranslator
	{
		public RootExeInformationTranslator(XmlElement xml):base(xml)
		{}

		public override void Translate(Context.Context context) 
		{
			if(this.Get("TranslatedMessage") == String.Empty)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// With an empty Message but a non-empty Executor, the text starts with a comma,
				// such as ",E".
				if(this.Get("Message").Trim()!="")
				{
					sb.Append(this.Get("Message"));
				}
				if(this.Get("Executor") != String.Empty)
				{
					sb.Append(",").Append(this.Get("Executor"));
				}
				if(this.Get("ExecuteDate") != String.Empty)
				{
					sb.Append(",").Append(this.Get("ExecuteDate"));
				}
				if(sb.ToString()!=String.Empty)
				{
					this.Set(sb.ToString());
				}
			}
			// Runs even when a translation already existed, so child elements are always
			// translated.
			base.Translate(context);
		}
	}
}
