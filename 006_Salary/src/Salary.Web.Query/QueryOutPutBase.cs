/*
 * Base for query result pages: it runs an IQueryObject, keeps the resulting QueryResultCollection,
 * and disposes the DataSets inside it both when the collection is replaced and at PreRender.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Salary.Query;
using Salary.Common.Context;
namespace Salary.Web.Query
{
	public class QueryOutPutBase : Salary.UIP.WebViewBase
    {
        protected IQueryObject _DataObject;

        private QueryResultCollection _QRC = null;
        /// <summary>
        /// Setting a new collection first disposes the old one's DataSets, so running a second
        /// query on one page frees the first result's data.
        /// </summary>
        protected QueryResultCollection QRC
        {
            get { return _QRC; }
            set 
            {
                this.DisposeQRC();
                _QRC = value; 
            }
        }
        protected string[] PurviewLack = null;
        protected void DisposeQRC()
        {
            if (QRC != null)
            {
                for (int i = 0; i < this.QRC.Count; i++)
                {
                    //Reset dataset
                    if (QRC[i] != null && QRC[i].DataMatrix != null && QRC[i].DataMatrix.DataSet != null)
                        QRC[i].DataMatrix.DataSet.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs after base.OnPreRender, so PreRender handlers still see undisposed DataSets.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            DisposeQRC();
        }
        /// <summary>
        /// Returns false when o is not an IQueryObject or when its PurviewLack has any entries
        /// after executing; in the second case QRC still holds the executed result.
        /// </summary>
        protected bool GetQueryObject(object o, int from, int count)
        {
            if (o is IQueryObject)
            {
                _DataObject = o as IQueryObject;
                this.QRC = ((IQueryObject)o).Execute(new WebContext(this.Page), from, count);
                this.PurviewLack = ((IQueryObject)o).PurviewLack;
            }
            else
                return false;

            if (this.PurviewLack != null && this.PurviewLack.Length > 0)
                return false;

            return true;

        }
        protected bool GetQueryObject(object o)
        {
            // Passes -1 for both from and count straight through to IQueryObject.Execute.
            return GetQueryObject(o, -1, -1);

        }
        protected static string GetPublicTranslate(Salary.Query.QueryResult QR, Salary.DataAccess.RuntimeInfo rif
            , int row, int col, Salary.Common.Context.Context context)
        {
            return QR.GetPublicTranslate(row, col, rif, context);
        }
    }
}
