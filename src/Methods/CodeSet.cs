namespace DeviceManager.WPF.Methods
{
    // The three code sets of Code 128.
    internal enum CodeSet
    {
        A,
        B,
        C
    }
}
