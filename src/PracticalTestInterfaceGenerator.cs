/*
 * Shows one button that starts the external application for the exercise's type, opening the
 * exercise template file or a new document. PrepareAnswer pulls the application's data, stores the
 * work under a temporary file name and, for non-browser types, reads that file's bytes into the
 * answer. The button must be clicked before PrepareAnswer, which otherwise throws
 * ExternalApplicationException. Dispose closes the application if one was obtained.
 */
using System;
using Gtk;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.ApplicationWrapper;
using System.IO;
using System.Threading;

namespace DORVEREX.Linux.GUI
{
	public class PracticalTestInterfaceGenerator:AbstractTestInterfaceGenerator
	{		
		public PracticalTestInterfaceGenerator ()
		{
		}
		
		public override Widget GenerateInterface (Exercise data)
		{
			Table table = new Table (1, 1, false);
			

			Button btn = new Button ();
			btn.Label =  MainClass.Context.Localizer.GetMessage ("Open external program");
			btn.Clicked += new EventHandler (ButtonClicked);
			table.Attach (btn, 0, 1, 0, 1);
			
			table.ShowAll ();
			return table;
		}

		protected void ButtonClicked (object sender, EventArgs e)
		{
			try {
				// Any failure while getting or opening the application is reported through
				// RaiseError instead of propagating.
				this.ExternalApplicationFunctions = MainClass.Context.ApplicationFactory.GetApplicationFunctions (Exercise.ApplicationType);
				Thread.Sleep(200);
				if (Exercise.Template != null) {
					this.ExternalApplicationFunctions.ApplicationApi.Open (Exercise.Template.TempFile);
				}
				else {
					this.ExternalApplicationFunctions.ApplicationApi.OpenNew(string.Empty);
				}
				Thread.Sleep(200);
			} catch (Exception ex) {
				RaiseError (new ExternalApplicationException ("Can't open external application", ex));
			}
		}

		
		public override Answer PrepareAnswer (bool showAnswer)
		{
			if (this.ExternalApplicationFunctions != null) {
					this.ExternalApplicationFunctions.Data = this.ExternalApplicationFunctions.ApplicationApi.FillData ();
					Answer answer = new Answer ();
		            
					// GetTempFileName creates a temp file; only its base name is kept, e.g.
					// tmpA1B2.tmp becomes tmpA1B2 in the temp path plus the API's extension.
					var filename = Path.GetTempFileName();
					filename = Path.GetTempPath() + Path.GetFileNameWithoutExtension(filename);
					filename += '.' + ExternalApplicationFunctions.ApplicationApi.GetExtension;
					
					if (Exercise.ApplicationType != ApplicationType.Browser) {
						// OpenOffice and NetBeans answers copy the template file instead of saving
						// through the API, so these types need a non-null template.
						if (Exercise.ApplicationType != ApplicationType.OpenOffice && Exercise.ApplicationType != ApplicationType.NetBeans) {
							// Save takes the name by ref, so the file read below is whatever name
							// the API leaves in it.
							this.ExternalApplicationFunctions.ApplicationApi.Save (ref filename);
						} else {
							File.Copy(Exercise.Template.TempFile, filename);
						}
		            	// The whole file is read into answer.Template, sized from the stream
		            	// length.
		            	using (FileStream fs = new FileStream (filename, FileMode.Open)) {
							answer.Template = new byte[fs.Length];
							fs.Read (answer.Template, 0, Convert.ToInt32 (fs.Length));
						}
					}				
					answer.ExternalApplicationAPI = this.ExternalApplicationFunctions;
					answer.FileName = filename;
					return answer;
			}
			else {
				throw new ExternalApplicationException("External application not opened.");
			}
		}
		public override void Dispose()
		{
			if (this.ExternalApplicationFunctions != null) {
				this.ExternalApplicationFunctions.ApplicationApi.Close ();
			}
		}
		
	}
}
