using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// A timed set of exercises; WorkResultId names its current result.
	/// </summary>
	public class Work
	{
		public Work ()
		{
			Exercises = new List<Exercise> ();
		}

		public string Title { get; set; }
		public WorkType WorkType { get; set; }
		public int LengthInSeconds { get; set; }
		public int MaxGrade { get; set; }
		public List<Exercise> Exercises { get; private set; }

		[XmlIgnore]
		public Guid WorkResultId { get; set; }

		public void RegisterWorkExecution (string userIdentifier)
		{
			WorkResultId = new WorkResult (this, userIdentifier).Id;
		}

		/// <summary>
		/// Grades the current result: MaxGrade times the share of exercises answered correctly,
		/// rounded half up.
		/// </summary>
		public void RegisterEndOfWork ()
		{
			WorkResult result = WorkResult.LoadById (WorkResultId);
			double grade = (double)MaxGrade * result.Items.Sum (i => i.Grade) / Exercises.Count;
			result.Grade = (int)Math.Round (grade, MidpointRounding.AwayFromZero);
		}
	}
}
