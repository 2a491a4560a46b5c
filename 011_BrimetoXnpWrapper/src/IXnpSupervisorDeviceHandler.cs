namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// The device handler of the supervisor, the device that manages the connection.
    /// </summary>
    public interface IXnpSupervisorDeviceHandler : IXnpDeviceHandler
    {
    }
}
