/*
 * Builds the services the whole program shares and publishes itself as ApplicationContext.Current,
 * so any code reaches the messages, log, user, outside programs and works without passing them
 * around. The works are read from works.xml beside the program during construction, so a missing
 * or malformed file makes the constructor throw before Current is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DORVEREX.Linux.ApplicationWrapper;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// What the whole program shares: messages, log, user, outside programs and the works of
	/// works.xml beside the program.
	/// </summary>
	public class ApplicationContext : IDisposable
	{
		public ApplicationContext ()
		{
			Localizer = new Localizer ();
			Logger = new Logger ();
			User = new User (Environment.UserName);
			ApplicationFactory = new ApplicationFactory ();
			XmlSerializer serializer = new XmlSerializer (typeof(List<Work>), new XmlRootAttribute ("Works"));
			using (Stream stream = File.OpenRead (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "works.xml"))) {
				Works = (List<Work>)serializer.Deserialize (stream);
			}
			// Work is XmlIgnore on Exercise, so each exercise gets its work back here;
			// Exercise.RegisterAnswer needs it to find the work's current result.
			foreach (Work work in Works) {
				work.Exercises.ForEach (exercise => exercise.Work = work);
			}
			Current = this;
		}

		public static ApplicationContext Current { get; private set; }

		public Localizer Localizer { get; private set; }
		public Logger Logger { get; private set; }
		public User User { get; private set; }
		public ApplicationFactory ApplicationFactory { get; private set; }
		public List<Work> Works { get; private set; }

		/// <summary>
		/// Disposing closes every outside program the factory handed out.
		/// </summary>
		public void Dispose ()
		{
			ApplicationFactory.Dispose ();
		}
	}
}
