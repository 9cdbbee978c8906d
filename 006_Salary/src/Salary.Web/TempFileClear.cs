/*
 * Deletes files under the Temp folder of the application file path, subfolders included, whose
 * last write time is more than one day before now; the folders themselves stay.
 */
using System;
using System.IO;
using Salary.SystemFramework;

namespace Salary.Web
{
	/// <summary>
	/// 清除临时文件：删除应用文件目录 Temp 下一天以前的文件（Global 每天执行一次）。
	/// </summary>
	public class TempFileClear
	{
		public void Execute()
		{
			string tempdir = ApplicationConfiguration.ApplicationFilePath + @"\Temp";
			if(!Directory.Exists(tempdir)) return;
			DateTime before = DateTime.Now.AddDays(-1);
			foreach(string file in Directory.GetFiles(tempdir,"*",SearchOption.AllDirectories))
			{
				// A file that cannot be read or deleted is skipped, so one locked file does not
				// stop the rest.
				try
				{
					if(File.GetLastWriteTime(file) < before) File.Delete(file);
				}
				catch
				{
				}
			}
		}
	}
}
