using System;
using Gtk;
using DORVEREX.Linux.Core;
using DitsOffice;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// Base of the exercise screens: keeps the exercise and its widget, and reports a failure to
	/// build the widget through OnError.
	/// </summary>
	public abstract class AbstractTestInterfaceGenerator : ITestInterfaceGenerator
	{
		public Widget Interface { get; private set; }
		public Exercise Exercise { get; private set; }
		public IFunctionClass ExternalApplicationFunctions { get; set; }

		public event OnTestInterfaceGeneratorError OnError;

		public Widget InitializeInterface (Exercise data)
		{
			Exercise = data;
			try {
				Interface = GenerateInterface (data);
			} catch (Exception ex) {
				RaiseError (ex);
			}
			return Interface;
		}

		public abstract Widget GenerateInterface (Exercise data);

		public abstract Answer PrepareAnswer (bool showAnswer);

		protected void RaiseError (Exception exception)
		{
			if (OnError != null) {
				OnError (this, new TestInterfaceGeneratorErrorEventArgs (exception));
			}
		}

		public virtual void Dispose ()
		{
		}
	}
}
