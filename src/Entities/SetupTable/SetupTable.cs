namespace DeviceManager.WPF.Entities.SetupTable
{
    /// <summary>
    /// The device's setup table: the whole dump as read, and the fields that DeviceMethods reads
    /// from it and writes back.
    /// </summary>
    public class SetupTable
    {
        public byte[] EntireFileData { get; set; }
        public int FlashMemory { get; set; }
        public int Password1 { get; set; }
        public int Password2 { get; set; }
        public int Password3 { get; set; }
        public int SerialNo1 { get; set; }
        public int SerialNo2 { get; set; }
        public int SerialNo3 { get; set; }
        public int failSafeValue { get; set; }
    }
}
