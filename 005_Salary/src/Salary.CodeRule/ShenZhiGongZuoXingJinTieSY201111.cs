/*
 * Runs ShenZhiGongZuoJinTie_SY201111.Execute for each ID collected in Init and reports progress to
 * the executor's background task after each person. Init has to be called first, because ids stays
 * null until then. Execute suspends _Update around the loop and opens the context connection only
 * if it is not already open. Per-person exceptions are caught and logged to the task so the
 * remaining people are still calculated. All failures are then thrown together as one
 * ApplicationException once cleanup is done.
 */
using System;
using System.Xml;

using Salary.DataAccess;
using Salary.Rule.Code;
using Salary.Common.Time;
using Salary.Common.Field;
using Salary.Common.Context;

using Fetch.Common;

using Salary.SystemFramework;

using Salary.Common.ExecuteInfo;

using Special.Tfgz;

namespace Salary.CodeRule
{
    public class ShenZhiGongZuoXingJinTieSY201111 : CodeEntry
    {
        public XmlElement exeInfoContainer;

        /// <summary>
        /// Each row comes from QuickIDs on the fixed employee table; only the first value of each
        /// row is read.
        /// </summary>
        private int[][] ids = null;

        public override void Init(Salary.Rule.Code.CodeRule code
           , TimeScope time
           , DataAccess.RuntimeInfo info
           , Rule.RuleExecutor executor)
        {
            base.Init(code, time, info, executor);
            ids = info.QuickIDs(DataTable._EmployeeFix, Context);


        }

        public override long Execute()
        {
            _Update.EndUpdate();

            // This is filled through the ref argument and used in failure text. It keeps its last
            // value across iterations because nothing clears it.
            string name = "";
            // Remembering whether the connection was closed lets the method restore the same state
            // afterwards instead of closing a caller's connection.
            bool closed = (_Update.Context.Connection == null
                || _Update.Context.Connection.State != System.Data.ConnectionState.Open);
            if (closed)
                _Update.Context.Open();


            string error = "";
            for (int i = 0; i < ids.Length; i++)
            {
                // The progress shown is the integer share done before this person: 2 of 6 gives
                // 200/6 = 33.
                Fetch.Common.BackgroundTaskContainer.SetPercent(
                    _Executor.BackgroundTaskID
                    , i * 100 / ids.Length);
                try
                {

                    ShenZhiGongZuoJinTie_SY201111.Execute(ids[i][0], ref name, this._Update.Context, _Executor.ExecuteInfo.XmlElement);


                    Fetch.Common.BackgroundTaskContainer.SetMessage(
                         _Executor.BackgroundTaskID, "人员ID:" + ids[i][0] + "核算工作性津贴成功,第" + (i + 1).ToString() + "人,共" + ids.Length + "人");
                }
                catch (Exception e)
                {
                    // A failure records the person's name and ID together with the exception text
                    // from ApplicationLog.FormatException.
                    string error2 = "核算" + name + "(" + ids[i][0] + ")工作性津贴失败:" + ApplicationLog.FormatException(e);
                    // The first failure sets error, and later ones are appended after a line
                    // break.
                    if (error != "") error += "\r\n" + error2;
                    else error = error2;
                    Fetch.Common.BackgroundTaskContainer.SetMessage(
                         _Executor.BackgroundTaskID, error2);
                }
            }

            if (closed)
                _Update.Context.Close();

            // BeginUpdate precedes the throw, so _Update is resumed whether or not any person
            // failed.
            _Update.BeginUpdate();
            if (error != "")
                throw new SystemFramework.ApplicationException(error);

            Fetch.Common.BackgroundTaskContainer.SetMessage(
                        _Executor.BackgroundTaskID, "执行结束：核算工作性津贴核定结果");
            // The count returned equals the number of IDs, not the number of successes.
            return ids.Length;
        }


    }
}
