using System;
using System.Diagnostics;
using System.IO;

namespace DitsOffice
{
	/// <summary>
	/// Runs an outside program on one file as a process.
	/// </summary>
	public class ApplicationApi
	{
		private readonly string program;
		private Process process;
		private string file;

		/// <param name="program">The program's path; a relative one lies beside this program.</param>
		public ApplicationApi (string program)
		{
			this.program = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, program);
		}

		public void Open (string path)
		{
			file = path;
			process = Process.Start (new ProcessStartInfo (program, "\"" + path + "\"") { UseShellExecute = false });
		}

		/// <summary>
		/// Opens a new empty file with the extension of name.
		/// </summary>
		public void OpenNew (string name)
		{
			string path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + Path.GetExtension (name));
			File.WriteAllText (path, string.Empty);
			Open (path);
		}

		/// <summary>
		/// The text of the file; the program must still run.
		/// </summary>
		public string FillData ()
		{
			if (process.HasExited) {
				throw new FillDataCrashedException ("The outside program has ended.");
			}
			return File.ReadAllText (file);
		}

		public string GetExtension {
			get { return Path.GetExtension (file).TrimStart ('.'); }
		}

		public void Save (ref string fileName)
		{
			File.Copy (file, fileName, true);
		}

		public void Close ()
		{
			if (process != null && !process.HasExited) {
				process.Kill ();
			}
		}
	}
}
