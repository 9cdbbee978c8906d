/*
 * Runs employee, department and section matching for a feedback object as a background task and
 * keeps the resulting DataSet in the public matchdata field. The matcher is chosen by the
 * FeedbackType string. The task ID must be assigned through BackgroundTaskID before Run, because
 * it is passed to every matcher and used to report the outcome. For "接收人员", setDeptid must also be
 * called first, since that value goes into the EmployeeMatchForNew constructor. MatchOK in the
 * page reads matchdata after the container marks the task finished.
 */
using System;
using Salary.Common.Context;

namespace Salary.Web.Feedback
{
    public class BuildMatchCover : Fetch.Common.IBackgroundTask
    {
        Context context;
        string FeedbackType;
        /// <summary>
        /// Public so the page can collect the result once the task has finished; it stays null when
        /// FeedbackType matches none of the cases.
        /// </summary>
        public System.Data.DataSet matchdata;
        Salary.Feedback.Feedback feedback;
        /// <summary>
        /// Read only by the "接收人员" branch; it is 0 unless setDeptid was called.
        /// </summary>
        int deptid;
        Guid taskid;

        public BuildMatchCover(Context context, string FeedbackType, Salary.Feedback.Feedback feedback)
        {
            this.context = context;
            this.FeedbackType = FeedbackType;
            this.feedback = feedback;
        }

        public void setDeptid(int deptid)
        {
            this.deptid = deptid;
        }
        public void Run()
        {
            try
            {
                switch (FeedbackType)
                {
                    case "生成上报":
                    case "财政接收":
                        // "生成上报" and "财政接收" both use SelfMatch and leave FeedbackData untouched,
                        // unlike the Match branches below.
                        Salary.Feedback.EmployeeMatch matcher = new Salary.Feedback.EmployeeMatch();
                        matcher.SetBackgroundTaskID(taskid);
                        matchdata = matcher.SelfMatch(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                        break;
                    case "接收返回":
                        Salary.Feedback.EmployeeMatch matcher1 = new Salary.Feedback.EmployeeMatch();
                        matcher1.SetBackgroundTaskID(taskid);
                        matchdata = matcher1.Match(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                        feedback.FeedbackData.AcceptNodeData(feedback.EmpInfo.Select());
                        feedback.FeedbackData.AcceptNodeData(feedback.SecInfo.Select());
                        break;
                    case "接收人员":
                        Salary.Feedback.EmployeeMatchForNew matcher2 = new Salary.Feedback.EmployeeMatchForNew(deptid);
                        matcher2.SetBackgroundTaskID(taskid);
                        matchdata = matcher2.Match(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                        break;
                    case "审批":
                        Salary.Feedback.EmployeeMatch matcher3 = new Salary.Feedback.EmployeeMatch();
                        matcher3.SetBackgroundTaskID(taskid);
                        try
                        {
                            // The logon defaults are cleared before matching; the empty catch lets
                            // matching go on if the logon indexer rejects the assignment.
                            context.Logon["DefaultDepartment"] = null;
                            context.Logon["DefaultEtype"] = null;
                        }
                        catch { }
                        matchdata = matcher3.Match(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                        // Only this branch guards against null EmpInfo and SecInfo before their
                        // rows are accepted.
                        if (feedback.EmpInfo != null) feedback.FeedbackData.AcceptNodeData(feedback.EmpInfo.Select());
                        if (feedback.SecInfo != null) feedback.FeedbackData.AcceptNodeData(feedback.SecInfo.Select());
                        break;
                    default:
                        break;

                }
                // This is also reached for an unknown type, so the task finishes with matchdata
                // null; exceptions are recorded through TaskException rather than rethrown.
                Fetch.Common.BackgroundTaskContainer.TaskFinished(taskid);
            }
            catch (Exception ex)
            {
                Fetch.Common.BackgroundTaskContainer.TaskException(taskid, ex);
            }
        }
        public Guid BackgroundTaskID { get { return taskid; } set { taskid = value; } }
    }
}
