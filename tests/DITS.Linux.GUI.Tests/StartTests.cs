/*
 * GTK tests of starting works from the main window, confirming its close, and ending a timed work.
 * Dialogs that block inside event handling are answered from a GLib timeout scheduled before the
 * triggering event. Private widgets and fields are read by name through the Gui helpers.
 */
using System;
using System.Linq;
using DORVEREX.Linux.Core;
using Gtk;
using Xunit;

namespace DORVEREX.Linux.GUI.Tests
{
	public class StartTests : GuiTest
	{
		[Fact]
		public void TheMainWindowOpensEachWorkAndARepeatKeepsItsResult ()
		{
			Work work = Gui.Practice;
			// Clearing the id lets the test see that opening the work assigns a new result id.
			work.WorkResultId = Guid.Empty;
			// The main window's child is a Box with one Button per work, in the same order and
			// with the same titles as ApplicationContext.Current.Works.
			Button[] buttons = ((Box)new MainWindow ().Child).Children.Cast<Button> ().ToArray ();
			Assert.Equal (ApplicationContext.Current.Works.Select (w => w.Title), buttons.Select (b => b.Label));

			buttons [1].Click ();
			WorkExecutionForm form = Gui.Toplevel<WorkExecutionForm> ();
			Assert.Same (work, Gui.Field<Work> (form, "Work"));
			Guid result = work.WorkResultId;
			Assert.NotEqual (Guid.Empty, result);
			form.Destroy ();

			// Opening the same work again marks the form IsRepeat and keeps the earlier result id
			// instead of starting a new result.
			buttons [1].Click ();
			Assert.True (Gui.Field<bool> (Gui.Toplevel<WorkExecutionForm> (), "IsRepeat"));
			Assert.Equal (result, work.WorkResultId);
		}

		[Fact]
		public void ClosingTheMainWindowAsksAndOkEndsTheOutsidePrograms ()
		{
			MainWindow window = new MainWindow ();
			window.Show ();
			var program = MainClass.Context.ApplicationFactory.GetApplicationFunctions (DORVEREX.Linux.ApplicationWrapper.ApplicationType.Browser).ApplicationApi;
			// Opens a file in a browser-type outside program so closing has a process to end.
			program.OpenNew ("new.txt");

			foreach (ResponseType response in new[] { ResponseType.Cancel, ResponseType.Ok }) {
				string question = null;
				// The Delete event shows a modal dialog that blocks ProcessEvent. This timeout
				// fires inside that dialog's loop, records its text and answers it, and returning
				// false makes it run once.
				GLib.Timeout.Add (100, () => {
					MessageDialog dialog = Gui.Toplevel<MessageDialog> ();
					question = dialog.Text;
					dialog.Respond (response);
					return false;
				});
				window.ProcessEvent (Gdk.EventHelper.New (Gdk.EventType.Delete));
				Assert.Equal ("Do you really want to close the program?", question);
				Assert.True (window.Visible);
				bool ok = response == ResponseType.Ok;
				// After Cancel the process must still be running, so WaitForExit(0) is false.
				// After Ok it must exit within 2000 ms.
				Assert.Equal (ok, Gui.Field<System.Diagnostics.Process> (program, "process").WaitForExit (ok ? 2000 : 0));
			}
		}

		[Fact]
		public void WhenTheTimeRunsOutTheEndDialogOpensWithoutContinue ()
		{
			// A one-second exam with a single exercise borrowed from Gui.Exam makes the time run
			// out quickly.
			Work work = new Work { Title = "Short", LengthInSeconds = 1, WorkType = WorkType.Exam };
			work.Exercises.Add (Gui.Exam.Exercises [2]);
			WorkExecutionForm form = new WorkExecutionForm (work, false);

			// Pumps the event loop until an EndWorkDialog is visible, with 3 as the limit.
			Assert.True (Gui.Pump (() => Window.ListToplevels ().OfType<EndWorkDialog> ().Any (w => w.Visible), 3));
			// Running out of time leaves Continue insensitive, so the work cannot be resumed.
			Assert.False (Gui.Toplevel<EndWorkDialog> ().ContinueButtonSensitive);
			Assert.Equal ("Time left: 00:00:00", Gui.Field<ProgressBar> (form, "pbTime").Text);
		}

		[Fact]
		public void TheTimerOfAWorkEndedBeforeItsTimeStops ()
		{
			Work work = new Work { Title = "Short", LengthInSeconds = 2, WorkType = WorkType.Exam };
			work.Exercises.Add (Gui.Exam.Exercises [2]);
			WorkExecutionForm form = new WorkExecutionForm (work, false);
			// The Delete event opens the end dialog, and ending there stops the work before its
			// two seconds are up.
			form.ProcessEvent (Gdk.EventHelper.New (Gdk.EventType.Delete));
			Gui.Toplevel<EndWorkDialog> ().EndWorkButton.Click ();

			// The method is non-public, so it is invoked by reflection; its bool return tells
			// whether the timer goes on.
			bool timerGoesOn = (bool)typeof(WorkExecutionForm).GetMethod ("UpdateTimeStatusBar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke (form, null);
			Assert.False (timerGoesOn);
		}
	}
}
