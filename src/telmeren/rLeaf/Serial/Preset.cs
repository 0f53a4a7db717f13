namespace telmeren.rLeaf.Serial
{
    /// <summary>
    /// A stored pose: its ID and the motor values.
    /// </summary>
    public class Preset
    {
        public string ID;
        public byte[] values;

        public Preset(string ID, byte[] values)
        {
            this.ID = ID;
            this.values = values;
        }
    }
}
