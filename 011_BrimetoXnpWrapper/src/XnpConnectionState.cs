namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// The state of an XNP client's connection.
    /// </summary>
    public enum XnpConnectionState
    {
        /// <summary>
        /// Not connected.
        /// </summary>
        Disconnected,
    }
}
