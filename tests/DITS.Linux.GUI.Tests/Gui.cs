using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using DORVEREX.Linux.Core;
using Gtk;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace DORVEREX.Linux.GUI.Tests
{
	/// <summary>
	/// Base of the tests that show windows: destroys them all afterwards.
	/// </summary>
	public abstract class GuiTest : IDisposable
	{
		public void Dispose ()
		{
			foreach (Window window in Window.ListToplevels ().Where (w => w.Visible)) {
				window.Destroy ();
			}
			Gui.Pump ();
		}
	}

	/// <summary>
	/// GTK and the program's context, started once for all tests, and ways to reach the screens' parts.
	/// </summary>
	public static class Gui
	{
		static Gui ()
		{
			Application.Init ();
			new ApplicationContext ();
		}

		public static Work Exam {
			get { return ApplicationContext.Current.Works [0]; }
		}

		public static Work Practice {
			get { return ApplicationContext.Current.Works [1]; }
		}

		/// <summary>
		/// Runs GTK's loop until the condition holds or the seconds have passed.
		/// </summary>
		public static bool Pump (Func<bool> until = null, double seconds = 0)
		{
			Stopwatch watch = Stopwatch.StartNew ();
			do {
				while (Application.EventsPending ()) {
					Application.RunIteration ();
				}
				if (until != null && until ()) {
					return true;
				}
				System.Threading.Thread.Sleep (20);
			} while (watch.Elapsed.TotalSeconds < seconds);
			return until == null;
		}

		/// <summary>
		/// The one shown window of the type; a destroyed window stays listed until it is collected.
		/// </summary>
		public static T Toplevel<T> () where T : Window
		{
			return Window.ListToplevels ().OfType<T> ().Single (w => w.Visible);
		}

		public static T Field<T> (object owner, string name)
		{
			for (Type type = owner.GetType (); type != null; type = type.BaseType) {
				FieldInfo field = type.GetField (name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null) {
					return (T)field.GetValue (owner);
				}
			}
			throw new MissingFieldException (owner.GetType ().Name, name);
		}
	}
}
