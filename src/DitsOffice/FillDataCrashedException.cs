using System;

namespace DitsOffice
{
	/// <summary>
	/// The outside program ended before its data was read.
	/// </summary>
	public class FillDataCrashedException : Exception
	{
		public FillDataCrashedException (string message) : base (message)
		{
		}
	}
}
