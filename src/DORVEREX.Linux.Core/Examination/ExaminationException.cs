using System;

namespace DORVEREX.Linux.Core.Examination
{
	/// <summary>
	/// An answer could not be marked.
	/// </summary>
	public class ExaminationException : Exception
	{
		public ExaminationException (string message) : base (message)
		{
		}
	}
}
