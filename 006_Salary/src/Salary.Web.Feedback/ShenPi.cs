/*
 * Background task that takes the same constructor inputs as the matching task. Its Run sets a
 * fixed message on the task only when the feedback type is "审批", then marks the task finished or
 * reports a caught exception. Run reads only FeedbackType and taskid.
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
    public class ShenPi : IBackgroundTask
    {
        private Context context;
        private string FeedbackType;
        public DataSet matchdata;
        private Salary.Feedback.Feedback feedback;
        private int deptid;
        /// <summary>
        /// Guid.Empty until BackgroundTaskID is set, so it must be assigned before Run for the
        /// message and completion to reach the intended task.
        /// </summary>
        private Guid taskid = Guid.Empty;

        public ShenPi(Context context, string FeedbackType, Salary.Feedback.Feedback feedback)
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
                switch (FeedbackType)
                {                
                    case "审批":
                        {
                            #region  审批
                            Fetch.Common.BackgroundTaskContainer.SetMessage(taskid, "asdfasf122");
                            break;
                            #endregion
                        }
                }
                // Any other feedback type comes straight here with no message set.
                Fetch.Common.BackgroundTaskContainer.TaskFinished(taskid);
            }
            catch(Exception e)
            {
                Fetch.Common.BackgroundTaskContainer.TaskException(taskid,e);
            }
        }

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
