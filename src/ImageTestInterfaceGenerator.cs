/*
 * Shows the exercise image inside an event box and lets the student mark a point on it. A press
 * inside the image bounds is stored in lastClick and the image is redrawn with a marker.
 * PrepareAnswer returns that point and redraws again, adding the correct-answer rectangle when
 * showAnswer is set. One MemoryStream over the exercise bytes is shared by every decode, so each
 * use rewinds it first. Each redraw writes tmp.png in the working directory and loads it back into
 * the displayed Gtk image. GenerateInterface must run before any click or PrepareAnswer, since it
 * creates the stream and the image widget.
 */
using Gtk;
using DORVEREX.Linux.Core;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace DORVEREX.Linux.GUI
{
	public class ImageTestInterfaceGenerator:AbstractTestInterfaceGenerator
	{
		MemoryStream imageStream;
		Gtk.Image img;
		
		/// <summary>
		/// Stays (0,0) until an accepted click; RedrawImage draws a marker only when the point is
		/// not empty.
		/// </summary>
		protected System.Drawing.Point lastClick;
		

		public ImageTestInterfaceGenerator ()
		{
		}
		
		public override Widget GenerateInterface (Exercise data)
		{
			Table table = new Table (1, 1, true);
			
			EventBox box = new EventBox ();
			box.ButtonPressEvent += new ButtonPressEventHandler (ButtonPressedHandler);
			
			imageStream = new MemoryStream (data.Image);
			
			img = new Gtk.Image (imageStream);
			img.SetAlignment (0, 0);
			img.SetPadding (0, 0);
			box.Add (img);
			table.Attach (box, 0, 1, 0, 1);
			
			table.ShowAll ();
			return table;
		}

		protected void ButtonPressedHandler (object sender, ButtonPressEventArgs args)
		{
			// Earlier decodes leave the stream at its end, so it is rewound before Bitmap reads it
			// again.
			this.imageStream.Position = 0;
			Bitmap image = new Bitmap (this.imageStream);
			int imageWidth = image.Width;
			int imageHeight = image.Height;
			
			double clickX = args.Event.X;
			double clickY = args.Event.Y;
			
			image.Dispose ();
			
			// Only the right and bottom edges are checked; coordinates are truncated, e.g. a click
			// at (120.7, 80.2) on a 400x300 image is stored as (120, 80).
			if (ClickIsOnImage (imageWidth, imageHeight, clickX, clickY)) {
				lastClick = new System.Drawing.Point ((int)clickX, (int)clickY);
				RedrawImage (false);
			}
		}
		
		protected void RedrawImage (bool showAnswer)
		{
			this.imageStream.Position = 0;
			Bitmap image = new Bitmap (this.imageStream);
			Graphics g = Graphics.FromImage (image);
			
			if (!lastClick.IsEmpty) {
				var clickMarker = new Bitmap ("marker_up.png");
				// The marker starts 16 px left of the click with its top at the click; marker
				// files are loaded by relative name from the working directory.
				var markerPoint = new System.Drawing.Point (lastClick.X - 16, lastClick.Y);
				// Clicks in the lower half get the downward marker moved 32 px up, e.g. height
				// 300: Y=200 > 150 gives marker top at 168.
				if (Up (image.Height, lastClick)) {
					clickMarker.Dispose ();
					clickMarker = new Bitmap ("marker_down.png");
					markerPoint.Y -= 32;
				}
				g.DrawImage (clickMarker, markerPoint);
				clickMarker.Dispose ();
			}

			if (showAnswer) {
				Pen pen = new Pen (Color.CadetBlue);
				RectangleAnswer answer = (RectangleAnswer)Exercise.CorrectAnswer;
				// Point1 is the top-left corner and size is the coordinate difference, e.g.
				// (10,20) and (110,70) give a 100x50 rectangle.
				Rectangle rect = new Rectangle (answer.Point1, 
				                                new Size (answer.Point2.X - answer.Point1.X, 
				          answer.Point2.Y - answer.Point1.Y));
				g.DrawRectangle (pen, rect);
				pen.Dispose ();
			}
			
			using (FileStream fs = new FileStream ("tmp.png", FileMode.Create)) {
				image.Save (fs, ImageFormat.Png);
			}
			
			image.Dispose ();
			g.Dispose ();

			img.Pixbuf = new Gdk.Pixbuf ("tmp.png");
		}
		
		protected bool Up (int iH, System.Drawing.Point drawPoint)
		{
			// Integer division, so for height 301 the split is at 150.
			if (drawPoint.Y > iH / 2)
				return true;
			return false;
		}
	
		protected bool ClickIsOnImage (int iW, int iH, double clickX, double clickY)
		{
			if (clickX <= iW && clickY <= iH)
				return true;
			return false;
		}

		public override Answer PrepareAnswer (bool showAnswer)
		{
			Answer answer = new Answer ();
			// The answer is taken before redrawing, so the redraw only changes what is displayed.
			answer.ImageAnswer = new System.Drawing.Point (lastClick.X, lastClick.Y);
			RedrawImage (showAnswer);
			return answer;
		}
	}
}
