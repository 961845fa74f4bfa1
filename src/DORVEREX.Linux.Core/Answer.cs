using System.Collections.Generic;
using System.Drawing;
using DitsOffice;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// What a learner entered for one exercise; each exercise type reads its own members.
	/// </summary>
	public class Answer
	{
		public Answer ()
		{
			Variants = new List<ExerciseAnswerVariant> ();
		}

		public string AnswerText { get; set; }
		public IFunctionClass ExternalApplicationAPI { get; set; }
		public List<ExerciseAnswerVariant> Variants { get; private set; }
		public Point ImageAnswer { get; set; }
		public bool YesNoAnswer { get; set; }
		public byte[] Template { get; set; }
		public string FileName { get; set; }
	}
}
