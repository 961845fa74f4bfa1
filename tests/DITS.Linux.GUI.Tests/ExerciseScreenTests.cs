/*
 * Checks two behaviors of the exercise screens: in author mode an answer moves the form to the
 * next exercise, and a screen that fails to build reports its exception through OnError instead of
 * throwing.
 */
using System;
using DORVEREX.Linux.Core;
using Gtk;
using Xunit;

namespace DORVEREX.Linux.GUI.Tests
{
	public class ExerciseScreenTests : GuiTest
	{
		[Fact]
		public void InAuthorModeAnAnswerOpensTheNextExercise ()
		{
			WorkExecutionForm form = new WorkExecutionForm (Gui.Practice, false);
			Assert.False (Gui.Field<CheckButton> (form, "cbShowRightAnswer").Visible);
			Gui.Field<Button> (form, "btnAnswer").Click ();
			Assert.Same (Gui.Practice.Exercises [1], Gui.Field<ITestInterfaceGenerator> (form, "activeTestInterfaceGenerator").Exercise);
		}

		[Fact]
		public void AScreenThatCannotBeBuiltIsReportedNotThrown ()
		{
			// The exercise carries nothing but its type, so building the Picture screen throws;
			// InitializeInterface catches it, raises OnError and returns null because Interface
			// was never set.
			ITestInterfaceGenerator generator = new TestInterfaceGeneratorFactory ().CreateTestGenerator (ExerciseType.Picture);
			Exception reported = null;
			generator.OnError += (sender, args) => reported = args.Exception;
			Assert.Null (generator.InitializeInterface (new Exercise { ExerciseType = ExerciseType.Picture }));
			Assert.IsType<ArgumentNullException> (reported);
		}
	}
}
