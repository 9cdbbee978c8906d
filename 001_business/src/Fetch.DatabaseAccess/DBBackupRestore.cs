/*
 * Runs as a background task whose Action selects one of three jobs. Backup dumps the database into
 * BackFullFile with mariadb-dump and zips the file. Restore feeds that file to the mariadb client,
 * first unzipping a newer zip. Delete removes the file and its zip. Server, port, user, password
 * and database come from ConnectString. Run marks the task finished itself; when a client exits
 * with a nonzero code, the exception propagates to the container, which records it as Error.
 */
using System;
using System.Diagnostics;
using System.IO;
using Fetch.Common;
using ICSharpCode.SharpZipLib.Zip;
using MySqlConnector;

namespace Fetch.DatabaseAccess
{
	/// <summary>
	/// MariaDB 数据库的备份（mariadb-dump 写出 SQL 文件，另压缩一份 zip 供下载）与恢复（mariadb 客户端执行该文件）
	/// </summary>
	public class DBBackupRestore : IDBBackupRestore, IBackgroundTask
	{
		private string _ConnectString;
		private string _Action = "";
		private string _BackFullFile;
		private Guid _BackgroundTaskID;

		public string ConnectString
		{
			get { return _ConnectString; }
			set { _ConnectString = value; }
		}

		public string Action
		{
			get { return _Action; }
			set { _Action = value; }
		}

		public string BackFullFile
		{
			get { return _BackFullFile; }
			// Backslashes become the platform separator, so paths written with them also work
			// where the separator is a slash.
			set { _BackFullFile = value == null ? null : value.Replace('\\', Path.DirectorySeparatorChar); }
		}

		public Guid BackgroundTaskID
		{
			get { return _BackgroundTaskID; }
			set { _BackgroundTaskID = value; }
		}

		/// <summary>备份文件的 zip（备份时压缩；已有且不旧于备份文件时直接返回，不再重写：Mono 下载页可能仍开着它）</summary>
		public string GetZipFile()
		{
			string zip = BackFullFile + ".zip";
			if (File.Exists(zip) && File.GetLastWriteTimeUtc(zip) >= File.GetLastWriteTimeUtc(BackFullFile))
				return zip;
			using (ZipOutputStream s = new ZipOutputStream(File.Create(zip)))
			{
				s.PutNextEntry(new ZipEntry(Path.GetFileName(BackFullFile)));
				using (FileStream f = File.OpenRead(BackFullFile))
					f.CopyTo(s);
			}
			return zip;
		}

		/// <summary>备份文件的 zip 比它新（上传的备份）或只有 zip 时，把 zip 中的文件解出为备份文件</summary>
		private void UnzipNewer()
		{
			string zip = BackFullFile + ".zip";
			if (!File.Exists(zip) || File.Exists(BackFullFile) && File.GetLastWriteTimeUtc(BackFullFile) >= File.GetLastWriteTimeUtc(zip))
				return;
			using (ZipInputStream s = new ZipInputStream(File.OpenRead(zip)))
			{
				// Only the first entry of the zip is extracted.
				s.GetNextEntry();
				using (FileStream f = File.Create(BackFullFile))
					s.CopyTo(f);
			}
			// Copying the zip's time onto the extracted file makes both times equal, so later
			// calls neither extract again nor rebuild the zip in GetZipFile.
			File.SetLastWriteTimeUtc(BackFullFile, File.GetLastWriteTimeUtc(zip));
		}

		public void Run()
		{
			switch (Action)
			{
				case "Backup":
					BackgroundTaskContainer.SetMessage(_BackgroundTaskID, "正在备份数据库");
					// GetFullPath gives a relative file name a directory, so that folder exists
					// before mariadb-dump writes into it.
					Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(BackFullFile)));
					Client("mariadb-dump", "--single-transaction --result-file=\"" + BackFullFile + "\"", null);
					GetZipFile();
					break;
				case "Restore":
					BackgroundTaskContainer.SetMessage(_BackgroundTaskID, "正在恢复数据库");
					UnzipNewer();
					Client("mariadb", "", BackFullFile);
					break;
				case "Delete":
					File.Delete(BackFullFile);
					File.Delete(BackFullFile + ".zip");
					break;
				default:
					throw new InvalidOperationException("未知的操作：" + Action);
			}
			BackgroundTaskContainer.TaskFinished(_BackgroundTaskID);
		}

		/// <summary>以连接串的服务器、用户和数据库运行 MariaDB 客户端程序，input 为送入的文件</summary>
		private void Client(string program, string args, string input)
		{
			MySqlConnectionStringBuilder cs = new MySqlConnectionStringBuilder(_ConnectString);
			ProcessStartInfo psi = new ProcessStartInfo(program, "--host=" + cs.Server + " --port=" + cs.Port + " --user=" + cs.UserID
				+ " --default-character-set=utf8mb4 " + args + " " + cs.Database);
			// The password goes through the MYSQL_PWD environment variable, which the client
			// reads, keeping it off the command line.
			psi.EnvironmentVariables["MYSQL_PWD"] = cs.Password;
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = input != null;
			psi.RedirectStandardError = true;
			using (Process p = Process.Start(psi))
			{
				if (input != null)
				{
					using (StreamReader r = new StreamReader(input))
						p.StandardInput.Write(r.ReadToEnd());
					p.StandardInput.Close();
				}
				// Standard error is read to the end before waiting for exit, so a client that
				// fills the error pipe cannot block while the parent waits.
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new Exception(program + "：" + error);
			}
		}
	}
}
