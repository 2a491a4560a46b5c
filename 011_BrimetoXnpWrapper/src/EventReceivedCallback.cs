namespace Brimeto.Xnp.Wrapper
{
    using Brimeto.Types.Devices;

    /// <summary>
    /// The event received callback.
    /// </summary>
    /// <param name="eventCount">The event count.</param>
    /// <param name="eventData">The event data.</param>
    /// <param name="continueWaiting">The boolean flag determining whether to continue waiting for events.</param>
    public delegate void EventReceivedCallback(int eventCount, IEventData eventData, out bool continueWaiting);
}
