namespace ModbusTCP_Protocol
{
    /// <summary>
    /// One csv record of the report, in column order.
    /// </summary>
    public class CSV_WRITE
    {
        public string NAME { get; set; }
        public string IP { get; set; }
        public string PORT { get; set; }
        public string ADDRESS { get; set; }
        public string DEVICE { get; set; }
        public string TYPE { get; set; }
        public string COST { get; set; }
        public string VALUE { get; set; }
    }
}
