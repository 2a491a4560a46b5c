namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// The states of a device's supervisor, such as its bootloader, that a client can ask to
    /// connect in.
    /// </summary>
    public enum StateId
    {
    }
}
