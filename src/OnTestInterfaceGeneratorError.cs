/*
 * Handler signature for the OnError event of test interface generators.
 */
namespace DORVEREX.Linux.GUI
{
	public delegate void OnTestInterfaceGeneratorError(object sender, TestInterfaceGeneratorErrorEventArgs args);
}
