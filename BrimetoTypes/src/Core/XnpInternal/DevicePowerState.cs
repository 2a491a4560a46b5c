namespace Brimeto.Core.XnpInternal
{
    /// <summary>
    /// Power state a device is asked to go to. Sent as a byte.
    /// </summary>
    public enum DevicePowerState : byte
    {
        Off = 0,
        Service = 1,
        Run = 2,
    }
}
