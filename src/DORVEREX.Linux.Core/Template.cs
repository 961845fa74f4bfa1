using System;
using System.IO;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// The file a practical exercise starts from.
	/// </summary>
	public class Template
	{
		private string tempFile;

		public string FileName { get; set; }
		public byte[] Content { get; set; }

		/// <summary>
		/// Written on the first read, with the extension of FileName; later reads return the same path.
		/// </summary>
		public string TempFile {
			get {
				if (tempFile == null) {
					tempFile = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + Path.GetExtension (FileName));
					File.WriteAllBytes (tempFile, Content);
				}
				return tempFile;
			}
		}
	}
}
