namespace DORVEREX.Linux.UIExtensions
{
	/// <summary>
	/// A button that carries the object it stands for.
	/// </summary>
	public class ArgumentableButton : Gtk.Button
	{
		public object Argument { get; set; }
	}
}
