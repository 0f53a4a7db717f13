/// <summary>
/// Contract for anything that runs a command; Execute takes no arguments and returns nothing.
/// </summary>
internal interface ICommandSink
{
	void Execute();
}
