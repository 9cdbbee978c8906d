/*
 * Converts TimeScope values for the Ajax layer: RenderClientScript defines a client TimeScope
 * whose toString joins its three dates with "|", FromString splits such a string back into a
 * server TimeScope, and ToJSON writes a server TimeScope as a script constructor call.
 */
using System;
using System.Text;
using Salary.Common.Time;

namespace Salary.Web.AjaxNet
{
	public class AjaxTimeScopeCoverter: Ajax.JSON.IAjaxObjectConverter
	{
        #region IAjaxObjectConverter 成员

        public void RenderClientScript(ref StringBuilder sb)
        {
            sb.Append(@"
function TimeScope(fromDate,toDate,viewPoint){this.FromDate = fromDate;this.ToDate = toDate;this.ViewPoint = viewPoint;}
TimeScope.prototype.toString = function(){return this.FromDate.toString()+""|""+this.ToDate.toString()+""|""+this.ViewPoint.toString();}
");
        }

        public object FromString(string s, Type t)
        {
            string[] vs = s.Split("|".ToCharArray());
            // Exactly three parts, in From, To, ViewPoint order, are accepted; any other count
            // ends in NotImplementedException.
            if (vs.Length == 3)
            {
                // Only the first eight characters of each part are parsed, so a part shorter than
                // eight characters makes Substring throw.
                DateTime from = Fetch.Common.DateFormat.Format(vs[0].Substring(0,8));
                DateTime till = Fetch.Common.DateFormat.Format(vs[1].Substring(0,8));
                DateTime view = Fetch.Common.DateFormat.Format(vs[2].Substring(0,8));
                TimeScope ts = new TimeScope(from, till, view);
                return ts;
            }
            throw new NotImplementedException();
        }

        public bool IncludeSubclasses
        {
            get { return true; }
        }

        public Type[] SupportedTypes
        {
            get {
                Type[] t = new Type[1];
                t[0] = typeof(Salary.Common.Time.TimeScope);
                return t;
            }
        }

        public string ClientScriptIdentifier
        {
            get { return "AjaxTimeScope"; }
        }

        public void ToJSON(ref StringBuilder sb, object o)
        {
            // Matches the exact type or a direct subclass; deeper subclasses and other objects
            // append nothing.
            if (o.GetType() == typeof(Salary.Common.Time.TimeScope) || o.GetType().BaseType == typeof(Salary.Common.Time.TimeScope))
            {
                TimeScope ts = (TimeScope)o;
                // Time of day is dropped; each date is written with hour, minute and second set to
                // zero.
                sb.AppendFormat("new TimeScope(new DateTime({0},{1},{2},0,0,0),new DateTime({3},{4},{5},0,0,0),new DateTime({6},{7},{8},0,0,0))",ts.FromDate.Year,ts.FromDate.Month,ts.FromDate.Day,ts.ToDate.Year,ts.ToDate.Month,ts.ToDate.Day,ts.ViewPoint.Year,ts.ViewPoint.Month,ts.ViewPoint.Day);
            }
        }

        #endregion
    }
}
