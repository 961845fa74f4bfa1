using System.Resources;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// English messages from Messages.resx; a key with no message is its own text.
	/// </summary>
	public class Localizer
	{
		private readonly ResourceManager messages = new ResourceManager ("DORVEREX.Linux.Core.Messages", typeof(Localizer).Assembly);

		public string GetMessage (string key)
		{
			return messages.GetString (key) ?? key;
		}
	}
}
