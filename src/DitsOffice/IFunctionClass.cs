namespace DitsOffice
{
	/// <summary>
	/// An outside program and the text last read from its file.
	/// </summary>
	public interface IFunctionClass
	{
		ApplicationApi ApplicationApi { get; }
		string Data { get; set; }
	}
}
