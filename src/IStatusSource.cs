/// <summary>
/// Supplies the current device state as an IDeviceState that callers can check, read or apply.
/// </summary>
internal interface IStatusSource
{
	IDeviceState GetState();
}
