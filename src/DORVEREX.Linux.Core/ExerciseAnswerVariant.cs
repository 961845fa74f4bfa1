namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// One choice of a Multiple or OneAnswer exercise; Value is HTML text.
	/// </summary>
	public class ExerciseAnswerVariant
	{
		public string Value { get; set; }
		public bool IsCorrect { get; set; }
	}
}
