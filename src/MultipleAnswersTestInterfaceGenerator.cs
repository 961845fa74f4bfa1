/*
 * Lays out one table row per answer variant, a choice widget on the left and an HTML label across
 * the remaining 19 columns, and remembers which widget belongs to which variant. PrepareAnswer
 * collects the variants whose widgets are active and, when showAnswer is set, colours each widget
 * by whether its variant is correct. Subclasses change the widget kind by overriding
 * GenerateChoiceWidget.
 */
using System;
using Gtk;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;
using System.Collections.Generic;

namespace DORVEREX.Linux.GUI
{
	public class MultipleAnswersTestInterfaceGenerator:AbstractTestInterfaceGenerator
	{
		/// <summary>
		/// Filled by GenerateInterface; calling it again on the same instance adds the new widgets
		/// alongside the old ones.
		/// </summary>
		protected Dictionary<ToggleButton, ExerciseAnswerVariant> referenceDictionary = new Dictionary<ToggleButton, ExerciseAnswerVariant>();

		public MultipleAnswersTestInterfaceGenerator ()
		{
		}
		
		public override Widget GenerateInterface (Exercise data)
		{
			Table table = new Table (Convert.ToUInt32 (data.AnswerVariants.Count), 20, true);
			uint i = 0;

			foreach (ExerciseAnswerVariant variant in data.AnswerVariants) {
				ToggleButton chk = GenerateChoiceWidget ();
				referenceDictionary.Add (chk, variant);
				table.Attach (chk, 0, 1, i, i + 1);
				ExtendedHTML labelVariant = new ExtendedHTML ();
				table.Attach (labelVariant, 1, 20, i, i + 1);
				table.ShowAll ();
				// The variant text is written as HTML through the stream opened by Begin and
				// closed by End with status Ok.
				HTMLStream hs = labelVariant.Begin ();
				hs.Write (variant.Value);
				labelVariant.End (hs, HTMLStreamStatus.Ok);
				i++;
			}
			table.ShowAll ();
			return table;
		}


		
		protected virtual ToggleButton GenerateChoiceWidget ()
		{
			return new CheckButton ();
		}

		
		public override Answer PrepareAnswer (bool showAnswer)
		{
			Answer answer = new Answer ();
			
			foreach (ToggleButton button in referenceDictionary.Keys) 
			{
				ExerciseAnswerVariant variant = referenceDictionary [button];
				if (button.Active) {
					answer.Variants.Add (variant);
				}
				
				// Colour follows the variant's correctness, not the student's choice; with
				// showAnswer false the colours are reset.
				if (showAnswer && variant.IsCorrect) {
					ColorHelper.RecolorContainer (button, ColorHelper.LightGreen, false);
				} 
				else if (showAnswer) {
					ColorHelper.RecolorContainer (button, ColorHelper.DarkRed, false);
				}
				else {
					ColorHelper.ResetContainerColor (button, false);
				}
			}
			return answer;
		}
	}
}
