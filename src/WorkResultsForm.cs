/*
 * Displays one stored work result in a window: the work title, a list of result items with their
 * titles and grades, and the overall grade out of the work's maximum. The constructor loads the
 * result by id, attaches the Shown handler and calls Build, which creates the widgets and shows
 * the window. The Shown handler binds the lazily built node store to the list view. Localize
 * replaces the Catalog texts set in Build with localizer messages and fills in the result's title
 * and grade.
 */
using System;
using Gtk;
using Mono.Unix;
using DORVEREX.Linux.Core;
using DORVEREX.Linux.UIExtensions;

namespace DORVEREX.Linux.GUI
{
	/// <summary>
	/// The window is tied to a single result loaded at construction; there is no way to switch it
	/// to another.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class WorkResultsForm:LocalizableWindow
	{
		private WorkResult result;
		/// <summary>
		/// Null until Store is first read.
		/// </summary>
		private NodeStore store;
		
		private Gtk.VBox vbox1;
		private Gtk.Table table1;
		private Gtk.Label lblDescription;
		private Gtk.ScrolledWindow GtkScrolledWindow;
		private Gtk.NodeView nwResultItems;
		private Gtk.Table table3;
		private Gtk.Label lblGrade;
		private Gtk.Label lblGradeTitle;
		private Gtk.HButtonBox hbuttonbox1;
		private Gtk.Button btnClose;
		
		public WorkResultsForm (Guid resultId)
		{
			this.result = WorkResult.LoadById (resultId);
			// Attached before Build, which shows the window, so the first show binds the items.
			this.Shown += WidgetShownHandler;
			Build ();	
		}

		protected override void Localize ()
		{
			btnClose.SetLabel (MainClass.Context.Localizer.GetMessage ("Close"));
			lblGradeTitle.Text = MainClass.Context.Localizer.GetMessage ("Grade") + ":";
			this.Title = MainClass.Context.Localizer.GetMessage ("Work results");
			this.lblDescription.Text = result.Work.Title;
			// The grade reads as earned over maximum, e.g. grade 7 and MaxGrade 10 give "7/10".
			this.lblGrade.Text = string.Format ("{0}/{1}", result.Grade, result.Work.MaxGrade);
		}

		/// <summary>
		/// Built once with one node per result item in list order; later reads return the same
		/// store, so items added to the result afterwards do not appear.
		/// </summary>
		private NodeStore Store {
			get {
				if (store == null) {
					store = new NodeStore (typeof(WorkResultItemTreeNode));
					foreach (WorkResultItem resultItem in result.Items) {
						store.AddNode (new WorkResultItemTreeNode(resultItem));
					}
				}
				return store;
			}
		}
		
		/// <summary>
		/// The Title and Grade columns are appended only on the first call.
		/// </summary>
		private void BindItems ()
		{
			this.nwResultItems.NodeStore = Store;
			if (this.nwResultItems.Columns.Length > 0)
				return;
			
			// The two columns show the node's text columns 0 and 1 as Title and Grade.
			this.nwResultItems.AppendColumn (MainClass.Context.Localizer.GetMessage ("Title"), new Gtk.CellRendererText (), "text", 0);
			this.nwResultItems.AppendColumn (MainClass.Context.Localizer.GetMessage ("Grade"), new Gtk.CellRendererText (), "text", 1);
		}
		
		
		protected virtual void WidgetShownHandler (object sender, System.EventArgs e)
		{
			BindItems ();
		}

		protected virtual void CloseButtonClicked (object sender, System.EventArgs e)
		{
			// Destroy closes the window without saving anything.
			this.Destroy ();
		}

		/// <summary>
		/// Stacks four rows in vbox1: the description table, the scrolled item list, the grade
		/// table and the button box.
		/// </summary>
		protected virtual void Build ()
		{
			Stetic.Gui.Initialize (this);
			this.Name = "DORVEREX.Linux.GUI.WorkResultsForm";
			this.Title = Catalog.GetString ("Rezultati");
			this.WindowPosition = Gtk.WindowPosition.Center;
			this.BorderWidth = 5;
			
			this.vbox1 = new Gtk.VBox ();
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;
			
			this.table1 = new Gtk.Table (1, 3, false);
			this.table1.Name = "table1";
			this.table1.RowSpacing = 6;
			this.table1.ColumnSpacing = 6;
			
			this.lblDescription = new Gtk.Label ();
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.LabelProp = Catalog.GetString ("Work description");
			this.table1.Add (this.lblDescription);
			Gtk.Table.TableChild w1 = (Gtk.Table.TableChild)this.table1 [this.lblDescription];
			// The description label spans all three columns of table1.
			w1.RightAttach = 3;
			w1.XOptions = Gtk.AttachOptions.Fill;
			w1.YOptions = Gtk.AttachOptions.Fill;
			this.vbox1.Add (this.table1);
			Gtk.Box.BoxChild w2 = (Gtk.Box.BoxChild)this.vbox1 [this.table1];
			w2.Position = 0;
			w2.Expand = false;
			w2.Fill = false;
			
			this.GtkScrolledWindow = new Gtk.ScrolledWindow ();
			this.GtkScrolledWindow.Name = "GtkScrolledWindow";
			// No horizontal scrollbar, so wide item titles are laid out to the window width.
			this.GtkScrolledWindow.HscrollbarPolicy = Gtk.PolicyType.Never;
			this.GtkScrolledWindow.ShadowType = Gtk.ShadowType.In;
			
			this.nwResultItems = new Gtk.NodeView ();
			this.nwResultItems.CanFocus = true;
			this.nwResultItems.Name = "nwResultItems";
			this.GtkScrolledWindow.Add (this.nwResultItems);
			this.vbox1.Add (this.GtkScrolledWindow);
			Gtk.Box.BoxChild w3 = (Gtk.Box.BoxChild)this.vbox1 [this.GtkScrolledWindow];
			// Only the list keeps the default expand and fill packing, so it takes any extra
			// window height.
			w3.Position = 1;
			
			this.table3 = new Gtk.Table (1, 2, false);
			this.table3.Name = "table3";
			this.table3.RowSpacing = 6;
			this.table3.ColumnSpacing = 6;
			
			this.lblGrade = new Gtk.Label ();
			this.lblGrade.Name = "lblGrade";
			this.lblGrade.LabelProp = Catalog.GetString ("0/10");
			this.table3.Add (this.lblGrade);
			// The grade value sits in column 1 and its caption, left at the default attachment, in
			// column 0.
			Gtk.Table.TableChild w4 = (Gtk.Table.TableChild)this.table3 [this.lblGrade];
			w4.LeftAttach = 1;
			w4.RightAttach = 2;
			w4.XOptions = Gtk.AttachOptions.Fill;
			w4.YOptions = Gtk.AttachOptions.Fill;
			
			this.lblGradeTitle = new Gtk.Label ();
			this.lblGradeTitle.Name = "lblGradeTitle";
			this.lblGradeTitle.LabelProp = Catalog.GetString ("Grade:");
			this.table3.Add (this.lblGradeTitle);
			Gtk.Table.TableChild w5 = (Gtk.Table.TableChild)this.table3 [this.lblGradeTitle];
			w5.XOptions = Gtk.AttachOptions.Fill;
			w5.YOptions = Gtk.AttachOptions.Fill;
			this.vbox1.Add (this.table3);
			Gtk.Box.BoxChild w6 = (Gtk.Box.BoxChild)this.vbox1 [this.table3];
			w6.Position = 2;
			w6.Expand = false;
			w6.Fill = false;
			
			this.hbuttonbox1 = new Gtk.HButtonBox ();
			this.hbuttonbox1.Name = "hbuttonbox1";
			this.hbuttonbox1.LayoutStyle = Gtk.ButtonBoxStyle.End;
			
			this.btnClose = new Gtk.Button ();
			this.btnClose.CanFocus = true;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseUnderline = true;
			// The Close button holds a centred box with the cancel icon and an underlined label.
			Gtk.Alignment w7 = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox w8 = new Gtk.HBox ();
			w8.Spacing = 2;
			Gtk.Image w9 = new Gtk.Image ();
			w9.Pixbuf = Stetic.IconLoader.LoadIcon (this, "gtk-cancel", Gtk.IconSize.Menu);
			w8.Add (w9);
			Gtk.Label w10 = new Gtk.Label ();
			w10.LabelProp = Catalog.GetString ("Close");
			w10.UseUnderline = true;
			w8.Add (w10);
			w7.Add (w8);
			this.btnClose.Add (w7);
			this.hbuttonbox1.Add (this.btnClose);
			Gtk.ButtonBox.ButtonBoxChild w11 = (Gtk.ButtonBox.ButtonBoxChild)this.hbuttonbox1 [this.btnClose];
			w11.Expand = false;
			w11.Fill = false;
			this.vbox1.Add (this.hbuttonbox1);
			Gtk.Box.BoxChild w12 = (Gtk.Box.BoxChild)this.vbox1 [this.hbuttonbox1];
			w12.Position = 3;
			w12.Expand = false;
			w12.Fill = false;
			
			this.Add (this.vbox1);
			// ShowAll makes all the widgets built above visible.
			if (this.Child != null) {
				this.Child.ShowAll ();
			}
			this.DefaultWidth = 422;
			this.DefaultHeight = 457;
			// Show runs before the handler below is attached; Shown is handled by the handler
			// added in the constructor.
			this.Show ();
			// Close destroys the window through CloseButtonClicked.
			this.btnClose.Clicked += new System.EventHandler (this.CloseButtonClicked);
		}
	}
}
