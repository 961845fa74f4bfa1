/*
 * Builds a one-row answer panel with a localized caption and a text box, then turns whatever the
 * student typed into an Answer that also carries the generator's current external-application
 * functions.
 */
using System;
using Gtk;
using DORVEREX.Linux.Core;

namespace DORVEREX.Linux.GUI
{
	public class FreeTextTestInterfaceGenerator:AbstractTestInterfaceGenerator
	{
		private TextView textView;
		
		public FreeTextTestInterfaceGenerator ()
		{
		}
		
		public override Widget GenerateInterface (Exercise data)
		{
			Table table = new Table (1, 10, true);
			
			Label title = new Label (MainClass.Context.Localizer.GetMessage ("Answer"));
			table.Attach (title, 0, 1, 0, 1);
			textView = new TextView ();
			table.Attach (textView, 1, 5, 0, 1);
			table.ShowAll ();
			return table;
		}
		
		/// <summary>
		/// GenerateInterface must run first, because textView is only created there; the whole
		/// buffer text is copied as is, including empty text.
		/// </summary>
		public override Answer PrepareAnswer (bool showAnswer)
		{
			Answer answer = new Answer ();
			answer.AnswerText = textView.Buffer.Text;
			answer.ExternalApplicationAPI = this.ExternalApplicationFunctions;
			return answer;
		}
	}
}
