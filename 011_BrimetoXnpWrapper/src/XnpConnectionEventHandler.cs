namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Event handler for a change of an XNP client's connection state.
    /// </summary>
    /// <param name="sender">The client whose connection changed.</param>
    /// <param name="connectionState">The new connection state.</param>
    public delegate void XnpConnectionEventHandler(object sender, XnpConnectionState connectionState);
}
