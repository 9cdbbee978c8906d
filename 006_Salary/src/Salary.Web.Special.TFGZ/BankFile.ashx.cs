/*
 * Runs as a background task that produces the bank text files for the current month. The
 * constructor loads every text-output definition and fixes the month parameters, so it must be
 * built before the task is queued. BackgroundTaskID has to be assigned before Run, because every
 * progress and message update is posted under that ID. Run walks the definitions in order: it
 * checks the workflow, fetches data from each definition's provider, lays the data out with its
 * XML format file and writes the result into the shared bankfiles folder.
 */
using System;
using System.Web;
using Salary.Query;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.Common.Time;
using Salary.WorkFlow;
using Fetch.Report;
using System.Data;
using Fetch.Common;
using System.Collections.Specialized;
using Salary.SystemFramework;
using System.IO;
using Salary.BackDate;

namespace Salary.Web.Special.TFGZ
{
    /// <summary>
    /// 后台生成银行文件
    /// </summary>
    public class BankFile : IBackgroundTask
    {
        Context context;
        TextOutput[] tasks;
        System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
        string basedir;
        /// <summary>
        /// Built from the application file path when the object is created; it is the same folder
        /// the form offers for download.
        /// </summary>
        string savedir = ApplicationConfiguration.ApplicationFilePath + "\\bankfiles\\";
        Guid btaskId;

        /// <summary>
        /// 构造函数,生成参数和加载输出文本参数集
        /// </summary>
        /// <param name="_context">当前上下文</param>
        /// <param name="baseDir">当前要加载的格式文件路径</param>
        public BankFile(Context _context, string baseDir)
        {
            this.context = _context;
            this.tasks = Salary.Query.DataAccess.TextOutputDataAccess.TextOutputList(context);
            this.basedir = baseDir;
            DateTime now = TimeController.CurrentDate(context);
            // Both values are formatted as yyyyMM, and the last day of the month falls in the same
            // month as the current date, so fromdate and todate always hold the same string.
            DateTime todate = PowerTools.LastDayOfMonth(now);
            nvc.Add("fromdate", DateFormat.Format(now, "yyyyMM"));
            nvc.Add("todate", DateFormat.Format(todate, "yyyyMM"));
        }

        public void Run()
        {

            // Create the output folder before any builder writes into it.
            if (!Directory.Exists(savedir))
                Directory.CreateDirectory(savedir);
            BackgroundTaskContainer.SetPercent(btaskId, 0);
            int i = 0;
            foreach (TextOutput top in tasks)
            {
                // A fresh RuntimeInfo is built for each output, but all of them share the same nvc
                // parameters.
                RuntimeInfo info = new RuntimeInfo(nvc, context);
                // A refused output throws, which ends the loop; the completion calls below are
                // then never reached for this run.
                if (!Salary.WorkFlow.WorkFlow.Allow(info.EC, "TextOutput", top.Id.ToString(), context))
                    throw new System.Exception("系统当前状态下不能运行该文本输出");
                BackgroundTaskContainer.SetMessage(btaskId, "正在生成:" + top.Name);
                ITextDataProvider dataprovider = TextProviderManager.GetProvider(top, context);
                dataprovider.Init(top, context);
                DataSet dset = dataprovider.GetData(nvc);
                // A null data set skips the output and does not advance the counter.
                if (dset != null)
                {
                    string formatfile = basedir + top.FormatFile;
                    TextFrame frame = new TextFrame();
                    frame.ReadXml(formatfile);
                    TextBuilder builder = new TextBuilder(dset, frame);
                    builder.Build(savedir);
                    i++;
                    // Integer percent of all definitions, not of the ones that produced data: with
                    // 3 definitions the steps are 33, 66 and 100, and if one of them returns null
                    // the counter stops short until the final call.
                    BackgroundTaskContainer.SetPercent(btaskId, i * 100 / tasks.Length);
                }
            }
            // Forces 100 even when some outputs were skipped or the list was empty, since in that
            // case the loop never runs.
            BackgroundTaskContainer.SetPercent(btaskId, 100);
            BackgroundTaskContainer.SetMessage(btaskId, "生成完成,正在压缩下载");
            BackgroundTaskContainer.TaskFinished(btaskId);
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public Guid BackgroundTaskID
        {
            set
            {
                this.btaskId = value;
            }
            get
            {
                return this.btaskId;
            }
        }
    }
}
