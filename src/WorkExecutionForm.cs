/*
 * Runs one work in a modal window. Build creates and wires the widgets, and the Show at its end
 * triggers Localize and WindowShown, which add one numbered button per exercise, open the first
 * exercise and start a one-second countdown. Clicking a button swaps that exercise's generator
 * widget into tblContainer, and interfaceCache keeps generators by exercise Id so a revisit reuses
 * the same one. The Answer button registers the active generator's answer, shows the outcome and
 * counts distinct answered exercises. The End work button, closing the window and the countdown
 * reaching zero all open EndWorkDialog, whose reply can end the work.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using Gtk;

using Mono.Unix;

using DORVEREX.Linux.UIExtensions;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.Core.Examination;

namespace DORVEREX.Linux.GUI
{
	public partial class WorkExecutionForm : LocalizableWindow
	{
		#region Keys for ButtonData
		
        /// <summary>
        /// Key under which WindowShown stores the list of already answered exercise Ids in
        /// pbExercises.Data; UpdateExerciseProgressBar reads the list through the same key.
        /// </summary>
        private const string answeredExercisesKey = "answeredExercises";

        #endregion

        /// <summary>
        /// Generator of the exercise now on screen; ExerciseButtonClicked sets it, and the Answer
        /// handler uses it for PrepareAnswer and for its Exercise.
        /// </summary>
        protected ITestInterfaceGenerator activeTestInterfaceGenerator;
        /// <summary>
        /// Maps exercise Id to its generator, so each exercise's generator is created and given the
        /// OnError handler only on its first visit.
        /// </summary>
        protected Hashtable interfaceCache = new Hashtable();
        /// <summary>
        /// Button drawn in the Selected state; ExerciseButtonClicked returns the previous one to
        /// Normal, and the Answer handler relabels and recolors it.
        /// </summary>
        protected Gtk.Button activeExerciseButton = null;
        protected Work Work = null;

        /// <summary>
        /// When true, WindowShown skips RegisterWorkExecution.
        /// </summary>
        protected bool IsRepeat = false;
        
        private ExtendedHTML htmlExerciseDefinition;
        private bool ignoreClick = false;
        /// <summary>
        /// Non-null while an end-work dialog exists; EndWorkClickedHandler reuses it, and
        /// EndWorkDialogHandler destroys it and clears the field.
        /// </summary>
        private EndWorkDialog activeCloseDialog = null;

        /// <summary>
        /// The widget fields below are created and laid out by Build.
        /// </summary>
        private Gtk.VBox vbContainer;
        private Gtk.HBox hboxTopButtons;
        private Gtk.VBox vbox1;
        private Gtk.ProgressBar pbTime;
        private Gtk.ProgressBar pbExercises;
        private Gtk.Button btnEndWork;
        private Gtk.ScrolledWindow swButtons;
        private Gtk.HButtonBox hbButtons;
        private Gtk.Frame frmExerciseDefinition;
        private Gtk.Alignment GtkAlignment1;
        private Gtk.Alignment alignment1;
        private Gtk.Label lblExerciseName;
        private Gtk.ScrolledWindow GtkScrolledWindow;
        private Gtk.Table tblContainer;
        private Gtk.Table tblBottomButtons;
        private Gtk.Button btnAnswer;
        private Gtk.CheckButton cbDoubt;
        private Gtk.CheckButton cbShowRightAnswer;
        private MessageableLabel lblRightAnswer;
        private MessageableLabel lblTestResults;
        private MessageableLabel lblMessage;

        public WorkExecutionForm (Work work, bool isRepeat)
		{
            this.Work = work;
            this.IsRepeat = isRepeat;
            this.Shown += this.WindowShown;
            // Build ends with Show, which raises Shown: the base class's handler runs Localize,
            // and then WindowShown runs. Both happen before the lines below, so WindowShown sees
            // every widget but runs before the constructor's later settings.
            this.Build ();
            // Clears the placeholder text that Build put in lblMessage.
            lblMessage.Text = string.Empty;
            // Starts the exercise counter at 0 of the total, e.g. "0/12" for twelve exercises.
            this.UpdateExerciseProgressBarText(0, Work.Exercises.Count);
            // The right-answer checkbox is hidden in author mode, but its Active value still goes
            // to PrepareAnswer.
            if (Work.WorkType == WorkType.AuthorMode)
            {
                this.cbShowRightAnswer.Visible = false;
            }
            else
            {
                this.cbShowRightAnswer.Visible = true;
            }
		}

        /// <summary>
        /// Called from the base class's Shown handler after Build; it replaces the catalog texts
        /// that Build set on the two buttons and two checkboxes with the localizer's messages.
        /// </summary>
        protected override void Localize()
        {
            this.btnEndWork.SetLabel(ApplicationContext.Current.Localizer.GetMessage("End work"));
            this.btnAnswer.SetLabel(ApplicationContext.Current.Localizer.GetMessage("Answer"));
            this.cbDoubt.Label = MainClass.Context.Localizer.GetMessage("I have doubt");
            this.cbShowRightAnswer.Label = MainClass.Context.Localizer.GetMessage("Show right answer");
        }

        protected virtual void WindowShown(object sender, EventArgs e)
        {
            try
            {
                // Numbering starts at 1, so with three exercises the buttons read 1, 2 and 3 and
                // carry the same value under Data["index"].
                int i = 1;
                foreach (var exercise in Work.Exercises)
                {
                    DORVEREX.Linux.UIExtensions.ArgumentableButton gtkButton = new ArgumentableButton();
                    // The button carries its Exercise, which ExerciseButtonClicked reads back
                    // through Argument.
                    gtkButton.Argument = exercise;
                    gtkButton.Label = i.ToString();
                    this.hbButtons.Add(gtkButton);
                    gtkButton.Data["index"] = i;
                    gtkButton.Clicked += this.ExerciseButtonClicked;
                    gtkButton.Show();

                    // Clicking the first button right away raises Clicked, so
                    // ExerciseButtonClicked runs now and the first exercise is on screen when the
                    // window appears.
                    if (i == 1)
                    {
                        gtkButton.Click();
                    }

                    i++;
                }
                
                // The bar runs from 0 to the work length in seconds, and UpdateTimeStatusBar adds
                // 1 to its value each tick, so the filled part is the elapsed share: 60 of 600
                // after one minute.
                pbTime.Adjustment.Upper = Work.LengthInSeconds;
                pbTime.Adjustment.Lower = 0;
                // Remaining seconds are kept on the bar itself under "wl" and counted down by the
                // timer.
                pbTime.Data["wl"] = Work.LengthInSeconds;

                // Calls UpdateTimeStatusBar about every 1000 ms until it returns false.
                GLib.Timeout.Add(1000, this.UpdateTimeStatusBar);
                pbExercises.Adjustment.Upper = Work.Exercises.Count;
                pbExercises.Adjustment.Lower = 0;
                // The answered-Id list must exist before the first answer, because
                // UpdateExerciseProgressBar casts it and calls Contains on it without a null
                // check.
                pbExercises.Data[answeredExercisesKey] = new List<Guid>();
                if (Work.WorkType == WorkType.AuthorMode)
                {
                    this.lblTestResults.Visible = false;
                }
                else
                {
                    this.lblTestResults.Visible = true;
                }

                // A repeated run does not register a new execution for the current user.
                if (!IsRepeat)
                {
                	Work.RegisterWorkExecution(ApplicationContext.Current.User.Identifier);
                }
            }
            catch (Exception ex)
            {
                // A failure stops setup at that point, so later buttons, the timer or the
                // registration may not be set up; the failure is only logged at Info level and the
                // window stays open.
                ApplicationContext.Current.Logger.Info("Can't load work execution page", ex);
            }
        }

		#region Progress bar updates methods
        
        /// <summary>
        /// Timer callback: decrements the remaining seconds, shows them and advances the bar by
        /// one. At zero it opens the end dialog and returns false so GLib removes the timer;
        /// returning true keeps it ticking. Once the bar is gone (the window was destroyed) it
        /// returns false, so an ended work's timer stops.
        /// </summary>
        protected bool UpdateTimeStatusBar()
        {
            if (pbTime != null && pbTime.Adjustment != null)
            {
                // Unboxes the count stored by WindowShown; with a 600-second work the first tick
                // turns 600 into 599.
                int seconds = (int)pbTime.Data["wl"];
                seconds--;
                pbTime.Data["wl"] = seconds;
                // 599 seconds gives a TimeSpan shown as 00:09:59, which fills the localized "Time
                // left" format.
                TimeSpan timeToEnd = new TimeSpan(0, 0, seconds);
                pbTime.Text = string.Format(MainClass.Context.Localizer.GetMessage("Time left"), timeToEnd.ToString());
                pbTime.Adjustment.Value += 1;
                // With a 3-second work the ticks leave 2, 1 and 0, so the third tick ends the
                // work.
                if (seconds == 0)
                {
                    // Null event arguments make EndWorkClickedHandler disable the Continue button,
                    // so the expired work cannot be resumed from the dialog.
                    this.EndWorkClickedHandler(null, null);
                    return false;
                }
                return true;
            }

            return false;
        }
        
        #endregion

        protected virtual void TestInterfaceErrorHandler(object sender, TestInterfaceGeneratorErrorEventArgs args)
        {
            // Only an ExternalApplicationException gets a message and a log line; any other
            // exception a generator reports here produces neither.
            if (args.Exception is ExternalApplicationException)
            {
                this.lblMessage.ShowErrorMessage(ApplicationContext.Current.Localizer.GetMessage("You closed application. Program can't reopen it."));
                ApplicationContext.Current.Logger.Info("You closed application. Program can't reopen it.", args.Exception);
            }
        }

		#region // Event handlers

        /// <summary>
        /// Closing the window goes through the same end-work dialog as the End work button, with
        /// Continue left enabled because args is not null.
        /// </summary>
        protected virtual void FormDeleteHandler(object o, DeleteEventArgs args)
        {
            this.EndWorkClickedHandler(o, args);
            // Marks the delete as handled so GTK keeps the window; it goes away only through the
            // Destroy in EndWork.
            args.RetVal = true;
        }

        protected virtual void EndWorkClickedHandler(object sender, EventArgs e)
        {
            // The dialog is built once and kept until EndWorkDialogHandler destroys it, so a
            // trigger while it exists reuses it. The constructor's second argument is true only
            // for exam works.
            if (activeCloseDialog == null)
            {
                activeCloseDialog = new EndWorkDialog(ApplicationContext.Current.Localizer.GetMessage("Do you really want end work?"), Work.WorkType == WorkType.Exam);
                activeCloseDialog.ShowResultsButton.SetLabel(MainClass.Context.Localizer.GetMessage("Show results"));
                activeCloseDialog.ContinueButton.SetLabel(MainClass.Context.Localizer.GetMessage("Continue"));
                activeCloseDialog.EndWorkButton.SetLabel(MainClass.Context.Localizer.GetMessage("End work"));
                activeCloseDialog.Response += this.EndWorkDialogHandler;
            }

            // Author mode shows no test results, matching the hidden lblTestResults, so Show
            // results is disabled.
            if (Work.WorkType == WorkType.AuthorMode)
            {
                activeCloseDialog.ShowResultsButtonSensitive = false;
            }

            // Among this window's callers only the timer passes null, so Continue is disabled once
            // time has run out.
            if (e == null)
            {
                activeCloseDialog.ContinueButtonSensitive = false;
            }

            // Run blocks in a nested main loop, and EndWorkDialogHandler is raised through
            // Response while it runs.
            activeCloseDialog.Run();
        }

        protected void EndWorkDialogHandler(object sender, EndWorkResponseArgs args)
        {
        	EndWorkDialog dialog = (EndWorkDialog)sender;
        	switch(args.ResponseType)
        	{
        		case EndWorkResponseType.Continue:
        			// Do nothing
        			break;
        		// EndWork registers the end and destroys this window before the results form for
        		// Work.WorkResultId is created.
        		case EndWorkResponseType.ShowResults:
        			this.EndWork();
        			new WorkResultsForm(Work.WorkResultId);
        			break;
        		case EndWorkResponseType.End:
        			this.EndWork();
        			break;
        		default:
        			break;
        	}
            
        	// Every reply destroys the dialog and clears the field, so the next trigger builds a
        	// new dialog.
        	dialog.Destroy();
        	activeCloseDialog = null;
        }

        /// <summary>
        /// Opens the exercise of the clicked button, with its generator from the cache or a new one.
        /// </summary>
        protected virtual void ExerciseButtonClicked(object sender, EventArgs e)
        {
            // Returns the previously highlighted button to Normal before the clicked one is marked
            // Selected.
            if (activeExerciseButton != null)
            {
                activeExerciseButton.State = StateType.Normal;
            }
            activeExerciseButton = (Gtk.Button)sender;
            activeExerciseButton.State = StateType.Selected;
            Exercise exercise = (Exercise)((ArgumentableButton)sender).Argument;

            // The Hashtable indexer gives null for an unknown key, so null means this exercise has
            // not been opened yet.
            ITestInterfaceGenerator generator = (ITestInterfaceGenerator)interfaceCache[exercise.Id];
            if (generator == null)
            {
                // The factory throws NotSupportedException for an ExerciseType it has no generator
                // for.
                generator = new TestInterfaceGeneratorFactory().CreateTestGenerator(exercise.ExerciseType);
                // OnError is subscribed only here, on creation, so each cached generator has the
                // handler once.
                generator.OnError += this.TestInterfaceErrorHandler;
                generator.InitializeInterface(exercise);
                interfaceCache[exercise.Id] = generator;
            }

            // tblContainer has a single cell, so the previous exercise's widget is removed before
            // the new one is attached at column 0, row 0.
            if (activeTestInterfaceGenerator != null && activeTestInterfaceGenerator.Interface != null)
            {
                this.tblContainer.Remove(activeTestInterfaceGenerator.Interface);
            }
            activeTestInterfaceGenerator = generator;
            // If a generator has no Interface, the cell stays empty, but the title and definition
            // below are still updated.
            if (generator.Interface != null)
            {
                this.tblContainer.Attach(generator.Interface, 0, 1, 0, 1);
            }

            // EscapeText keeps characters such as < and & in a title from breaking the bold
            // markup; "A & B" becomes "A &amp; B" inside the tags.
            this.lblExerciseName.Markup = "<b>" + GLib.Markup.EscapeText(exercise.Title) + "</b>";
            // The definition is written as one whole document between Begin and End on the HTML
            // widget.
            HTMLStream stream = this.htmlExerciseDefinition.Begin();
            stream.Write(exercise.Definition);
            this.htmlExerciseDefinition.End(stream, HTMLStreamStatus.Ok);
            // Clears any feedback left from the previously shown exercise.
            this.lblTestResults.Text = string.Empty;
            this.lblRightAnswer.Text = string.Empty;
        }

        protected virtual void ClickNextButton(Gtk.Button b)
        {
            // Resets b's highlight, then walks the buttons in container order and clicks the one
            // after b: with buttons 1 to 5, b = 3 opens 4, and b = 5 clicks nothing.
            b.State = StateType.Normal;
            bool nextIsClicked = false;
            foreach (Gtk.Button gtkButton in this.hbButtons.AllChildren)
            {
                if (nextIsClicked)
                {
                    gtkButton.Click();
                    return;
                }
                if (gtkButton == b)
                {
                    nextIsClicked = true;
                }
            }
        }

        protected virtual void AnswerButtonClickedHandler(object sender, EventArgs e)
        {
            // Failures are caught below in order, most specific type first, so the final Exception
            // clause must stay last; the two closed-application cases are logged at Info level and
            // the others at Error level.
            try
            {
                // PrepareAnswer gets the show-right-answer checkbox state, and RegisterAnswer,
                // given the doubt flag, returns whether the answer is correct.
                var answer = activeTestInterfaceGenerator.PrepareAnswer(cbShowRightAnswer.Active);
                var result = activeTestInterfaceGenerator.Exercise.RegisterAnswer(answer, cbDoubt.Active);
                if (result)
                {
                    this.lblTestResults.ShowSuccessMessage(ApplicationContext.Current.Localizer.GetMessage("Answer is correct"));
                }
                else
                {
                    this.lblTestResults.ShowErrorMessage(ApplicationContext.Current.Localizer.GetMessage("Answer is incorrect"));
                    // The right answer is shown only for a non-empty answer, with the checkbox on
                    // and a string CorrectAnswer; otherwise the label is cleared.
                    if (!string.IsNullOrEmpty(answer.AnswerText) && this.cbShowRightAnswer.Active && activeTestInterfaceGenerator.Exercise.CorrectAnswer is string)
                    {
                        this.lblRightAnswer.Text = ApplicationContext.Current.Localizer.GetMessage("Right answer:") + " " + activeTestInterfaceGenerator.Exercise.CorrectAnswer;
                    }
                    else
                    {
                        this.lblRightAnswer.Text = string.Empty;
                    }
                }

                // The doubt mark is applied or removed on every answer, so answering again without
                // doubt clears the orange color.
                if (cbDoubt.Active)
                {
                    ColorHelper.RecolorContainer(this.activeExerciseButton, ColorHelper.Orange, false);
                }
                else
                {
                    ColorHelper.ResetContainerColor(this.activeExerciseButton);
                }

                // Counts the exercise once, however many times it is answered.
                UpdateExerciseProgressBar(activeTestInterfaceGenerator.Exercise.Id);
                activeTestInterfaceGenerator.Dispose();

                // The label parses as a number only while it is still bare, so "3" becomes "☑ 3"
                // on the first answer and later answers leave it unchanged.
                var index = this.activeExerciseButton.Label;
                int val = -1;
                if (int.TryParse(index, out val))
                {
                    this.activeExerciseButton.Label = "☑ " + this.activeExerciseButton.Label;
                }

                // In author mode the next exercise opens right after each answer.
                if (Work.WorkType == WorkType.AuthorMode)
                {
                    this.ClickNextButton(this.activeExerciseButton);
                }
            }
            catch (ExternalApplicationException ex)
            {
                this.lblMessage.ShowErrorMessage(ApplicationContext.Current.Localizer.GetMessage("External application closed"));
                ApplicationContext.Current.Logger.Info("External application closed", ex);
            }
            catch (ExaminationException ex)
            {
                this.lblMessage.ShowErrorMessage(ApplicationContext.Current.Localizer.GetMessage("Problems in external application"));
                ApplicationContext.Current.Logger.Error("Problems in external application", ex);
            }
            catch (DitsOffice.FillDataCrashedException ex)
            {
                this.lblMessage.ShowErrorMessage(ApplicationContext.Current.Localizer.GetMessage("You closed application. Program can't reopen it."));
                ApplicationContext.Current.Logger.Info("You closed application. Program can't reopen it.", ex);
            }
            catch (Exception ex)
            {
                // Any other failure shows its raw exception message to the user.
                this.lblMessage.ShowErrorMessage(ex.Message);
                ApplicationContext.Current.Logger.Error("Can't register answer.", ex);
            }
        }
		
		#endregion

        protected void UpdateExerciseProgressBar(Guid exerciseId)
        {
            // Requires WindowShown to have stored the list. With 10 exercises, answering A gives
            // 1/10; answering A again changes nothing, and then answering B gives 2/10.
            List<Guid> answeredExercises = (List<Guid>)pbExercises.Data[answeredExercisesKey];
            if (!answeredExercises.Contains(exerciseId))
            {
                pbExercises.Adjustment.Value += 1;
                answeredExercises.Add(exerciseId);
                this.UpdateExerciseProgressBarText(answeredExercises.Count, Work.Exercises.Count);
            }
        }

        protected void UpdateExerciseProgressBarText(int current, int total)
        {
            // Shows the count as current/total, e.g. "4/10".
            pbExercises.Text = string.Format("{0}/{1}", current, total);
        }

        protected void EndWork()
        {
            // The end is registered before Destroy tears down the window and its widgets.
            Work.RegisterEndOfWork();
            ApplicationContext.Current.Logger.Info("Test execution finished");
            Destroy();
        }
        
        /// <summary>
        /// Builds the whole widget tree, then shows it and wires the delete, End work and Answer
        /// handlers; the order matters because the Show near the end already runs Localize and
        /// WindowShown.
        /// </summary>
        protected virtual void Build()
        {
        	Stetic.Gui.Initialize (this);
            this.Name = "DITS.Linux.GUI.WorkExecutionForm";
            Title = Catalog.GetString ("Darba izpilde");
            WindowPosition = global::Gtk.WindowPosition.CenterOnParent;
            // Modal, so input goes to this window while it is open.
            Modal = true;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.vbContainer = new global::Gtk.VBox ();
            this.vbContainer.Name = "vbContainer";
            this.vbContainer.Spacing = 6;
            this.vbContainer.BorderWidth = 5;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.hboxTopButtons = new global::Gtk.HBox ();
            this.hboxTopButtons.Name = "hboxTopButtons";
            this.hboxTopButtons.Spacing = 10;
            // Container child hboxTopButtons.Gtk.Box+BoxChild
            this.vbox1 = new global::Gtk.VBox ();
            this.vbox1.Name = "vbox1";
            this.vbox1.Spacing = 6;
            // Container child vbox1.Gtk.Box+BoxChild
            this.pbTime = new global::Gtk.ProgressBar ();
            this.pbTime.Name = "pbTime";
            this.pbTime.Text = Mono.Unix.Catalog.GetString (" ");
            this.vbox1.Add (this.pbTime);
            global::Gtk.Box.BoxChild w1 = ((global::Gtk.Box.BoxChild)(this.vbox1 [this.pbTime]));
            w1.Position = 0;
            w1.Expand = false;
            w1.Fill = false;
            // Container child vbox1.Gtk.Box+BoxChild
            this.pbExercises = new global::Gtk.ProgressBar ();
            this.pbExercises.Name = "pbExercises";
            this.pbExercises.Text = Mono.Unix.Catalog.GetString (" ");
            this.vbox1.Add (this.pbExercises);
            global::Gtk.Box.BoxChild w2 = ((global::Gtk.Box.BoxChild)(this.vbox1 [this.pbExercises]));
            w2.Position = 1;
            w2.Expand = false;
            w2.Fill = false;
            this.hboxTopButtons.Add (this.vbox1);
            global::Gtk.Box.BoxChild w3 = ((global::Gtk.Box.BoxChild)(this.hboxTopButtons [this.vbox1]));
            w3.Position = 0;
            // Container child hboxTopButtons.Gtk.Box+BoxChild
            this.btnEndWork = new global::Gtk.Button ();
            this.btnEndWork.CanFocus = true;
            this.btnEndWork.Name = "btnEndWork";
            this.btnEndWork.UseUnderline = true;
            // Container child btnEndWork.Gtk.Container+ContainerChild
            global::Gtk.Alignment w4 = new global::Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
            // Container child GtkAlignment.Gtk.Container+ContainerChild
            global::Gtk.HBox w5 = new global::Gtk.HBox ();
            w5.Spacing = 2;
            // Container child GtkHBox.Gtk.Container+ContainerChild
            global::Gtk.Image w6 = new global::Gtk.Image ();
            w6.Pixbuf = Stetic.IconLoader.LoadIcon (this, "gtk-cancel", global::Gtk.IconSize.Menu);
            w5.Add (w6);
            // Container child GtkHBox.Gtk.Container+ContainerChild
            global::Gtk.Label w8 = new global::Gtk.Label ();
            w8.LabelProp = Mono.Unix.Catalog.GetString ("End work");
            w8.UseUnderline = true;
            w5.Add (w8);
            w4.Add (w5);
            this.btnEndWork.Add (w4);
            this.hboxTopButtons.Add (this.btnEndWork);
            global::Gtk.Box.BoxChild w12 = ((global::Gtk.Box.BoxChild)(this.hboxTopButtons [this.btnEndWork]));
            w12.Position = 1;
            w12.Expand = false;
            w12.Fill = false;
            this.vbContainer.Add (this.hboxTopButtons);
            global::Gtk.Box.BoxChild w13 = ((global::Gtk.Box.BoxChild)(this.vbContainer [this.hboxTopButtons]));
            w13.Position = 0;
            w13.Expand = false;
            w13.Fill = false;
            w13.Padding = 10;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.swButtons = new global::Gtk.ScrolledWindow ();
            // The strip of numbered exercise buttons scrolls only sideways, since its vertical
            // scrollbar is never shown.
            this.swButtons.HeightRequest = 20;
            this.swButtons.Name = "swButtons";
            this.swButtons.VscrollbarPolicy = global::Gtk.PolicyType.Never;
            this.swButtons.ShadowType = global::Gtk.ShadowType.In;
            // Container child swButtons.Gtk.Container+ContainerChild
            global::Gtk.Viewport w14 = new global::Gtk.Viewport ();
            w14.ShadowType = global::Gtk.ShadowType.None;
            // Container child GtkViewport.Gtk.Container+ContainerChild
            this.hbButtons = new global::Gtk.HButtonBox ();
            this.hbButtons.HeightRequest = 20;
            this.hbButtons.Name = "hbButtons";
            // Start layout packs the buttons from the left in the order WindowShown adds them,
            // which is the order ClickNextButton walks.
            this.hbButtons.LayoutStyle = global::Gtk.ButtonBoxStyle.Start;
            w14.Add (this.hbButtons);
            this.swButtons.Add (w14);
            this.vbContainer.Add (this.swButtons);
            global::Gtk.Box.BoxChild w16 = ((global::Gtk.Box.BoxChild)(this.vbContainer [this.swButtons]));
            w16.Position = 1;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.frmExerciseDefinition = new global::Gtk.Frame ();
            this.frmExerciseDefinition.HeightRequest = 100;
            this.frmExerciseDefinition.Name = "frmExerciseDefinition";
            this.frmExerciseDefinition.ShadowType = global::Gtk.ShadowType.Out;
            // Container child frmExerciseDefinition.Gtk.Container+ContainerChild
            this.GtkAlignment1 = new global::Gtk.Alignment (0F, 0F, 1F, 1F);
            this.GtkAlignment1.Name = "GtkAlignment1";
            this.GtkAlignment1.LeftPadding = 12;
            // Container child GtkAlignment1.Gtk.Container+ContainerChild
            this.alignment1 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
            this.alignment1.Name = "alignment1";
            this.htmlExerciseDefinition = new ExtendedHTML ();
            this.alignment1.Add (this.htmlExerciseDefinition);
            this.GtkAlignment1.Add (this.alignment1);
            this.frmExerciseDefinition.Add (this.GtkAlignment1);
            // Container child frmExerciseDefinition.Gtk.Frame+LabelWidgetChild
            this.lblExerciseName = new global::Gtk.Label ();
            this.lblExerciseName.Name = "lblExerciseName";
            this.lblExerciseName.LabelProp = Mono.Unix.Catalog.GetString ("<b>GtkFrame</b>");
            this.lblExerciseName.UseMarkup = true;
            // This label becomes the frame's title, where ExerciseButtonClicked writes the
            // exercise name.
            this.frmExerciseDefinition.LabelWidget = this.lblExerciseName;
            this.vbContainer.Add (this.frmExerciseDefinition);
            global::Gtk.Box.BoxChild w20 = ((global::Gtk.Box.BoxChild)(this.vbContainer [this.frmExerciseDefinition]));
            w20.Position = 3;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.GtkScrolledWindow = new global::Gtk.ScrolledWindow ();
            this.GtkScrolledWindow.Name = "GtkScrolledWindow";
            this.GtkScrolledWindow.ShadowType = global::Gtk.ShadowType.In;
            // Container child GtkScrolledWindow.Gtk.Container+ContainerChild
            global::Gtk.Viewport w21 = new global::Gtk.Viewport ();
            w21.ShadowType = global::Gtk.ShadowType.None;
            // Container child GtkViewport1.Gtk.Container+ContainerChild
            this.tblContainer = new global::Gtk.Table (1, 1, false);
            this.tblContainer.Name = "tblContainer";
            this.tblContainer.RowSpacing = 6;
            this.tblContainer.ColumnSpacing = 6;
            w21.Add (this.tblContainer);
            this.GtkScrolledWindow.Add (w21);
            this.vbContainer.Add (this.GtkScrolledWindow);
            global::Gtk.Box.BoxChild w26 = ((global::Gtk.Box.BoxChild)(this.vbContainer [this.GtkScrolledWindow]));
            w26.Position = 4;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.tblBottomButtons = new global::Gtk.Table (2, 3, false);
            this.tblBottomButtons.Name = "tblBottomButtons";
            this.tblBottomButtons.RowSpacing = 6;
            this.tblBottomButtons.ColumnSpacing = 6;
            // Container child tblBottomButtons.Gtk.Table+TableChild
            this.btnAnswer = new global::Gtk.Button ();
            this.btnAnswer.CanFocus = true;
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.UseUnderline = true;
            // Container child btnAnswer.Gtk.Container+ContainerChild
            global::Gtk.Alignment w27 = new global::Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
            // Container child GtkAlignment2.Gtk.Container+ContainerChild
            global::Gtk.HBox w28 = new global::Gtk.HBox ();
            w28.Spacing = 2;
            // Container child GtkHBox1.Gtk.Container+ContainerChild
            global::Gtk.Image w29 = new global::Gtk.Image ();
            w29.Pixbuf = Stetic.IconLoader.LoadIcon (this, "gtk-apply", global::Gtk.IconSize.Menu);
            w28.Add (w29);
            // Container child GtkHBox1.Gtk.Container+ContainerChild
            global::Gtk.Label w31 = new global::Gtk.Label ();
            w31.LabelProp = Mono.Unix.Catalog.GetString ("Answer");
            w31.UseUnderline = true;
            w28.Add (w31);
            w27.Add (w28);
            this.btnAnswer.Add (w27);
            this.tblBottomButtons.Add (this.btnAnswer);
            global::Gtk.Table.TableChild w35 = ((global::Gtk.Table.TableChild)(this.tblBottomButtons [this.btnAnswer]));
            w35.XOptions = global::Gtk.AttachOptions.Fill;
            w35.YOptions = global::Gtk.AttachOptions.Fill;
            // Container child tblBottomButtons.Gtk.Table+TableChild
            this.cbDoubt = new global::Gtk.CheckButton ();
            this.cbDoubt.CanFocus = true;
            this.cbDoubt.Name = "cbDoubt";
            this.cbDoubt.Label = Mono.Unix.Catalog.GetString ("I have doubt");
            this.cbDoubt.DrawIndicator = true;
            this.cbDoubt.UseUnderline = true;
            this.tblBottomButtons.Add (this.cbDoubt);
            global::Gtk.Table.TableChild w36 = ((global::Gtk.Table.TableChild)(this.tblBottomButtons [this.cbDoubt]));
            w36.LeftAttach = 1;
            w36.RightAttach = 2;
            w36.YOptions = global::Gtk.AttachOptions.Fill;
            // Container child tblBottomButtons.Gtk.Table+TableChild
            this.cbShowRightAnswer = new global::Gtk.CheckButton ();
            this.cbShowRightAnswer.CanFocus = true;
            this.cbShowRightAnswer.Name = "cbShowRightAnswer";
            this.cbShowRightAnswer.Label = Mono.Unix.Catalog.GetString ("Show right answer");
            this.cbShowRightAnswer.DrawIndicator = true;
            this.cbShowRightAnswer.UseUnderline = true;
            this.tblBottomButtons.Add (this.cbShowRightAnswer);
            global::Gtk.Table.TableChild w37 = ((global::Gtk.Table.TableChild)(this.tblBottomButtons [this.cbShowRightAnswer]));
            w37.TopAttach = 1;
            w37.BottomAttach = 2;
            w37.LeftAttach = 1;
            w37.RightAttach = 2;
            w37.YOptions = global::Gtk.AttachOptions.Fill;
            // Container child tblBottomButtons.Gtk.Table+TableChild
            this.lblRightAnswer = new global::DORVEREX.Linux.UIExtensions.MessageableLabel ();
            this.lblRightAnswer.Name = "lblRightAnswer";
            this.lblRightAnswer.LabelProp = Mono.Unix.Catalog.GetString ("Right answer");
            this.tblBottomButtons.Add (this.lblRightAnswer);
            global::Gtk.Table.TableChild w38 = ((global::Gtk.Table.TableChild)(this.tblBottomButtons [this.lblRightAnswer]));
            w38.TopAttach = 1;
            w38.BottomAttach = 2;
            w38.LeftAttach = 2;
            w38.RightAttach = 3;
            w38.XOptions = global::Gtk.AttachOptions.Fill;
            w38.YOptions = global::Gtk.AttachOptions.Fill;
            // Container child tblBottomButtons.Gtk.Table+TableChild
            this.lblTestResults = new global::DORVEREX.Linux.UIExtensions.MessageableLabel ();
            this.lblTestResults.Name = "lblTestResults";
            this.lblTestResults.LabelProp = Mono.Unix.Catalog.GetString ("Test result information");
            this.tblBottomButtons.Add (this.lblTestResults);
            global::Gtk.Table.TableChild w39 = ((global::Gtk.Table.TableChild)(this.tblBottomButtons [this.lblTestResults]));
            w39.LeftAttach = 2;
            w39.RightAttach = 3;
            w39.XOptions = global::Gtk.AttachOptions.Fill;
            w39.YOptions = global::Gtk.AttachOptions.Fill;
            this.vbContainer.Add (this.tblBottomButtons);
            global::Gtk.Box.BoxChild w40 = ((global::Gtk.Box.BoxChild)(this.vbContainer [this.tblBottomButtons]));
            w40.Position = 5;
            w40.Expand = false;
            w40.Fill = false;
            // Container child vbContainer.Gtk.Box+BoxChild
            this.lblMessage = new global::DORVEREX.Linux.UIExtensions.MessageableLabel ();
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.LabelProp = Mono.Unix.Catalog.GetString ("Erorr messages");
            this.vbContainer.Add (this.lblMessage);
            global::Gtk.Box.BoxChild w41 = ((global::Gtk.Box.BoxChild)(this.vbContainer [this.lblMessage]));
            w41.Position = 6;
            w41.Expand = false;
            w41.Fill = false;
            this.Add (this.vbContainer);
            if ((this.Child != null)) {
                // Shows every child now, so only the later Visible settings in the constructor and
                // WindowShown hide widgets.
                this.Child.ShowAll ();
            }
            this.DefaultWidth = 639;
            this.DefaultHeight = 778;
            // Raises Shown, so Localize and WindowShown run here, before the handler lines below
            // attach.
            this.Show ();
            // The delete and button handlers are attached only after Show.
            this.DeleteEvent += new global::Gtk.DeleteEventHandler (this.FormDeleteHandler);
            this.btnEndWork.Clicked += new global::System.EventHandler (this.EndWorkClickedHandler);
            this.btnAnswer.Clicked += new global::System.EventHandler (this.AnswerButtonClickedHandler);
        }
	}
}
