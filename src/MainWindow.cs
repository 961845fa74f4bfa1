using System;
using Gtk;
using DORVEREX.Linux.Core;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// One button per work; a click opens the work, as a repeat when it already has a result.
	/// </summary>
	public class MainWindow : ApplicationCloseWindow
	{
		public MainWindow ()
		{
			VBox box = new VBox (false, 6);
			box.BorderWidth = 10;
			foreach (Work work in MainClass.Context.Works) {
				Button button = new Button (work.Title);
				button.Clicked += (sender, e) => new WorkExecutionForm (work, work.WorkResultId != Guid.Empty);
				box.PackStart (button, false, false, 0);
			}
			Add (box);
			DefaultWidth = 300;
			WindowPosition = WindowPosition.Center;
		}

		protected override void Localize ()
		{
			Title = MainClass.Context.Localizer.GetMessage ("Works");
		}
	}
}
