/*
 * Builds an on/off serial message carrying the requested mode as one body byte.
 */
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;

/// <summary>
/// 启动或停止
/// </summary>
internal sealed class OnOffMessage : Message
{
    public OnOffMessage(OnOffMode state)
    {
        this.Command = Command.ON_OFF;
        this.Body = new byte[] { (byte)state };
    }
}
