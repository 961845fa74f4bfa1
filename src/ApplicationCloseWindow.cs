/*
 * Makes closing a window ask first. The constructor hooks DeleteEvent, and OnDeleteEvent runs a
 * modal OK/Cancel question with localized texts. CloseDialogResponseHandler acts on the reply: on
 * OK it quits the GTK main loop, logs and disposes the shared context, and otherwise it destroys
 * the dialog.
 */
using Gtk;
using DORVEREX.Linux.UIExtensions;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// Window that asks if user wants close application on application exit
	/// </summary>
	public abstract class ApplicationCloseWindow : LocalizableWindow
	{
		public ApplicationCloseWindow() : base()
		{
			DeleteEvent += new DeleteEventHandler(OnDeleteEvent);
		}

        protected void OnDeleteEvent (object sender, DeleteEventArgs a)
        {
			MessageDialog md = new MessageDialog(this, 
			                                     DialogFlags.Modal, 
			                                     MessageType.Question,
			                                     ButtonsType.OkCancel , "");
			md.Text = MainClass.Context.Localizer.GetMessage("strEndWork");        
            md.Response += CloseDialogResponseHandler; 
            
            md.SetLabel(MainClass.Context.Localizer.GetMessage("OK"), "OK");
            md.SetLabel(MainClass.Context.Localizer.GetMessage("Cancel"), "Cancel");
            md.Run();
            // Setting RetVal to true marks the delete event as handled, so GTK does not destroy
            // the window; it closes only through the OK branch.
            a.RetVal = true;
        }

        protected void CloseDialogResponseHandler(object sender, ResponseArgs args)
        {
        	switch(args.ResponseId)
        	{
        		case ResponseType.Ok:
        			Gtk.Application.Quit();
        			MainClass.Context.Logger.Info("Application closed");
        			MainClass.Context.Dispose();
        			break;
        		default:
        			((MessageDialog)sender).Destroy ();
        			break;
        	}
        }
    
	}
}
