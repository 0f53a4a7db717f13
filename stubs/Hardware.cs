// Stand-in for the maker's telmeren.Hardware library, which can't be had: Device, SerialInterface,
// Arduino.Message and Serial.Arduino, with only the members that the project calls.
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace telmeren.Hardware
{
    /// <summary>
    /// A device on a port.
    /// </summary>
    public class Device
    {
        public Device(string port)
        {
            Port = port;
        }

        /// <summary>
        /// The port's name, such as /dev/ttyUSB0 or COM3.
        /// </summary>
        public string Port { get; }
    }

    /// <summary>
    /// Serial link to a device. It reads and writes the port's path through two FileStreams, since
    /// Mono's SerialPort cannot open a pseudo-terminal; the line keeps the settings it has, so
    /// baudRate is not applied. A port that cannot be opened leaves the link closed: nothing is
    /// received and sends are dropped.
    /// </summary>
    public class SerialInterface : IDisposable
    {
        FileStream input, output;
        Thread reader;
        volatile bool open;

        /// <summary>
        /// Raised on the reader thread with the bytes received.
        /// </summary>
        public event EventHandler<byte[]> DataReceived;

        public SerialInterface(Device device, int baudRate)
        {
            try
            {
                output = new FileStream(device.Port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                input = new FileStream(device.Port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                Dispose();
                return;
            }
            open = true;
            reader = new Thread(Read) { IsBackground = true, Name = "SerialInterface " + device.Port };
            reader.Start();
        }

        /// <summary>
        /// A read returns when bytes come or, on a line set to time out (as stubs/device.py sets its
        /// pseudo-terminal), after that time with none, so the reader sees a close.
        /// </summary>
        void Read()
        {
            var buffer = new byte[256];
            while (open)
            {
                int count;
                try
                {
                    count = input.Read(buffer, 0, buffer.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    return;
                }
                if (count > 0 && open)
                    DataReceived?.Invoke(this, buffer.Take(count).ToArray());
            }
        }

        public void SendMessage(Arduino.Message message)
        {
            if (!open)
                return;
            try
            {
                output.Write(message.Data, 0, message.Data.Length);
                output.Flush();
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Closes the port once the reader has stopped, so that no later reader of the same port
        /// loses bytes to it.
        /// </summary>
        public void Dispose()
        {
            open = false;
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join(1000);
            input?.Dispose();
            output?.Dispose();
        }
    }
}

namespace telmeren.Hardware.Arduino
{
    /// <summary>
    /// The bytes of one message to an Arduino.
    /// </summary>
    public class Message
    {
        public Message(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }
    }
}

namespace telmeren.Hardware.Serial
{
    /// <summary>
    /// An Arduino on a serial port.
    /// </summary>
    public class Arduino : Device
    {
        public Arduino(string port) : base(port)
        {
        }

        /// <summary>
        /// One Arduino for each serial port name of this machine.
        /// </summary>
        public static Arduino[] ListDevices()
        {
            return SerialPort.GetPortNames().Select(name => new Arduino(name)).ToArray();
        }

        public override string ToString()
        {
            return Port;
        }
    }
}
