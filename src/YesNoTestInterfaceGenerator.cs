/*
 * Offers a yes/no choice as two radio buttons in one group. PrepareAnswer records whether Yes is
 * active and, when showAnswer is set, colours the correct option green and the other red;
 * otherwise both colours are reset. GenerateInterface must run first, since it creates both
 * buttons.
 */
using Gtk;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;

namespace DORVEREX.Linux.GUI
{
	public class YesNoTestInterfaceGenerator: AbstractTestInterfaceGenerator
	{
		RadioButton rbYes;
		RadioButton rbNo;
		
		public YesNoTestInterfaceGenerator ()
		{
		}
		
		public override Widget GenerateInterface (Exercise data)
		{
			Table table = new Table (2, 1, true);
			
			rbYes = new RadioButton (MainClass.Context.Localizer.GetMessage ("yes"));
			table.Attach (rbYes, 0, 1, 0, 1);
			// Passing rbYes makes No join its group, so only one of the two is active at any time.
			rbNo = new RadioButton (rbYes, MainClass.Context.Localizer.GetMessage ("no"));
			table.Attach (rbNo, 0, 1, 1, 2);
			
			table.ShowAll ();
			return table;
		}

		public override Answer PrepareAnswer (bool showAnswer)
		{
			Answer answer = new Answer ();
			answer.YesNoAnswer = rbYes.Active;
			if (showAnswer) {
				// CorrectAnswer must hold a bool here; the cast throws for any other value.
				if ((bool)Exercise.CorrectAnswer) {
					ColorHelper.RecolorContainer (rbYes, ColorHelper.LightGreen);
					ColorHelper.RecolorContainer (rbNo, ColorHelper.DarkRed);
				} else {
					ColorHelper.RecolorContainer (rbYes, ColorHelper.DarkRed);
					ColorHelper.RecolorContainer (rbNo, ColorHelper.LightGreen);
				}
			}
			else {
				ColorHelper.ResetContainerColor (rbYes);
				ColorHelper.ResetContainerColor (rbNo);				
			}
			answer.ExternalApplicationAPI = this.ExternalApplicationFunctions;
			return answer;
		}
	}
}
