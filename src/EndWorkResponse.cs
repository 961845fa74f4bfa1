/*
 * Delegate signature for handlers that receive the response chosen when work ends.
 */
namespace DORVEREX.Linux.GUI
{
	public delegate void EndWorkResponse (object sender, EndWorkResponseArgs args);
}
