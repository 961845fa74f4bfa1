/*
 * Supplies the input for phrase exercises: GenerateInterface puts a localized label beside the
 * phraseEntry field, and PrepareAnswer copies that same entry's text into an Answer together with
 * ExternalApplicationFunctions.
 */
using Gtk;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;

namespace DORVEREX.Linux.GUI
{
	public class PhraseTestInterfaceGenerator : AbstractTestInterfaceGenerator
	{
		#region Fields
		
		protected Entry phraseEntry = new Entry();
		
		#endregion
		
		#region Constructor
		
		public PhraseTestInterfaceGenerator () : base()
		{
		}
		
		#endregion

		#region ITestInterfaceGenerator implementation 
		
		public override Widget GenerateInterface (Exercise data)
		{
			Table table = new Table(1, 10, true);
			Label label = new Label(MainClass.Context.Localizer.GetMessage("Answer"));
			table.Attach(label, 0, 1, 0, 1);
			// In the homogeneous 10-column table the label takes column 0 and the entry takes
			// columns 1 to 5.
			table.Attach(phraseEntry, 1, 5, 0, 1);
			table.ShowAll();
			return table;
		}
		
		public override Answer PrepareAnswer(bool showAnswer)
		{
			Answer answer = new Answer();
			answer.AnswerText = this.phraseEntry.Text;
			answer.ExternalApplicationAPI = ExternalApplicationFunctions;
			
			return answer;
		}
		
		#endregion
	}
}
