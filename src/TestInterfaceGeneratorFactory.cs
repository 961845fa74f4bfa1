using System;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// Creates test interface generator based on exercise information
	/// and application state
	/// </summary>
	public class TestInterfaceGeneratorFactory
	{
		/// <summary>
		/// Stateless; every call creates a new generator.
		/// </summary>
		public TestInterfaceGeneratorFactory ()
		{
		}
		
		/// <summary>
		/// Creates ITestInterfaceGenerator based on ExerciseType
		/// </summary>
		/// <param name="type">
		/// A <see cref="ExerciseType"/> describes type of the current exercise
		/// </param>
		/// <returns>
		/// A <see cref="ITestInterfaceGenerator"/> assign generator for target task type
		/// </returns>
		public ITestInterfaceGenerator CreateTestGenerator(DORVEREX.Linux.Core.ExerciseType type)
		{
		    // Each exercise type maps to its own generator; Sort uses the practical generator and
		    // Essay the free-text one. Any other type throws NotSupportedException, so a new type
		    // needs a case here.
		    switch (type)
			{
				case DORVEREX.Linux.Core.ExerciseType.Multiple:
					return new MultipleAnswersTestInterfaceGenerator();
				case DORVEREX.Linux.Core.ExerciseType.OneAnswer:
					return new OneAnswerTestInterfaceGenerator();
				case DORVEREX.Linux.Core.ExerciseType.Phrase:
					return new PhraseTestInterfaceGenerator();
				case DORVEREX.Linux.Core.ExerciseType.Picture:
					return new ImageTestInterfaceGenerator();
				case DORVEREX.Linux.Core.ExerciseType.Sort:
					return new PracticalTestInterfaceGenerator();
				case DORVEREX.Linux.Core.ExerciseType.YesNo:
					return new YesNoTestInterfaceGenerator();					
                case DORVEREX.Linux.Core.ExerciseType.Essay:
					return new FreeTextTestInterfaceGenerator();					      
				default:
					throw new NotSupportedException("There's no test generator implementation appropriate for current test type");
			}
		}
	}
}
