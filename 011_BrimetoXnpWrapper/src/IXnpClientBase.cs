namespace Brimeto.Xnp.Wrapper
{
    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Core.Error;
    using Brimeto.Core.Supervisor;

    /// <summary>
    /// Object for making XNP requests.
    /// </summary>
    public interface IXnpClientBase: IDisposable
    {
        /// <summary>
        /// Gets the name of the connection.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the address of the client.
        /// </summary>
        ushort Address { get; }

        /// <summary>
        /// Gets a value indicating whether Is Connected.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        XnpConnectionState ConnectionState { get; }

        /// <summary>
        /// Gets the Supervisor Handler.
        /// </summary>
        IXnpSupervisorDeviceHandler SupervisorHandler { get; }

        /// <summary>
        /// Method connects to the remote device with no access level.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <returns>The IRequestInfo object.</returns>
        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo);

        /// <summary>
        /// Method connects to the remote device with no access level.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="pinPukCallback">
        /// Callback delegate for receiving accepted PIN or PUK requests. If null,
        /// PIN/PUK accepted requests will be ignored.
        /// </param>
        /// <returns>The IRequestInfo object.</returns>
        IRequestInfo Connect(XnpLinkInfo linkInfo, PinPukCallback pinPukCallback);

        /// <summary>
        /// Method connects to the remote device with no access level.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevelCallback">
        /// Callback delegate for handling access level events. If setting a non-tech
        /// access level (such as 'UserNoPower'), the wrapper will raise an event for the less-
        /// restricted over-lapping levels. For example, if the current access level is
        /// 'TechUser' and the desired access level is 'UserNoPower', the wrapper will raise
        /// an event for 'TechNoPower' and wait for the event to be handled, before continuing.
        /// <para>
        /// If setting a tech access level (such as 'TechUser'), the wrapper will raise an event
        /// for the 'NonTechUser' access level and wait for the response before continuing.
        /// </para>
        /// <para>
        /// If specifying a null value for the delegate, the wrapper will assume no
        /// NonTech-to-Tech or Tech-to-NonTech restrictions exist.
        /// </para>
        /// </param>
        /// <param name="pinPukCallback">
        /// Callback delegate for receiving accepted PIN or PUK requests. If null,
        /// PIN/PUK accepted requests will be ignored.
        /// </param>
        /// <returns>The IRequestInfo object.</returns>
        IRequestInfo Connect(XnpLinkInfo linkInfo, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback);

        /// <summary>
        /// Cancels a connection request in progress.
        /// </summary>
        /// <returns>The IRequestInfo object.</returns>
        IRequestInfo CancelConnect();

        /// <summary>
        /// Disconnects the connection and sets the connection state to 'Disconnected'.
        /// </summary>
        /// <returns>The IRequestInfo object.</returns>
        IRequestInfo Disconnect();

        /// <summary>
        /// Loads a configuration.
        /// </summary>
        /// <param name="versionTag">Version tag.</param>
        /// <param name="versionNumber">Version number.</param>
        /// <returns>A value indicating whether the configuration has been loaded.</returns>
        bool LoadProtocol(string versionTag, int versionNumber);

        /// <summary>
        /// Event indicating that the state of the connection has changed.
        /// </summary>
        event XnpConnectionEventHandler ConnectionEvent;
    }
}
