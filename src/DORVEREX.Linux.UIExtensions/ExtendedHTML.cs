namespace DORVEREX.Linux.UIExtensions
{
	/// <summary>
	/// The HTML widget as the screens use it.
	/// </summary>
	public class ExtendedHTML : Gtk.HTML
	{
	}
}
