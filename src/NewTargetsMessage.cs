/*
 * Builds a NEW_TARGETS message with one target byte per motor in the first 16 bytes of a 32-byte
 * body, leaving the last 16 bytes zero. Eight targets fill slots 0–7 and are repeated into 8–15,
 * sixteen fill all slots directly, and other lengths throw.
 */
using System;
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;

internal sealed class NewTargetsMessage : Message
{
    internal NewTargetsMessage(byte[] targets)
    {
        Command = Command.NEW_TARGETS;
        Body = new byte[32];
        switch (targets.Length)
        {
            case 8:
                Body[0] = targets[0];
                Body[1] = targets[1];
                Body[2] = targets[2];
                Body[3] = targets[3];
                Body[4] = targets[4];
                Body[5] = targets[5];
                Body[6] = targets[6];
                Body[7] = targets[7];
                // Repeats the first eight targets, so targets[3] = 40 ends up in both Body[3] and
                // Body[11].
                for (int i = 0; i < 8; i++)
                {
                    Body[8 + i] = Body[i];
                }
                break;
            case 16:
                Body[0] = targets[0];
                Body[1] = targets[1];
                Body[2] = targets[2];
                Body[3] = targets[3];
                Body[4] = targets[4];
                Body[5] = targets[5];
                Body[6] = targets[6];
                Body[7] = targets[7];
                Body[8] = targets[8];
                Body[9] = targets[9];
                Body[10] = targets[10];
                Body[11] = targets[11];
                Body[12] = targets[12];
                Body[13] = targets[13];
                Body[14] = targets[14];
                Body[15] = targets[15];
                break;
            default:
                throw new ArgumentOutOfRangeException(Strings.Get(293722775));
        }
    }
}
