/*
 * Four possible responses when work ends: continue, show results, end or close.
 */
namespace DORVEREX.Linux.GUI
{
	public enum EndWorkResponseType
	{
		Continue, ShowResults, End, Close
	}
}
