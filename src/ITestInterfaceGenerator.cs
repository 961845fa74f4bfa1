/*
 * Contract for objects that build a Gtk Widget from an Exercise, produce an Answer from it, and
 * report errors through OnError.
 */
using System;
using Gtk;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;
using DitsOffice;

namespace DORVEREX.Linux.GUI
{
	public interface ITestInterfaceGenerator: IDisposable
	{
		Widget Interface {get;}
		Exercise Exercise {get;}
		event OnTestInterfaceGeneratorError OnError;
		Widget InitializeInterface (Exercise data);
		Answer PrepareAnswer (bool showAnswer);
    	IFunctionClass ExternalApplicationFunctions {get;set;}
	}
}
