/*
 * Reuses the multiple-answer layout, but every choice is a radio button joined to one shared group
 * whose leader is never placed in the table.
 */
using Gtk;

namespace DORVEREX.Linux.GUI
{
	public class OneAnswerTestInterfaceGenerator: MultipleAnswersTestInterfaceGenerator
	{
		private RadioButton radioButtonGroup = new RadioButton(string.Empty);
		
		public OneAnswerTestInterfaceGenerator ()
		{
		}
		

		protected override ToggleButton GenerateChoiceWidget ()
		{
			return new RadioButton (radioButtonGroup);
		}

	}
}
