using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using DORVEREX.Linux.ApplicationWrapper;
using DORVEREX.Linux.Core.Examination;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// One task of a work. CorrectAnswer is a string for Phrase, Essay and Sort, a bool for YesNo
	/// and a RectangleAnswer for Picture; Multiple and OneAnswer mark their variants instead.
	/// </summary>
	[XmlInclude (typeof(RectangleAnswer))]
	public class Exercise
	{
		public Exercise ()
		{
			AnswerVariants = new List<ExerciseAnswerVariant> ();
		}

		public Guid Id { get; set; }
		public ExerciseType ExerciseType { get; set; }
		public string Title { get; set; }
		public string Definition { get; set; }
		public List<ExerciseAnswerVariant> AnswerVariants { get; private set; }
		public byte[] Image { get; set; }
		public object CorrectAnswer { get; set; }
		public ApplicationType ApplicationType { get; set; }
		public Template Template { get; set; }

		[XmlIgnore]
		public Work Work { get; set; }

		/// <summary>
		/// Marks the answer and records it in the current result of the work, in place of an
		/// earlier answer to this exercise.
		/// </summary>
		public bool RegisterAnswer (Answer answer, bool doubt)
		{
			bool correct = IsCorrect (answer);
			WorkResultItem item = new WorkResultItem { ExerciseId = Id, Title = Title, Grade = correct ? 1 : 0, Doubt = doubt };
			List<WorkResultItem> items = WorkResult.LoadById (Work.WorkResultId).Items;
			int index = items.FindIndex (i => i.ExerciseId == Id);
			if (index < 0) {
				items.Add (item);
			} else {
				items [index] = item;
			}
			return correct;
		}

		private bool IsCorrect (Answer answer)
		{
			switch (ExerciseType) {
			case ExerciseType.Multiple:
			case ExerciseType.OneAnswer:
				return AnswerVariants.All (v => v.IsCorrect == answer.Variants.Contains (v));
			case ExerciseType.Phrase:
			case ExerciseType.Essay:
				return string.Equals ((answer.AnswerText ?? string.Empty).Trim (), ((string)CorrectAnswer).Trim (), StringComparison.OrdinalIgnoreCase);
			case ExerciseType.YesNo:
				return answer.YesNoAnswer == (bool)CorrectAnswer;
			case ExerciseType.Picture:
				RectangleAnswer rectangle = (RectangleAnswer)CorrectAnswer;
				Point click = answer.ImageAnswer;
				return click.X >= rectangle.Point1.X && click.X <= rectangle.Point2.X
					&& click.Y >= rectangle.Point1.Y && click.Y <= rectangle.Point2.Y;
			case ExerciseType.Sort:
				if (answer.ExternalApplicationAPI == null || answer.ExternalApplicationAPI.Data == null) {
					throw new ExaminationException ("The outside program handed in no data.");
				}
				return answer.ExternalApplicationAPI.Data.Contains ((string)CorrectAnswer);
			default:
				throw new NotSupportedException ("There's no answer rule for " + ExerciseType);
			}
		}
	}
}
