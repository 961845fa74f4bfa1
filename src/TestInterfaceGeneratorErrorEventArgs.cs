using System;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// Arguments for test interface creation error event
	/// </summary>
	public class TestInterfaceGeneratorErrorEventArgs : EventArgs
	{
		#region Constructor
		
		/// <summary>
		/// Wraps the exception raised while creating a test interface.
		/// </summary>
		public TestInterfaceGeneratorErrorEventArgs(Exception exception)
		{
			Exception = exception;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Exception that occured during interface creation
		/// </summary>
		public Exception Exception { get; set; }
		
		#endregion
	}
}
