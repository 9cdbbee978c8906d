/*
 * Checks every employee ID from Init against NewSYRule.Compare, for all employees regardless of
 * type. An empty result counts as a pass. A non-empty result or an exception is reported to the
 * background task and also collected. The connection is opened only if needed and closed again
 * afterwards. Any collected text is then raised as one ApplicationException.
 */
using System;
using System.Timers;
using System.Data.OleDb;
using System.Data;
using Salary.Rule.Code;
using Salary.Common.Time;
using Salary.DataAccess;
using System.Data.SqlClient;
using Salary.Common.Field;
using Fetch.Common;
using System.Xml;
using Salary.Rule;
using Salary.DataConfig.Field;
using Salary.Common;
using Salary.Common.ExecuteInfo;
using Special.Lanlefen;
using Salary.SystemFramework;

namespace Salary.CodeRule
{
    public class NewSYZZCompareCodeRule : CodeEntry
    {
        public NewSYZZCompareCodeRule()
        {
        }
        /// <summary>
        /// Loaded from QuickIDs in Init; only column 0, the employee ID, is used.
        /// </summary>
        private int[][] ids = null;
        public override void Init(Salary.Rule.Code.CodeRule code, TimeScope time, RuntimeInfo info, RuleExecutor executor)
        {
            base.Init(code, time, info, executor);
            ids = info.QuickIDs(Salary.Common.Field.DataTable._EmployeeFix, this.Context);
        }
        public override long Execute()
        {
            this._Update.EndUpdate();
            // True only when this method opens the connection, so a caller's open connection is
            // left open.
            bool flag = (this._Update.Context.Connection == null) || (this._Update.Context.Connection.State != System.Data.ConnectionState.Open);
            if (flag)
            {
                this._Update.Context.Open();
            }
            string msg = "";
            for (int i = 0; i < ids.Length; i++)
            {
                // Progress uses integer division over the number of IDs, so it stays below 100
                // within the loop.
                BackgroundTaskContainer.SetPercent(_Executor.BackgroundTaskID, i * 100 / ids.Length);
                try
                {
                	string s=NewSYRule.Compare(ids[i][0], this._Update.Context, this._Executor.ExecuteInfo.XmlElement);
                    if (s != "")
                    {
                        // The mismatch text always gets a leading line break, even when msg is
                        // empty. Any mismatch causes the final exception.
                        msg += "\r\n" + s;
                        BackgroundTaskContainer.SetMessage(_Executor.BackgroundTaskID, "人员ID:" + ids[i][0] + "检查失败："+s+",第" + (i + 1).ToString() + "人,共" + ids.Length + "人");
                    }else{
                        BackgroundTaskContainer.SetMessage(_Executor.BackgroundTaskID, "人员ID:" + ids[i][0] + "检查成功,第" + (i + 1).ToString() + "人,共" + ids.Length + "人");
                    }
                }
                catch (Exception ex)
                {
                    string msg2 = ApplicationLog.FormatException(ex, "");
                    // Exceptions share the buffer with mismatch texts, so one thrown error lists
                    // both kinds.
                    if (msg != "") msg += "\r\n" + msg2;
                    else msg = msg2;
                    BackgroundTaskContainer.SetMessage(_Executor.BackgroundTaskID, msg2);
                }
            }
            if (flag) this._Update.Context.Close();
            this._Update.BeginUpdate();
            // The completion message and the count come only when every employee passed without
            // error.
            if (msg != "") throw new Salary.SystemFramework.ApplicationException(msg);
            BackgroundTaskContainer.SetMessage(_Executor.BackgroundTaskID, "执行结束："+"新事业在职检查工资核定结果");
            return ids.Length;
        }
    }
}
