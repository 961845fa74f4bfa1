/*
 * GUI tests that drive a WorkExecutionForm over Gui.Exam through its private widgets, read by
 * name. Open clicks an exercise's button and returns the form's active interface generator.
 * GiveRightAnswer fills that generator's widgets from the exercise's CorrectAnswer. Answer clicks
 * the answer button and returns the result label text. The tests check each exercise's display,
 * correct and incorrect marking, showing the right answer, doubt colouring and the results form,
 * and read stored grades through Gui.Exam.WorkResultId.
 */
using System.Collections.Generic;
using System.Linq;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;
using Gtk;
using Xunit;

namespace DORVEREX.Linux.GUI.Tests
{
	public class WorkExecutionTests : GuiTest
	{
		private readonly WorkExecutionForm form;

		public WorkExecutionTests ()
		{
			// Each test builds a new form over the same Gui.Exam.
			form = new WorkExecutionForm (Gui.Exam, false);
		}

		/// <summary>
		/// Indexes count from 0 in button order, which the first test shows matches the order of
		/// Gui.Exam.Exercises.
		/// </summary>
		private ITestInterfaceGenerator Open (int index)
		{
			((Button)Gui.Field<HButtonBox> (form, "hbButtons").Children [index]).Click ();
			return Gui.Field<ITestInterfaceGenerator> (form, "activeTestInterfaceGenerator");
		}

		private string Answer ()
		{
			Gui.Field<Button> (form, "btnAnswer").Click ();
			// The label is read right after the click, so the judgement must already be shown once
			// Click returns.
			return Gui.Field<MessageableLabel> (form, "lblTestResults").Text;
		}

