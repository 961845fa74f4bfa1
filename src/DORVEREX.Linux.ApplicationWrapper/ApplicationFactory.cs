using System;
using System.Collections.Generic;
using System.Configuration;
using DitsOffice;

namespace DORVEREX.Linux.ApplicationWrapper
{
	/// <summary>
	/// Hands out the outside programs named in the program's settings, one appSetting per
	/// application type, and closes those still open when disposed.
	/// </summary>
	public class ApplicationFactory : IDisposable
	{
		private readonly List<IFunctionClass> opened = new List<IFunctionClass> ();

		public IFunctionClass GetApplicationFunctions (ApplicationType type)
		{
			IFunctionClass functions = new FunctionClass (new ApplicationApi (ConfigurationManager.AppSettings [type.ToString ()]));
			opened.Add (functions);
			return functions;
		}

		public void Dispose ()
		{
			opened.ForEach (functions => functions.ApplicationApi.Close ());
		}
	}
}
