using System;
using telmeren.rLeaf.Serial;
using telmeren.rLeaf.Serial.Messages;

/// <summary>
/// Body is 32 bytes: bytes 0–15 hold one UP flag per motor and bytes 16–31 one DOWN flag; any other
/// status leaves both flags 0.
/// </summary>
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
                    byte[] array = new byte[16];
                    byte[] array2 = new byte[16];
                    for (int i = 0; i < 8; i++)
                    {
                        array[i] = ((status[i] == MotorStatus.UP) ? (byte)1 : (byte)0);
                        // With 8 motors, slots 8–15 repeat slots 0–7, so motor 3 UP sets bytes 3
                        // and 11.
                        array[8 + i] = array[i];
                        array2[i] = ((status[i] == MotorStatus.DOWN) ? (byte)1 : (byte)0);
                        array2[8 + i] = array2[i];
                    }
                    Array.Copy(array, 0, Body, 0, array.Length);
                    Array.Copy(array2, 0, Body, array.Length, array2.Length);
                    break;
                }
            case 16:
                {
                    byte[] array = new byte[16];
                    byte[] array2 = new byte[16];
                    for (int j = 0; j < 16; j++)
                    {
                        array[j] = ((status[j] == MotorStatus.UP) ? (byte)1 : (byte)0);
                        array2[j] = ((status[j] == MotorStatus.DOWN) ? (byte)1 : (byte)0);
                    }
                    Array.Copy(array, 0, Body, 0, array.Length);
                    Array.Copy(array2, 0, Body, array.Length, array2.Length);
                    break;
                }
            // Only 8 or 16 motors are accepted.
            default:
                throw new ArgumentOutOfRangeException(Strings.Get(293722808));
        }
    }
}
