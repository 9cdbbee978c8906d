// Stand-in for Infragistics NetAdvantage WebUI.Shared (commercial; not served by any registry).
// Only the members this project's master control sets: styles are plain System.Web styles.
using System;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Shared
{
	public enum Cursors
	{
		Default,
		Pointer,
		Hand
	}

	public class Rectangle
	{
		private Unit _left, _top, _right, _bottom;

		public Unit Left { get { return _left; } set { _left = value; } }
		public Unit Top { get { return _top; } set { _top = value; } }
		public Unit Right { get { return _right; } set { _right = value; } }
		public Unit Bottom { get { return _bottom; } set { _bottom = value; } }
	}

	public class Margin : Rectangle
	{
	}

	public class Style : System.Web.UI.WebControls.Style
	{
		private Cursors _cursor = Cursors.Default;
		private string _backgroundImage;
		private Margin _margin = new Margin();

		public Cursors Cursor { get { return _cursor; } set { _cursor = value; } }
		public string BackgroundImage { get { return _backgroundImage; } set { _backgroundImage = value; } }
		public Margin Margin { get { return _margin; } }
	}

	/// <summary>An object with a Key and a free Tag.</summary>
	public class KeyedObjectBase
	{
		private string _key;
		private object _tag;

		public string Key { get { return _key; } set { _key = value; } }
		public object Tag { get { return _tag; } set { _tag = value; } }
	}
}
