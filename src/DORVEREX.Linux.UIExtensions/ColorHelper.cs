/*
 * Colors a widget tree and clears it again. RecolorContainer sets the background and base in four
 * states, and ResetContainerColor applies an empty style to undo that. Both walk a container's
 * children and then their children in turn. The recursive flag only decides whether to descend
 * from the top widget, since each child is always handled with the recursive overload.
 */
using Gtk;

namespace DORVEREX.Linux.UIExtensions
{
	/// <summary>
	/// Paints a widget's background (and a check box's inside), and its children's unless told not
	/// to, in every state.
	/// </summary>
	public static class ColorHelper
	{
		public static readonly Gdk.Color LightGreen = new Gdk.Color (0x90, 0xEE, 0x90);
		public static readonly Gdk.Color DarkRed = new Gdk.Color (0x8B, 0, 0);
		public static readonly Gdk.Color Orange = new Gdk.Color (0xFF, 0xA5, 0);

		public static void RecolorContainer (Widget widget, Gdk.Color color)
		{
			RecolorContainer (widget, color, true);
		}

		public static void RecolorContainer (Widget widget, Gdk.Color color, bool recursive)
		{
			// Insensitive is not in the list, so a disabled widget keeps its own colors.
			foreach (StateType state in new[] { StateType.Normal, StateType.Active, StateType.Prelight, StateType.Selected }) {
				widget.ModifyBg (state, color);
				widget.ModifyBase (state, color);
			}
			ForChildren (widget, recursive, child => RecolorContainer (child, color));
		}

		public static void ResetContainerColor (Widget widget)
		{
			ResetContainerColor (widget, true);
		}

		public static void ResetContainerColor (Widget widget, bool recursive)
		{
			// Replacing the modifier style with an empty RcStyle clears the colors set by ModifyBg
			// and ModifyBase.
			widget.ModifyStyle (new RcStyle ());
			ForChildren (widget, recursive, child => ResetContainerColor (child));
		}

		private static void ForChildren (Widget widget, bool recursive, System.Action<Widget> action)
		{
			// A widget that is not a Container, or a false recursive flag, leaves the action
			// uncalled.
			if (recursive && widget is Container) {
				foreach (Widget child in ((Container)widget).Children) {
					action (child);
				}
			}
		}
	}
}
