using DORVEREX.Linux.Core;

namespace DORVEREX.Linux.GUI
{
	public class MainClass
	{
		/// <summary>
		/// The program's ApplicationContext, the same as ApplicationContext.Current.
		/// </summary>
		public static ApplicationContext Context {
			get { return ApplicationContext.Current; }
		}

		public static void Main (string[] args)
		{
			Gtk.Application.Init ();
			new ApplicationContext ();
			new MainWindow ().ShowAll ();
			Gtk.Application.Run ();
		}
	}
}
