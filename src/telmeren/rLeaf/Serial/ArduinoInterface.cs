/*
 * Sends rLeaf messages over an Arduino serial link by converting each to bytes for the base serial
 * interface.
 */
using System.IO.Ports;
using telmeren.Hardware;
using telmeren.Hardware.Arduino;
using telmeren.rLeaf.Serial.Messages;
using NLog;
using Message = telmeren.Hardware.Arduino.Message;

namespace telmeren.rLeaf.Serial
{
    public class ArduinoInterface : SerialInterface
    {
        internal ArduinoInterface(Device e) : base(e, 9600)
        {
        }

        public void SendMessage(Messages.Message msg)
        {
            // Because of the using alias, Message here is the Arduino type, so the rLeaf message's
            // bytes are rewrapped before sending.
            base.SendMessage(new Message(msg.ToArray()));
        }
    }
}
