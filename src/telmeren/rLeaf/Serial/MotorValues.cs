using System;

namespace telmeren.rLeaf.Serial
{
    /// <summary>
    /// Sixteen motor values: M1..M8 left, then M1..M8 right, the order of the sixteen targets of
    /// NewTargetsMessage and of the positions that the board reports.
    /// </summary>
    public class MotorValues
    {
        readonly byte[] values;

        /// <summary>
        /// All sixteen set to value.
        /// </summary>
        public MotorValues(byte value) : this(value, value, value, value, value, value, value, value)
        {
        }

        /// <summary>
        /// M1..M8, left and right alike.
        /// </summary>
        public MotorValues(byte m1, byte m2, byte m3, byte m4, byte m5, byte m6, byte m7, byte m8)
        {
            values = new byte[] { m1, m2, m3, m4, m5, m6, m7, m8, m1, m2, m3, m4, m5, m6, m7, m8 };
        }

        /// <summary>
        /// Parses what ToCSV(';') writes.
        /// </summary>
        public MotorValues(string csv)
        {
            values = Array.ConvertAll(csv.Split(';'), byte.Parse);
        }

        public byte M1_Left { get { return values[0]; } set { values[0] = value; } }
        public byte M2_Left { get { return values[1]; } set { values[1] = value; } }
        public byte M3_Left { get { return values[2]; } set { values[2] = value; } }
        public byte M4_Left { get { return values[3]; } set { values[3] = value; } }
        public byte M5_Left { get { return values[4]; } set { values[4] = value; } }
        public byte M6_Left { get { return values[5]; } set { values[5] = value; } }
        public byte M7_Left { get { return values[6]; } set { values[6] = value; } }
        public byte M8_Left { get { return values[7]; } set { values[7] = value; } }
        public byte M1_Right { get { return values[8]; } set { values[8] = value; } }
        public byte M2_Right { get { return values[9]; } set { values[9] = value; } }
        public byte M3_Right { get { return values[10]; } set { values[10] = value; } }
        public byte M4_Right { get { return values[11]; } set { values[11] = value; } }
        public byte M5_Right { get { return values[12]; } set { values[12] = value; } }
        public byte M6_Right { get { return values[13]; } set { values[13] = value; } }
        public byte M7_Right { get { return values[14]; } set { values[14] = value; } }
        public byte M8_Right { get { return values[15]; } set { values[15] = value; } }

        /// <summary>
        /// The sixteen values in their order.
        /// </summary>
        public byte[] ToArray()
        {
            return (byte[])values.Clone();
        }

        public string ToCSV(char separator)
        {
            return String.Join(separator.ToString(), values);
        }
    }
}
