using System;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// Writes each entry with its time and level to standard error.
	/// </summary>
	public class Logger
	{
		public void Info (string message)
		{
			Write ("INFO", message, null);
		}

		public void Info (string message, Exception exception)
		{
			Write ("INFO", message, exception);
		}

		public void Error (string message, Exception exception)
		{
			Write ("ERROR", message, exception);
		}

		private void Write (string level, string message, Exception exception)
		{
			Console.Error.WriteLine ("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}", DateTime.Now, level, message, exception);
		}
	}
}
