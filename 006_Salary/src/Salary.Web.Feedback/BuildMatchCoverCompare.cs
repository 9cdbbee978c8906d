/*
 * Runs one employee-matching step for a feedback as a background task and keeps the resulting
 * DataSet in matchdata. The caller passes the context, feedback type and Feedback object, may call
 * setDeptid, and sets BackgroundTaskID before Run so that the matcher and the task container use
 * the same id. Run picks a matcher by feedback type, accepts the matched employee and section data
 * into FeedbackData for some types, and then marks the task finished or reports the caught
 * exception.
 */
using System;
using Fetch.Common;
using Special.Tfgz;
using Salary.Feedback;
using Salary.Common;
using System.Data;
using Salary.Common.Context;

namespace Salary.Web.Feedback
{
    public class BuildMatchCoverCompare : IBackgroundTask
    {
        private Context context;
        private string FeedbackType;
        /// <summary>
        /// Public result of Run; it stays null when the feedback type matches no case or when
        /// matching throws.
        /// </summary>
        public DataSet matchdata;
        private Salary.Feedback.Feedback feedback;
        /// <summary>
        /// Read only on the "接收人员" path, so setDeptid must be called before Run for that type;
        /// otherwise it is 0.
        /// </summary>
        private int deptid;
        /// <summary>
        /// Guid.Empty until BackgroundTaskID is assigned; Run passes it to the matcher and to every
        /// container call.
        /// </summary>
        private Guid taskid = Guid.Empty;

        public BuildMatchCoverCompare(Context context, string FeedbackType, Salary.Feedback.Feedback feedback)
	{
            this.context = context;
            this.FeedbackType = FeedbackType;
            this.feedback = feedback;
	}
        public void setDeptid(int deptid)
        {
            this.deptid = deptid;
        }

        #region IBackgroundTask 成员

        public void Run()
        {
            try
            {
                // A type with no case runs no matching but still reaches TaskFinished below.
                switch (FeedbackType)
                {
                    // These two types share one path, which uses SelfMatch and accepts nothing
                    // afterward.
                    case "生成上报":
                    case "财政接收":
                        {
                            #region 生成上报 财政接收
                            EmployeeMatch matchtool = new EmployeeMatch();
                            matchtool.SetBackgroundTaskID(taskid);
                            matchdata = matchtool.SelfMatch(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                            break;
                            #endregion
                        }
                    case "接收返回":
                        {
                            #region 接收返回
                            EmployeeMatch matchtool = new EmployeeMatch();
                            matchtool.SetBackgroundTaskID(taskid);
                            matchdata = matchtool.Match(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                            //进行匹配之后要确认一下，把匹配的结果确实做了，象原来的基础工资、级别工资什么的如果不确认它的话，是没有实际进去系统的

                            feedback.FeedbackData.AcceptNodeData(feedback.EmpInfo.Select());
                            feedback.FeedbackData.AcceptNodeData(feedback.SecInfo.Select());
                            break;
                            #endregion
                        }
                    case "接收人员":
                        {
                            #region 接收人员

                            // deptid is passed to this matcher's constructor, and this is the
                            // field's only use.
                            EmployeeMatchForNew matchtool = new EmployeeMatchForNew(deptid);
                            matchtool.SetBackgroundTaskID(taskid);
                            matchdata = matchtool.Match(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                            break;
                            #endregion
                        }
                    case "审批":
                        {
                            #region  审批
                            EmployeeMatch matchtool = new EmployeeMatch();
                            matchtool.SetBackgroundTaskID(taskid);
                            matchdata = matchtool.Match(context, feedback.EmpInfo, feedback.DeptInfo, feedback.SecInfo);
                            //进行匹配之后要确认一下，把匹配的结果确实做了，象原来的基础工资、级别工资什么的如果不确认它的话，是没有实际进去系统的
                            if (feedback.EmpInfo != null)
                            {
                                // Each table is accepted only when it is present, so a Feedback
                                // without one still completes.
                                feedback.FeedbackData.AcceptNodeData(feedback.EmpInfo.Select());
                            }
                            if (feedback.SecInfo != null)
                            {
                                feedback.FeedbackData.AcceptNodeData(feedback.SecInfo.Select());
                            }
                            break;
                            #endregion
                        }
                }
                Fetch.Common.BackgroundTaskContainer.TaskFinished(taskid);
            }
            catch(Exception e)
            {
                // The exception goes to the container and is not rethrown, so callers see it only
                // through the task id.
                Fetch.Common.BackgroundTaskContainer.TaskException(taskid,e);
            }
        }

        /// <summary>
        /// Assigning this before Run decides which task the container marks finished or failed.
        /// </summary>
        public Guid BackgroundTaskID
        {
            get
            {
                return taskid;
            }
            set
            {
                taskid = value;
            }
        }

        #endregion
    }
}
