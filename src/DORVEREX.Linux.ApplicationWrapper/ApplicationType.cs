namespace DORVEREX.Linux.ApplicationWrapper
{
	/// <summary>
	/// The outside program a practical exercise is done in.
	/// </summary>
	public enum ApplicationType
	{
		Browser, OpenOffice, NetBeans
	}
}
