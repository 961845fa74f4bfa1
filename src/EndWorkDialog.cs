/*
 * Shows a modal, always-centred top-level window with a message and three buttons (Continue, Show
 * results, End work), and reports the user's choice through the Response event rather than a
 * return value. The constructor builds the widget tree first, then fills in the message text and
 * whether Show results is enabled. Each button click and the window's delete event lead to
 * Respond, which raises Response with an EndWorkResponseArgs carrying the matching
 * EndWorkResponseType. Callers subscribe to Response to act on the choice.
 */
using System;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;
using Gtk;
using Gdk;

namespace DORVEREX.Linux.GUI
{
	public class EndWorkDialog : Gtk.Window
	{		
		private Gtk.VBox vbox3;
		private Gtk.Label lblMessage;
		private Gtk.HButtonBox hboxButtons;
		private Gtk.Button btnContinue;
		private Gtk.Button btnShowResults;
		private Gtk.Button btnEndWork;

		public event EndWorkResponse Response;
		
		/// <summary>
		/// Passes true for showResultsActive, so Show results starts out clickable.
		/// </summary>
		public EndWorkDialog (string label) : this (label, true)
		{			
		}
		
		public EndWorkDialog (string label, bool showResultsActive) : base (Gtk.WindowType.Toplevel)
		{
			// Build must run first because it creates lblMessage and btnShowResults, which are
			// null until then. Build already calls Show, so the window is visible before the
			// message text is set.
			this.Build ();
			this.lblMessage.Text = label;
			btnShowResults.Sensitive = showResultsActive;
		}

		protected virtual void Build ()
		{
			Stetic.Gui.Initialize (this);
			this.Name = "DORVEREX.Linux.GUI.EndWorkDialog";
			this.Title = Mono.Unix.Catalog.GetString ("EndWork");
			this.TypeHint = Gdk.WindowTypeHint.Dialog;
			// CenterAlways keeps the window centred, and Modal blocks input to the application's
			// other windows while this one is open.
			this.WindowPosition = Gtk.WindowPosition.CenterAlways;
			this.Modal = true;
			this.BorderWidth = 5;
			// This is only a starting height; the window grows if the label and buttons need more
			// room.
			this.DefaultHeight = 50;

			this.vbox3 = new Gtk.VBox ();
			this.vbox3.Name = "vbox3";
			this.vbox3.Spacing = 6;

			this.lblMessage = new Gtk.Label ();
			this.lblMessage.Name = "lblMessage";
			// The constructor overwrites this text with its label argument as soon as Build
			// returns.
			this.lblMessage.LabelProp = Mono.Unix.Catalog.GetString ("label1");
			this.vbox3.Add (this.lblMessage);
			Gtk.Box.BoxChild messageChild = (Gtk.Box.BoxChild)this.vbox3 [this.lblMessage];
			// The label gets position 1 and the button row gets position 2, so the message sits
			// above the buttons.
			messageChild.Position = 1;
			messageChild.Expand = false;
			messageChild.Fill = false;
			messageChild.Padding = 5;

			this.hboxButtons = new Gtk.HButtonBox ();
			this.hboxButtons.Name = "hboxButtons";

			this.btnContinue = new Gtk.Button ();
			this.btnContinue.CanFocus = true;
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.UseUnderline = true;
			// With both scale values at 0, the icon-and-text box stays at its natural size,
			// centred inside the button. The other two buttons use the same layout.
			Gtk.Alignment continueAlignment = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox continueBox = new Gtk.HBox ();
			continueBox.Spacing = 2;
			Gtk.Image continueImage = new Gtk.Image ();
			continueImage.Pixbuf = Stetic.IconLoader.LoadIcon (this, "gtk-apply", Gtk.IconSize.Menu);
			continueBox.Add (continueImage);
			Gtk.Label continueLabel = new Gtk.Label ();
			continueLabel.LabelProp = Mono.Unix.Catalog.GetString ("Continue");
			continueLabel.UseUnderline = true;
			continueBox.Add (continueLabel);
			continueAlignment.Add (continueBox);
			this.btnContinue.Add (continueAlignment);
			this.hboxButtons.Add (this.btnContinue);
			Gtk.ButtonBox.ButtonBoxChild continueChild = (Gtk.ButtonBox.ButtonBoxChild)this.hboxButtons [this.btnContinue];
			continueChild.Expand = false;
			continueChild.Fill = false;

			this.btnShowResults = new Gtk.Button ();
			this.btnShowResults.CanFocus = true;
			this.btnShowResults.Name = "btnShowResults";
			this.btnShowResults.UseUnderline = true;
			Gtk.Alignment showResultsAlignment = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox showResultsBox = new Gtk.HBox ();
			showResultsBox.Spacing = 2;
			Gtk.Image showResultsImage = new Gtk.Image ();
			showResultsImage.Pixbuf = Stetic.IconLoader.LoadIcon (this, "gtk-file", Gtk.IconSize.Menu);
			showResultsBox.Add (showResultsImage);
			Gtk.Label showResultsLabel = new Gtk.Label ();
			showResultsLabel.LabelProp = Mono.Unix.Catalog.GetString ("Show results");
			showResultsLabel.UseUnderline = true;
			showResultsBox.Add (showResultsLabel);
			showResultsAlignment.Add (showResultsBox);
			this.btnShowResults.Add (showResultsAlignment);
			this.hboxButtons.Add (this.btnShowResults);
			Gtk.ButtonBox.ButtonBoxChild showResultsChild = (Gtk.ButtonBox.ButtonBoxChild)this.hboxButtons [this.btnShowResults];
			// Positions 0, 1 and 2 fix the left-to-right order as Continue, Show results, End
			// work.
			showResultsChild.Position = 1;
			showResultsChild.Expand = false;
			showResultsChild.Fill = false;

			this.btnEndWork = new Gtk.Button ();
			this.btnEndWork.CanFocus = true;
			this.btnEndWork.Name = "btnEndWork";
			this.btnEndWork.UseUnderline = true;
			Gtk.Alignment endWorkAlignment = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox endWorkBox = new Gtk.HBox ();
			endWorkBox.Spacing = 2;
			Gtk.Image endWorkImage = new Gtk.Image ();
			endWorkImage.Pixbuf = Stetic.IconLoader.LoadIcon (this, "gtk-cancel", Gtk.IconSize.Menu);
			endWorkBox.Add (endWorkImage);
			Gtk.Label endWorkLabel = new Gtk.Label ();
			endWorkLabel.LabelProp = Mono.Unix.Catalog.GetString ("End work");
			endWorkLabel.UseUnderline = true;
			endWorkBox.Add (endWorkLabel);
			endWorkAlignment.Add (endWorkBox);
			this.btnEndWork.Add (endWorkAlignment);
			this.hboxButtons.Add (this.btnEndWork);
			Gtk.ButtonBox.ButtonBoxChild endWorkChild = (Gtk.ButtonBox.ButtonBoxChild)this.hboxButtons [this.btnEndWork];
			endWorkChild.Position = 2;
			endWorkChild.Expand = false;
			endWorkChild.Fill = false;

			this.vbox3.Add (this.hboxButtons);
			Gtk.Box.BoxChild buttonsChild = (Gtk.Box.BoxChild)this.vbox3 [this.hboxButtons];
			buttonsChild.Position = 2;
			buttonsChild.Expand = false;
			buttonsChild.Fill = false;

			this.Add (this.vbox3);
			// ShowAll on the child makes every nested widget visible, and Show below then displays
			// the window itself.
			if (this.Child != null) {
				this.Child.ShowAll ();
			}
			this.DefaultWidth = 400;
			this.Show ();
			// Handlers are attached only after the window is shown, so nothing raises Response
			// while the dialog is being built.
			this.DeleteEvent += new Gtk.DeleteEventHandler (this.DeleteEventHandler);
			this.btnContinue.Clicked += new System.EventHandler (this.ContinueButtonHandler);
			this.btnShowResults.Clicked += new System.EventHandler (this.ShowResultsButtonHandler);
			this.btnEndWork.Clicked += new System.EventHandler (this.EndWorkButtonHandler);
		}