		private static void GiveRightAnswer (ITestInterfaceGenerator generator)
		{
			Exercise exercise = generator.Exercise;
			switch (exercise.ExerciseType) {
			// Both choice types set each toggle active exactly when its variant is correct.
			case ExerciseType.Multiple:
			case ExerciseType.OneAnswer:
				foreach (var pair in Gui.Field<Dictionary<ToggleButton, ExerciseAnswerVariant>> (generator, "referenceDictionary")) {
					pair.Key.Active = pair.Value.IsCorrect;
				}
				break;
			case ExerciseType.Phrase:
				Gui.Field<Entry> (generator, "phraseEntry").Text = (string)exercise.CorrectAnswer;
				break;
			case ExerciseType.Essay:
				Gui.Field<TextView> (generator, "textView").Buffer.Text = (string)exercise.CorrectAnswer;
				break;
			case ExerciseType.YesNo:
				Gui.Field<RadioButton> (generator, (bool)exercise.CorrectAnswer ? "rbYes" : "rbNo").Active = true;
				break;
			case ExerciseType.Picture:
				// No click event is simulated: the private lastClick field is set directly to
				// (130, 50), which the first test expects to fall inside the right area.
				typeof(ImageTestInterfaceGenerator).GetField ("lastClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.SetValue (generator, new System.Drawing.Point (130, 50));
				break;
			}
		}

		[Fact]
		public void EachExerciseOpensFromItsButtonAndItsRightAnswerIsMarkedCorrect ()
		{
			var buttons = Gui.Field<HButtonBox> (form, "hbButtons").Children;
			int answered = 0;
			for (int i = 0; i < buttons.Length; i++) {
				ITestInterfaceGenerator generator = Open (i);
				Exercise exercise = Gui.Exam.Exercises [i];
				Assert.Same (exercise, generator.Exercise);
				Assert.Equal (exercise.Title, Gui.Field<Label> (form, "lblExerciseName").Text);
				// The definition is shown with markup removed; the regex drops everything from "<"
				// to the next ">".
				Assert.Equal (System.Text.RegularExpressions.Regex.Replace (exercise.Definition, "<[^>]*>", ""), Gui.Field<ExtendedHTML> (form, "htmlExerciseDefinition").Text);
				Assert.Same (generator.Interface, Gui.Field<Table> (form, "tblContainer").Children.Single ());
				// Sort exercises are skipped because they are judged from an outside program's
				// data.
				if (exercise.ExerciseType == ExerciseType.Sort) {
					continue;
				}
				GiveRightAnswer (generator);
				Assert.Equal ("Answer is correct", Answer ());
				answered++;
				// An answered exercise's button gets "☑" and its 1-based number, and the progress
				// bar counts answered exercises out of 7.
				Assert.Equal ("☑ " + (i + 1), ((Button)buttons [i]).Label);
				Assert.Equal (answered + "/7", Gui.Field<ProgressBar> (form, "pbExercises").Text);
			}
			// Six answered exercises graded 1 each sum to 6; the skipped Sort exercise adds
			// nothing.
			Assert.Equal (6, WorkResult.LoadById (Gui.Exam.WorkResultId).Items.Sum (item => item.Grade));
		}

		[Fact]
		public void AWrongAnswerIsMarkedIncorrectAndShowRightAnswerShowsIt ()
		{
			// Show right answer is turned on before answering, so the colours and label below
			// appear.
			Gui.Field<CheckButton> (form, "cbShowRightAnswer").Active = true;

			var choices = Gui.Field<Dictionary<ToggleButton, ExerciseAnswerVariant>> (Open (0), "referenceDictionary");
			choices.Keys.First ().Active = true;
			Assert.Equal ("Answer is incorrect", Answer ());
			foreach (var pair in choices) {
				// Correct variants are painted light green and every other variant dark red.
				Gdk.Color colour = pair.Value.IsCorrect ? ColorHelper.LightGreen : ColorHelper.DarkRed;
				Assert.True (colour.Equal (pair.Key.Style.Base (StateType.Normal)));
			}

			// Exercise 2 takes a phrase; "dir" is wrong and the label then gives "ls".
			Gui.Field<Entry> (Open (2), "phraseEntry").Text = "dir";
			Assert.Equal ("Answer is incorrect", Answer ());
			Assert.Equal ("Right answer: ls", Gui.Field<MessageableLabel> (form, "lblRightAnswer").Text);

			Open (3);
			// Answering the picture with no click is incorrect. The test then expects tmp.png to
			// show CadetBlue at (120, 40).
			Assert.Equal ("Answer is incorrect", Answer ());
			using (var picture = new System.Drawing.Bitmap ("tmp.png")) {
				Assert.Equal (System.Drawing.Color.CadetBlue.ToArgb (), picture.GetPixel (120, 40).ToArgb ());
			}
		}

		[Fact]
		public void DoubtPaintsTheExerciseButtonOrange ()
		{
			Open (5);
			// Doubt is set and answered with no answer given: the button turns orange and the only
			// stored item has Doubt true.
			Gui.Field<CheckButton> (form, "cbDoubt").Active = true;
			Answer ();
			Button button = Gui.Field<Button> (form, "activeExerciseButton");
			Assert.True (ColorHelper.Orange.Equal (button.Style.Background (StateType.Normal)));
			Assert.True (WorkResult.LoadById (Gui.Exam.WorkResultId).Items.Single ().Doubt);
		}

		[Fact]
		public void ShowResultsEndsTheWorkAndListsItsItemsAndGrade ()
		{
			GiveRightAnswer (Open (1));
			Answer ();
			GiveRightAnswer (Open (2));
			Answer ();
			Gui.Field<Button> (form, "btnEndWork").Click ();
			Gui.Toplevel<EndWorkDialog> ().ShowResultsButton.Click ();

			WorkResultsForm results = Gui.Toplevel<WorkResultsForm> ();
			// Two right answers out of 7 on a scale of 10 is 10 × 2 / 7 ≈ 2.86, which rounds to 3
			// and is shown as "3/10".
			Assert.Equal ("3/10", Gui.Field<Label> (results, "lblGrade").Text);
			// One row per stored item, here the two answered exercises.
			Assert.Equal (2, Gui.Field<NodeStore> (results, "store").Cast<object> ().Count ());
			Assert.False (form.Visible);
		}
	}
}
