/*
 * Pairs an outside program with the text last read from its file.
 */
namespace DitsOffice
{
	public class FunctionClass : IFunctionClass
	{
		public FunctionClass (ApplicationApi applicationApi)
		{
			ApplicationApi = applicationApi;
		}

		public ApplicationApi ApplicationApi { get; private set; }
		public string Data { get; set; }
	}
}
