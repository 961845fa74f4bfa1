using System.Drawing;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// Right answer of a Picture exercise: Point1 is the upper left, Point2 the lower right corner.
	/// </summary>
	public class RectangleAnswer
	{
		public Point Point1 { get; set; }
		public Point Point2 { get; set; }
	}
}
