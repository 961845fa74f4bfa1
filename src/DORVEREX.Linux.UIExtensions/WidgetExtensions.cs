using System;
using Gtk;

namespace DORVEREX.Linux.UIExtensions
{
	/// <summary>
	/// Relabels the designer's buttons, whose text sits in a label inside them.
	/// </summary>
	public static class WidgetExtensions
	{
		public static void SetLabel (this Button button, string text)
		{
			Label label = FindLabel (button.Child);
			if (label != null) {
				label.Text = text;
			} else {
				button.Label = text;
			}
		}

		/// <summary>
		/// Relabels the dialog's button of the given response, "OK" or "Cancel".
		/// </summary>
		public static void SetLabel (this Dialog dialog, string text, string buttonName)
		{
			ResponseType response = (ResponseType)Enum.Parse (typeof(ResponseType), buttonName, true);
			foreach (Widget child in dialog.ActionArea.Children) {
				if (dialog.GetResponseForWidget (child) == (int)response) {
					((Button)child).SetLabel (text);
				}
			}
		}

		private static Label FindLabel (Widget widget)
		{
			if (widget is Label) {
				return (Label)widget;
			}
			if (widget is Container) {
				foreach (Widget child in ((Container)widget).Children) {
					Label label = FindLabel (child);
					if (label != null) {
						return label;
					}
				}
			}
			return null;
		}
	}
}
