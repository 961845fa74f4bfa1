using System;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// Default localizable window
	/// </summary>
	public abstract class LocalizableWindow : Gtk.Window
	{
		/// <summary>
		/// Localize runs on every Shown event, so subclasses must tolerate repeated calls.
		/// </summary>
		public LocalizableWindow() : base(Gtk.WindowType.Toplevel)
		{
			this.Shown += new EventHandler(OnShownEvent);
		}
		
		/// <summary>
		/// Implements localization logic for window
		/// </summary>
		protected abstract void Localize();
		
		/// <summary>
		/// Occurs when window is shown to user
		/// </summary>
		protected void OnShownEvent(Object sender, EventArgs e)
		{
			// Casting the sender assumes the handler is only attached to a LocalizableWindow, as
			// done in the constructor.
			LocalizableWindow window = (LocalizableWindow)sender;
			window.Localize();
		}
	}
}
