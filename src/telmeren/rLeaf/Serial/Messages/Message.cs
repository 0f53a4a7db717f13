using System;
using System.Runtime.CompilerServices;

namespace telmeren.rLeaf.Serial.Messages
{
    /// <summary>
    /// A command with a data body. ToArray turns it into the frame sent to the device.
    /// </summary>
    public class Message
    {
        Command command;                            // Command for rLeaf
        byte[]  body    = null;                     // Data contenet

        /// <summary>
        /// Initializes a new instance of the <see cref="Message"/> class.
        /// </summary>
        internal Message()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Message"/> class.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="dat">The dat.</param>
        internal Message(Command cmd, byte[] dat)
        {
            this.Command    = cmd;
            this.Body       = dat;           
        }

      
        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <value>
        /// The command.
        /// </value>
        public Command Command
        {
            get { return command; }
            // Only derived classes can change the command or body after construction.
            protected set { command = value; }
        }

        /// <summary>
        /// Gets the body.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        public byte[] Body
        {
            get { return body; }
            protected set { body = value; }
        }

        /// <summary>
        /// String presented .
        /// </summary>
        /// <returns>
        /// Data for LowerArduino
        /// </returns>
        public byte[] ToArray()
        {
            // Frame layout is command, body, checksum, so the length is Body.Length + 2. Body must
            // be set, because the parameterless constructor leaves it null.
            byte[] _d = new byte[1 + Body.Length + 1];
            _d[0] = (byte)this.Command;
            System.Array.Copy(Body, 0, _d, 1, Body.Length);

            // The sum is kept in an int, so bytes do not wrap before the modulo.
            int _checksum = (byte)this.Command;
            for (int i = 0; i < Body.Length; i++)
            {
                _checksum += this.Body[i];
            }
            // Modulo 255, not 256, so the checksum ranges from 0 to 254. Example: command 3 with
            // body {200, 100} sums to 303, giving 48.
            _d[_d.Length - 1] = (byte)(_checksum % 255);
       
            return _d;
        }

       

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
