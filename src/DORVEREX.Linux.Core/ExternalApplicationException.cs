using System;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// The outside program of a practical exercise could not be used.
	/// </summary>
	public class ExternalApplicationException : Exception
	{
		public ExternalApplicationException (string message) : base (message)
		{
		}

		public ExternalApplicationException (string message, Exception innerException) : base (message, innerException)
		{
		}
	}
}
