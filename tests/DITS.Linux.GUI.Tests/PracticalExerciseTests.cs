/*
 * Drives a practical exercise of the exam from start to end. Each test opens the form, clicks the
 * fifth button of hbButtons and reads the screen's private fields by reflection. The tests start
 * the real outside program and edit its file directly, then check what the form shows when
 * answering while the program runs, before it is opened and after it is killed.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using DitsOffice;
using DORVEREX.Linux.UIExtensions;
using Gtk;
using Xunit;

namespace DORVEREX.Linux.GUI.Tests
{
	public class PracticalExerciseTests : GuiTest
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own form.
		/// </summary>
		private readonly WorkExecutionForm form = new WorkExecutionForm (Gui.Exam, false);
		private readonly ITestInterfaceGenerator generator;

		public PracticalExerciseTests ()
		{
			((Button)Gui.Field<HButtonBox> (form, "hbButtons").Children [4]).Click ();
			generator = Gui.Field<ITestInterfaceGenerator> (form, "activeTestInterfaceGenerator");
		}

		private Process OpenProgram ()
		{
			((Button)((Table)generator.Interface).Children.Single ()).Click ();
			return Gui.Field<Process> (generator.ExternalApplicationFunctions.ApplicationApi, "process");
		}

		private void Answer ()
		{
			Gui.Field<Button> (form, "btnAnswer").Click ();
		}

		[Fact]
		public void TheEditedFileIsHandedInAndMarkedAndTheProgramIsClosed ()
		{
			Process program = OpenProgram ();
			Assert.False (program.HasExited);
			// Appending the expected text to the template's temp file lets the hand-in read a
			// correct answer.
			File.AppendAllText (generator.Exercise.Template.TempFile, "Paris\n");
			Answer ();
			Assert.Equal ("Answer is correct", Gui.Field<MessageableLabel> (form, "lblTestResults").Text);
			// WaitForExit returning true within two seconds shows that answering closed the
			// program.
			Assert.True (program.WaitForExit (2000));
		}

		[Fact]
		public void AnswerBeforeOpeningOrAfterTheProgramEndedIsRefused ()
		{
			MessageableLabel message = Gui.Field<MessageableLabel> (form, "lblMessage");
			Answer ();
			Assert.Equal ("External application closed", message.Text);

			Process program = OpenProgram ();
			// Waiting after the kill makes HasExited true, so the second answer meets the
			// ended-program case rather than the unopened one.
			program.Kill ();
			program.WaitForExit ();
			Answer ();
			Assert.Equal ("You closed application. Program can't reopen it.", message.Text);
		}
	}
}
