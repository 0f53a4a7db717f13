/*
 * Builds a MANUAL_MOTOR_UP_DOWN message whose 32-byte body holds sixteen up flags and then sixteen
 * down flags, one byte per motor. An 8-entry status array is written into both halves of each flag
 * block, a 16-entry array maps one to one, and any other length throws.
 */
using System;
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;

internal sealed class ManualMotorUpDownMessage : Message
{
    internal ManualMotorUpDownMessage(MotorStatus[] status)
    {
        Command = Command.MANUAL_MOTOR_UP_DOWN;
        Body = new byte[32];
        switch (status.Length)
        {
            case 8:
                {
                    byte[] up = new byte[16];
                    byte[] down = new byte[16];
                    for (int i = 0; i < 8; i++)
                    {
                        // A status that is neither UP nor DOWN leaves 0 in both blocks; copying to
                        // 8 + i repeats the pattern, so motor 2 set UP gives up[2] and up[10]
                        // equal to 1.
                        up[i] = ((status[i] == MotorStatus.UP) ? (byte)1 : (byte)0);
                        up[8 + i] = up[i];
                        down[i] = ((status[i] == MotorStatus.DOWN) ? (byte)1 : (byte)0);
                        down[8 + i] = down[i];
                    }
                    Array.Copy(up, 0, Body, 0, up.Length);
                    // Down flags start at offset 16, right after the up block.
                    Array.Copy(down, 0, Body, up.Length, down.Length);
                    break;
                }
            case 16:
                {
                    byte[] up = new byte[16];
                    byte[] down = new byte[16];
                    for (int j = 0; j < 16; j++)
                    {
                        up[j] = ((status[j] == MotorStatus.UP) ? (byte)1 : (byte)0);
                        down[j] = ((status[j] == MotorStatus.DOWN) ? (byte)1 : (byte)0);
                    }
                    Array.Copy(up, 0, Body, 0, up.Length);
                    Array.Copy(down, 0, Body, up.Length, down.Length);
                    break;
                }
            default:
                throw new ArgumentOutOfRangeException(Strings.Get(293722808));
        }
    }
}
