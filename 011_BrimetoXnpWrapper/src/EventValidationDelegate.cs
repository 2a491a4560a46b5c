namespace Brimeto.Xnp.Wrapper
{
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Event handler for XNP supervisor device events.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="headFi">The event headFi.</param>
    /// <param name="eventData">The event data.</param>
    /// <returns>true to break else false.</returns>
    public delegate bool EventValidationDelegate(object sender, FiHeader headFi, IEventData eventData);
}
