using System;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// The mark of one answered exercise: grade 1 when correct, 0 when not.
	/// </summary>
	public class WorkResultItem
	{
		public Guid ExerciseId { get; set; }
		public string Title { get; set; }
		public int Grade { get; set; }
		public bool Doubt { get; set; }
	}
}
