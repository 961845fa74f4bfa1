/*
 * Unit tests for how Exercise.RegisterAnswer judges each exercise type and how answers feed the
 * stored work result. xUnit builds a fresh instance per test, so every test gets its own Work with
 * a maximum grade of 10 and an execution registered for "learner". Exercises are attached to that
 * work through Add. The last test reads the result back through the work's WorkResultId.
 */
using System.Drawing;
using System.Linq;
using DitsOffice;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.Core.Examination;
using Xunit;

namespace DORVEREX.Linux.GUI.Tests
{
	public class ExerciseRulesTests
	{
		/// <summary>
		/// A maximum grade of 10 is the scale the final grade in the last test is computed on.
		/// </summary>
		private readonly Work work = new Work { MaxGrade = 10 };

		/// <summary>
		/// Links the exercise both ways, through its Work property and the work's Exercises list,
		/// and gives it a fresh Guid, so the exercise count used for the grade equals the number of
		/// Add calls.
		/// </summary>
		private Exercise Add (ExerciseType type, object correctAnswer)
		{
			Exercise exercise = new Exercise { ExerciseType = type, CorrectAnswer = correctAnswer, Work = work, Id = System.Guid.NewGuid () };
			work.Exercises.Add (exercise);
			return exercise;
		}

		public ExerciseRulesTests ()
		{
			// Runs before every test so answers have an execution to be recorded in; the last test
			// loads that result through work.WorkResultId.
			work.RegisterWorkExecution ("learner");
		}

		[Fact]
		public void ChoicesAreCorrectOnlyWhenExactlyTheRightVariantsAreChosen ()
		{
			// No CorrectAnswer here: correctness comes from the variants' IsCorrect flags, which
			// mark variants 0 and 2.
			Exercise exercise = Add (ExerciseType.Multiple, null);
			exercise.AnswerVariants.AddRange (new[] {
				new ExerciseAnswerVariant { IsCorrect = true },
				new ExerciseAnswerVariant { IsCorrect = false },
				new ExerciseAnswerVariant { IsCorrect = true }
			});
			Answer all = new Answer ();
			all.Variants.AddRange (exercise.AnswerVariants.Where (v => v.IsCorrect));
			Answer missing = new Answer ();
			missing.Variants.Add (exercise.AnswerVariants [0]);
			Answer extra = new Answer ();
			extra.Variants.AddRange (exercise.AnswerVariants);

			// all picks {0, 2} and passes; missing picks only {0}; extra picks {0, 1, 2} and
			// includes the wrong variant 1. A subset and a superset both fail.
			Assert.True (exercise.RegisterAnswer (all, false));
			Assert.False (exercise.RegisterAnswer (missing, false));
			Assert.False (exercise.RegisterAnswer (extra, false));
		}

		[Fact]
		public void TextIsComparedTrimmedAndIgnoringCase ()
		{
			Exercise exercise = Add (ExerciseType.Essay, " William Shakespeare ");
			// Trimming both sides and ignoring case makes " William Shakespeare " equal "william
			// SHAKESPEARE\n". A partial match fails, and an answer with no text is rejected
			// without throwing.
			Assert.True (exercise.RegisterAnswer (new Answer { AnswerText = "william SHAKESPEARE\n" }, false));
			Assert.False (exercise.RegisterAnswer (new Answer { AnswerText = "Shakespeare" }, false));
			Assert.False (exercise.RegisterAnswer (new Answer (), false));
		}

		[Fact]
		public void APictureClickCountsInsideTheRectangleAndOnItsEdges ()
		{
			// The rectangle spans x 10..30 and y 20..40. Both corners count, while (31, 30) is one
			// past the right edge and (20, 19) one above the top.
			Exercise exercise = Add (ExerciseType.Picture, new RectangleAnswer { Point1 = new Point (10, 20), Point2 = new Point (30, 40) });
			Assert.True (exercise.RegisterAnswer (new Answer { ImageAnswer = new Point (10, 20) }, false));
			Assert.True (exercise.RegisterAnswer (new Answer { ImageAnswer = new Point (30, 40) }, false));
			Assert.False (exercise.RegisterAnswer (new Answer { ImageAnswer = new Point (31, 30) }, false));
			Assert.False (exercise.RegisterAnswer (new Answer { ImageAnswer = new Point (20, 19) }, false));
		}

		[Fact]
		public void YesNoMustMatch ()
		{
			Exercise exercise = Add (ExerciseType.YesNo, false);
			Assert.True (exercise.RegisterAnswer (new Answer { YesNoAnswer = false }, false));
			Assert.False (exercise.RegisterAnswer (new Answer { YesNoAnswer = true }, false));
		}

		[Fact]
		public void APracticalAnswerMustContainTheRightTextAndNeedsTheProgramsData ()
		{
			// Sort exercises are judged from the text the outside program hands over through
			// ExternalApplicationAPI. "The capital is Paris." contains "Paris" and passes. "paris"
			// fails, so this check is case-sensitive. An Answer with no API throws
			// ExaminationException rather than returning false.
			Exercise exercise = Add (ExerciseType.Sort, "Paris");
			IFunctionClass functions = new FunctionClass (null) { Data = "The capital is Paris." };
			Assert.True (exercise.RegisterAnswer (new Answer { ExternalApplicationAPI = functions }, false));
			functions.Data = "paris";
			Assert.False (exercise.RegisterAnswer (new Answer { ExternalApplicationAPI = functions }, false));
			Assert.Throws<ExaminationException> (() => exercise.RegisterAnswer (new Answer (), false));
		}

		[Fact]
		public void AnsweringAgainReplacesTheItemAndTheGradeIsRoundedHalfUp ()
		{
			Exercise first = Add (ExerciseType.YesNo, true);
			Add (ExerciseType.YesNo, true);
			Add (ExerciseType.YesNo, true);
			Add (ExerciseType.YesNo, true);
			// The same exercise is answered twice, first wrongly with true as the second argument,
			// then rightly with false.
			first.RegisterAnswer (new Answer { YesNoAnswer = false }, true);
			first.RegisterAnswer (new Answer { YesNoAnswer = true }, false);

			WorkResult result = WorkResult.LoadById (work.WorkResultId);
			// Single proves the second answer replaced the first item instead of adding one, and
			// its Grade and Doubt come from that second call.
			WorkResultItem item = result.Items.Single ();
			Assert.Equal (1, item.Grade);
			Assert.False (item.Doubt);
			work.RegisterEndOfWork ();
			// One right answer out of four exercises on a scale of 10 is 10 × 1 / 4 = 2.5, which
			// rounds half up to 3.
			Assert.Equal (3, result.Grade);
		}
	}
}
