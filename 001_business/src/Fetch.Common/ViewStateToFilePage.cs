/*
 * Page base class that serializes page state with LosFormatter into a new Guid-named file under
 * FilePath and sends only that name back in a hidden field. On postback the name is read from the
 * form and the file is deserialized.
 */
using System;
using System.IO;
using System.Web.UI;

namespace Fetch.Common
{
	/// <summary>
	/// 把页面状态保存在服务器端 FilePath 目录中的文件里，页面上只留文件名
	/// </summary>
	public class ViewStateToFilePage : Page
	{
		private const string FieldName = "__VIEWSTATEFILE";

		/// <summary>保存页面状态文件的目录</summary>
		protected virtual string FilePath
		{
			get { return Path.Combine(Path.GetTempPath(), "PageState"); }
		}

		protected override object LoadPageStateFromPersistenceMedium()
		{
			string name = Request.Form[FieldName];
			// Only names that parse as a Guid, the form Save gives them, are combined with the
			// directory; a missing or invalid name yields no state.
			if (name == null || !PowerTools.IsGuidString(name))
				return null;
			string file = Path.Combine(FilePath, name);
			if (!File.Exists(file))
				return null;
			return new LosFormatter().Deserialize(File.ReadAllText(file));
		}

		protected override void SavePageStateToPersistenceMedium(object state)
		{
			Directory.CreateDirectory(FilePath);
			string name = Guid.NewGuid().ToString();
			StringWriter writer = new StringWriter();
			new LosFormatter().Serialize(writer, state);
			File.WriteAllText(Path.Combine(FilePath, name), writer.ToString());
			ClientScript.RegisterHiddenField(FieldName, name);
		}
	}
}
