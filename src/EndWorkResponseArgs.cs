/*
 * Event data carrying one EndWorkResponseType, set at construction and writable afterward only by
 * subclasses.
 */
using System;

namespace DORVEREX.Linux.GUI
{
	public class EndWorkResponseArgs : EventArgs
	{
		public EndWorkResponseArgs (EndWorkResponseType responseType)
		{
			ResponseType = responseType;
		}
		
		public EndWorkResponseType ResponseType {get; protected set;}
	}
}
