// Stand-in for the gtkhtml binding's HTML widget (Gtk.HTML, HTMLStream, HTMLStreamStatus), which
// neither Debian nor NuGet serves. It renders no HTML: it shows the text written to it, tags left out.
using System.Text;
using System.Text.RegularExpressions;

namespace Gtk
{
	public enum HTMLStreamStatus
	{
		Ok
	}

	public class HTMLStream
	{
		internal readonly StringBuilder Text = new StringBuilder ();

		public void Write (string text)
		{
			Text.Append (text);
		}
	}

	public class HTML : Label
	{
		public HTML ()
		{
			LineWrap = true;
			SetAlignment (0, 0);
		}

		public HTMLStream Begin ()
		{
			return new HTMLStream ();
		}

		public void End (HTMLStream stream, HTMLStreamStatus status)
		{
			Text = Regex.Replace (stream.Text.ToString (), "<[^>]*>", string.Empty);
		}
	}
}
