using System;
using System.Collections.Generic;
using System.Linq;
using telmeren.Hardware.Serial;
using telmeren.rLeaf.Serial.Messages;

namespace telmeren.rLeaf.Serial
{
    /// <summary>
    /// Session with one rLeaf board. Opening the port asks for the firmware version, and the board's
    /// answer makes the session connected. The events fire on the port's reader thread.
    /// </summary>
    public class rLeaf : IDisposable
    {
        public delegate void CalibrationFinished_EventHandler(object sender, EventArgs e);
        public delegate void ResetFinished_EventHandler(object sender, EventArgs e);

        public event EventHandler ConnectionStatusChanged;
        public event EventHandler TargetReached;
        public event CalibrationFinished_EventHandler CalibrationFinished;
        public event ResetFinished_EventHandler ResetFinished;

        /// <summary>
        /// Body length of each answer of the board; a frame is command, body, checksum.
        /// </summary>
        static readonly Dictionary<Command, int> AnswerBodyLength = new Dictionary<Command, int>
        {
            { Command.VERSION, 1 },
            { Command.POSITIONS, 16 },
            { Command.HALL_CALIB, 0 },
            { Command.HALL_RESET, 0 },
        };

        ArduinoInterface port;
        MotorValues targets;
        bool connected;
        /// <summary>
        /// Received bytes that do not yet make a whole frame; only the reader thread uses them.
        /// </summary>
        readonly List<byte> received = new List<byte>();

        public rLeaf(Arduino arduino)
        {
            Arduino = arduino;
            Open();
        }

        public Arduino Arduino { get; private set; }

        public bool IsConnencted
        {
            get { return connected; }
            private set
            {
                if (connected == value)
                    return;
                connected = value;
                ConnectionStatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting it sends the sixteen targets; TargetReached fires when the board reports them as
        /// its positions.
        /// </summary>
        public MotorValues Targets
        {
            get { return targets; }
            set
            {
                targets = value;
                port.SendMessage(new NewTargetsMessage(value.ToArray()));
            }
        }

        public void CalibHallSensor()
        {
            port.SendMessage(new Message(Command.HALL_CALIB, new byte[0]));
        }

        public void ResetHallSensor()
        {
            port.SendMessage(new Message(Command.HALL_RESET, new byte[0]));
        }

        /// <summary>
        /// Closes and reopens the port, which restarts an Arduino, and asks for the version again.
        /// </summary>
        public void Reset()
        {
            Close();
            Open();
        }

        public void Dispose()
        {
            Close();
        }

        void Open()
        {
            port = new ArduinoInterface(Arduino);
            port.DataReceived += OnDataReceived;
            port.SendMessage(new VersionRequestMessage());
        }

        void Close()
        {
            port.Dispose();
            received.Clear();
            IsConnencted = false;
        }

        /// <summary>
        /// Cuts the bytes into frames. A byte that starts no known answer is skipped, and a frame
        /// whose checksum does not match is dropped.
        /// </summary>
        void OnDataReceived(object sender, byte[] data)
        {
            received.AddRange(data);
            while (received.Count > 0)
            {
                int length;
                if (!AnswerBodyLength.TryGetValue((Command)received[0], out length))
                {
                    received.RemoveAt(0);
                    continue;
                }
                if (received.Count < length + 2)
                    return;
                var frame = new Message((Command)received[0], received.GetRange(1, length).ToArray());
                bool valid = frame.ToArray()[length + 1] == received[length + 1];
                received.RemoveRange(0, length + 2);
                if (valid)
                    Handle(frame);
            }
        }

        void Handle(Message answer)
        {
            switch (answer.Command)
            {
                case Command.VERSION:
                    IsConnencted = true;
                    break;
                case Command.POSITIONS:
                    if (targets != null && answer.Body.SequenceEqual(targets.ToArray()))
                        TargetReached?.Invoke(this, EventArgs.Empty);
                    break;
                case Command.HALL_CALIB:
                    CalibrationFinished?.Invoke(this, EventArgs.Empty);
                    break;
                case Command.HALL_RESET:
                    ResetFinished?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
    }
}
