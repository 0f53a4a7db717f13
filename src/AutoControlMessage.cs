/*
 * Builds an auto-control serial message whose single body byte is the given mode value cast to
 * byte.
 */
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;

/// <summary>
/// 自动控制
/// </summary>
internal sealed class AutoControlMessage : Message
{
    public AutoControlMessage(AutoControlMode state)
    {
        this.Command = Command.AUTO_CONTROL;
        this.Body = new byte[] { (byte)state };
    }
}