		#region Buttons event Handlers
		/// <summary>
		/// Continues the button handler.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		protected virtual void ContinueButtonHandler (object sender, EventArgs e)
		{
			Respond (EndWorkResponseType.Continue);
		}
			
		/// <summary>
		/// Shows the results button handler.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		protected virtual void ShowResultsButtonHandler (object sender, EventArgs e)
		{
			Respond (EndWorkResponseType.ShowResults);			
		}

		/// <summary>
		/// Ends the work button handler.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		protected virtual void EndWorkButtonHandler (object sender, EventArgs e)
		{
			Respond (EndWorkResponseType.End);
		}
		#endregion

		/// <summary>
		/// Respond the specified responseType.
		/// </summary>
		/// <param name='responseType'>
		/// Response type.
		/// </param>
		public void Respond (EndWorkResponseType responseType)
		{ 
			// With no subscribers, clicks and closing the window have no effect beyond GTK's own
			// handling.
			if (Response != null) {
				Response (this, new EndWorkResponseArgs (responseType));
			}
		}
		
		/// <summary>
		/// Only calls ShowAll and returns at once. Unlike Gtk.Dialog.Run, it neither blocks nor
		/// returns a choice; the choice arrives later through Response.
		/// </summary>
		public void Run ()
		{
			this.ShowAll ();
		}

		protected virtual void DeleteEventHandler (object o, Gtk.DeleteEventArgs args)
		{
			// Closing from the title bar reports Close. args.RetVal is left unset, so GTK's
			// default delete handling still goes ahead after subscribers run.
			Respond (EndWorkResponseType.Close);
		}

		#region Public properties
		/// <summary>
		/// Lets callers turn the button on or off after construction; false greys it out and stops
		/// its Clicked event, so ShowResults can't be raised from it.
		/// </summary>
		public virtual bool ShowResultsButtonSensitive {
			get {
				return this.btnShowResults.Sensitive;
			}
			
			set {
				this.btnShowResults.Sensitive = value;
			}
		}

		public virtual bool ContinueButtonSensitive {
			get {
				return this.btnContinue.Sensitive;
			}
			
			set {
				this.btnContinue.Sensitive = value;
			}
		}

		/// <summary>
		/// Exposes the button widgets themselves for callers that need more than sensitivity. Any
		/// Clicked handlers added through these run in addition to the dialog's own call to
		/// Respond.
		/// </summary>
		public virtual Gtk.Button ShowResultsButton {
			get {
				return this.btnShowResults;
			}
		}
		
		public virtual Gtk.Button ContinueButton {
			get {
				return this.btnContinue;
			}
		}

		public virtual Gtk.Button EndWorkButton {
			get {
				return this.btnEndWork;
			}
		}
		#endregion
	}
}
