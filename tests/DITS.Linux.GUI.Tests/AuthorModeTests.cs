using Gtk;
using Xunit;

namespace DORVEREX.Linux.GUI.Tests
{
	public class AuthorModeTests : GuiTest
	{
		[Fact]
		public void AnAnswerOpensTheNextExercise ()
		{
			WorkExecutionForm form = new WorkExecutionForm (Gui.Practice, false);
			Assert.False (Gui.Field<CheckButton> (form, "cbShowRightAnswer").Visible);
			Gui.Field<Button> (form, "btnAnswer").Click ();
			Assert.Same (Gui.Practice.Exercises [1], Gui.Field<ITestInterfaceGenerator> (form, "activeTestInterfaceGenerator").Exercise);
		}
	}
}
