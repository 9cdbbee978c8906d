/*
 * Resolves the directories the application works in. The site root comes from OnApplicationStart,
 * or from the AppDomain base directory before that call. The application file directory is read
 * from configuration on every access and resolved against the root. Resource and per-user file
 * names are built inside it, and names ending in a backslash get their directory created.
 */
using System;
using System.Configuration;
using System.IO;

namespace Salary.SystemFramework
{
	/// <summary>
	/// 应用的目录配置：站点根目录、应用文件目录（配置节 ApplicationFilePath 的 root 项，
	/// 缺省为站点根目录旁的 SalaryApplicationFiles）以及其中的资源文件
	/// </summary>
	public class ApplicationConfiguration
	{
		private static string _AppRoot;

		private ApplicationConfiguration() { }

		/// <summary>应用启动时记下站点根目录</summary>
		public static void OnApplicationStart(string appRoot)
		{
			_AppRoot = appRoot;
			Directory.CreateDirectory(ApplicationFilePath);
		}

		/// <summary>站点根目录</summary>
		public static string AppRoot
		{
			get { return _AppRoot ?? AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>应用文件目录（执行信息、页面状态、历史数据、个人文件和资源）</summary>
		public static string ApplicationFilePath
		{
			get
			{
				System.Collections.IDictionary section = ConfigurationManager.GetSection("ApplicationFilePath") as System.Collections.IDictionary;
				string path = section == null ? null : (string)section["root"];
				// A missing section or an empty root gives "..\SalaryApplicationFiles", i.e. a
				// sibling of the site root.
				if (string.IsNullOrEmpty(path))
					path = Path.Combine("..", "SalaryApplicationFiles");
				// A rooted configured path replaces AppRoot in Path.Combine; a relative one is
				// taken from the site root.
				return Path.GetFullPath(Path.Combine(AppRoot, ToLocal(path)));
			}
		}

		/// <summary>资源目录 Resource 中的文件（名称可含子目录，用 \ 分隔）</summary>
		public static string GetResourceFileName(string keyName)
		{
			// The leading separator is trimmed because Path.Combine would otherwise treat a name
			// like "\x" as rooted and drop the Resource directory.
			return Folder(Path.GetFullPath(Path.Combine(Path.Combine(ApplicationFilePath, "Resource"), ToLocal(keyName).TrimStart(Path.DirectorySeparatorChar))), keyName);
		}

		/// <summary>用户个人目录 Documents_and_Settings\登录名 中的文件</summary>
		public static string GetResourceFileName(string loginName, string keyName)
		{
			string dir = Path.Combine(Path.Combine(ApplicationFilePath, "Documents_and_Settings"), loginName);
			return Folder(Path.GetFullPath(Path.Combine(dir, ToLocal(keyName).TrimStart(Path.DirectorySeparatorChar))), keyName);
		}

		/// <summary>以 \ 结尾的名称是目录（如页面列出的保存目录）：没有时建立</summary>
		private static string Folder(string path, string keyName)
		{
			// Tests the original name, so only a trailing backslash, not '/', marks a directory.
			if (keyName.EndsWith("\\"))
				Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>重新启动应用（如恢复数据库之后）</summary>
		public static void Restart()
		{
			System.Web.HttpRuntime.UnloadAppDomain();
		}

		private static string ToLocal(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}
	}
}
