namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// An exam shows results; author mode opens the next exercise after each answer.
	/// </summary>
	public enum WorkType
	{
		AuthorMode, Exam
	}
}
