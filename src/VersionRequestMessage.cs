/*
 * Builds a version-request serial message with the version command and an empty body.
 */
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;

/// <summary>
/// 设备软件版本
/// </summary>
internal sealed class VersionRequestMessage : Message
{
    internal VersionRequestMessage()
    {
        this.Command = Command.VERSION;
        this.Body = new byte[] { };
    }
}
