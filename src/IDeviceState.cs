/// <summary>
/// IsReady lets callers check the state before they read or apply it.
/// </summary>
internal interface IDeviceState
{
	bool IsReady();

	object Read();

	void Apply();
}
