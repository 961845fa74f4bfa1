namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// Kind of an exercise; each kind has its own screen and answer rule.
	/// </summary>
	public enum ExerciseType
	{
		Multiple, OneAnswer, Phrase, Picture, Sort, YesNo, Essay
	}
}
