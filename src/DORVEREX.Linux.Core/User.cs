namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// The learner, known by the account's user name.
	/// </summary>
	public class User
	{
		public User (string identifier)
		{
			Identifier = identifier;
		}

		public string Identifier { get; private set; }
	}
}
