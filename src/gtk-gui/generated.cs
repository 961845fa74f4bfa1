// The designer's (Stetic) helpers that every designer-built window calls.
namespace Stetic
{
	internal class Gui
	{
		/// <summary>
		/// The windows use only stock icons, so there is no icon factory to set up.
		/// </summary>
		internal static void Initialize (Gtk.Widget iconRenderer)
		{
		}
	}

	internal class IconLoader
	{
		public static Gdk.Pixbuf LoadIcon (Gtk.Widget widget, string name, Gtk.IconSize size)
		{
			return widget.RenderIcon (name, size, null);
		}
	}
}
