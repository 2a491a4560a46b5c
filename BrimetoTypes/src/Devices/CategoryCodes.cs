namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Variable category bits (VariableType.Category); bit 0 (1) is configuration.
    /// </summary>
    public enum CategoryCodes : ushort
    {
        Calibration = 1 << 1,
        CalibratedDeviceConstants = 1 << 2,
    }
}
