namespace DORVEREX.Linux.UIExtensions
{
	/// <summary>
	/// A label that shows errors in red and successes in green.
	/// </summary>
	public class MessageableLabel : Gtk.Label
	{
		public void ShowErrorMessage (string text)
		{
			ShowMessage (text, new Gdk.Color (0xCC, 0, 0));
		}

		public void ShowSuccessMessage (string text)
		{
			ShowMessage (text, new Gdk.Color (0, 0x99, 0));
		}

		private void ShowMessage (string text, Gdk.Color color)
		{
			Text = text;
			ModifyFg (Gtk.StateType.Normal, color);
		}
	}
}
