using System;

namespace Fetch.DatabaseAccess
{
	/// <summary>
	/// 数据库的备份、恢复和备份文件删除，作为后台任务运行（Action 为 Backup、Restore 或 Delete）
	/// </summary>
	public interface IDBBackupRestore
	{
		string ConnectString { get; set; }
		string Action { get; set; }
		/// <summary>备份文件的完整路径</summary>
		string BackFullFile { get; set; }
		/// <summary>把备份文件压缩成 zip，返回 zip 文件的完整路径</summary>
		string GetZipFile();
	}
}
