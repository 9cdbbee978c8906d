/*
 * Zips folders and single files into one archive with SharpZipLib, and extracts an archive into a
 * folder. AddFolder and AddFile only queue paths, which are read when Zip runs, so Zipname must be
 * set before zipping. As a background task, Run performs the zip.
 */
using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Fetch.Common
{
	/// <summary>
	/// 压缩与解压（SharpZipLib）：AddFolder 加入要压缩的文件夹，Zip/Run 压成 Zipname；
	/// Unzip 把 Zipname 解到 Unzipdir。可作为后台任务运行（Run）。
	/// </summary>
	public class ZipFile : IBackgroundTask
	{
		private string _zipname;
		private string _unzipdir;
		private ArrayList _folders = new ArrayList();
		private ArrayList _files = new ArrayList();
		private Guid _taskId;

		public string Zipname
		{
			get { return _zipname; }
			set { _zipname = value; }
		}

		public string Unzipdir
		{
			get { return _unzipdir; }
			set { _unzipdir = value; }
		}

		public Guid BackgroundTaskID
		{
			get { return _taskId; }
			set { _taskId = value; }
		}

		public void AddFolder(string folder)
		{
			_folders.Add(folder);
		}

		/// <summary>加入一个文件，条目以文件名命名。</summary>
		public void AddFile(string file)
		{
			_files.Add(file);
		}

		/// <summary>把加入的各文件夹（含子文件夹）压进 Zipname，条目以文件夹内的相对路径命名。</summary>
		public void Zip()
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(_zipname));
			// The archive's folder is created if it is missing, and File.Create overwrites any
			// existing archive.
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			using (ZipOutputStream zs = new ZipOutputStream(File.Create(_zipname)))
			{
				// Zip64 extensions are switched off for this archive.
				zs.UseZip64 = UseZip64.Off;
				foreach (string folder in _folders)
				{
					string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
					foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
					{
						// The archive itself is skipped when it lies inside a folder being zipped.
						if (Path.GetFullPath(file) == Path.GetFullPath(_zipname)) continue;
						// Entry names are relative to the folder: with folder C:\a, the file
						// C:\a\b\c.txt becomes b/c.txt after CleanName.
						ZipEntry entry = new ZipEntry(ZipEntry.CleanName(file.Substring(root.Length)));
						entry.DateTime = File.GetLastWriteTime(file);
						zs.PutNextEntry(entry);
						using (FileStream fs = File.OpenRead(file)) fs.CopyTo(zs);
						zs.CloseEntry();
					}
				}
				foreach (string file in _files)
				{
					// Single files go in under their bare name, so two files with the same name
					// give two entries with one name.
					ZipEntry entry = new ZipEntry(ZipEntry.CleanName(Path.GetFileName(file)));
					entry.DateTime = File.GetLastWriteTime(file);
					zs.PutNextEntry(entry);
					using (FileStream fs = File.OpenRead(file)) fs.CopyTo(zs);
					zs.CloseEntry();
				}
			}
		}

		public void Unzip()
		{
			new FastZip().ExtractZip(_zipname, _unzipdir, null);
		}

		/// <summary>后台任务：压缩。</summary>
		public void Run()
		{
			Zip();
		}
	}
}
