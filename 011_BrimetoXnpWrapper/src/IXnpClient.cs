namespace Brimeto.Xnp.Wrapper
{
    using System;
    using System.Net;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Core.Supervisor;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types.Devices;
    using Brimeto.Xnp.Wrapper.Reflection;

    /// <summary>
    /// Brimeto XNP Client object.
    /// <para>This object raises the TechOption requests for device specific options.</para>
    /// </summary>
    public interface IXnpClient : IXnpClientBase, IDisposable
    {
        /// <summary>
        /// Gets the Session ID.
        /// </summary>
        uint SessionId { get; }

        /// <summary>
        /// Connects to the remote device.
        /// </summary>
        /// <param name="localEndpoint">Local endpoint to connect from.</param>
        /// <param name="remoteEndpoint">Remote endpoint to connect to.</param>
        /// <returns>The request info object.</returns>
        [Obsolete("Create a XnpTcpLinkInfo object and pass to Connect(XnpLinkInfo linkInfo)")]
        IRequestInfo Connect(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint);

        /// <summary>
        /// Method connects to the remote device with the specified access levels.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevel">
        /// The access level to be set. To see the set access level, use the
        /// <see cref="IXnpClientBase.SupervisorHandler"/> objects events.
        /// </param>
        /// <param name="key">Access key for the specified level.</param>
        /// <returns>The request info object.</returns>
        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, uint key);

        /// <summary>
        /// Method connects to the remote device with the specified access levels.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevel">
        /// The access level to be set. To see the set access level, use the
        /// <see cref="IXnpClientBase.SupervisorHandler"/> objects events.
        /// </param>
        /// <param name="key">Access key for the specified level.</param>
        /// <param name="pinPukCallback">
        /// Callback delegate for receiving accepted PIN or PUK requests. If null,
        /// PIN/PUK accepted requests will be ignored.
        /// </param>
        /// <returns>The request info object.</returns>
        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        IRequestInfo Connect(
            XnpLinkInfo linkInfo,
            InstrumentAccessLevel accessLevel,
            uint key,
            PinPukCallback pinPukCallback);

        /// <summary>
        /// Method connects to the remote device with the specified access levels.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevel">
        /// The access level to be set. To see the set access level, use the
        /// <see cref="IXnpClientBase.SupervisorHandler"/> objects events.
        /// </param>
        /// <param name="accessLevelCallback">
        /// Callback delegate for handling access level events. If setting a non-tech
        /// access level (such as UserNoPower), the wrapper will raise an event for the less
        /// restricted over-lapping levels. For example, if the current access level is
        /// TechUser and the desired access level is UserNoPower, the wrapper will raise
        /// an event for TechNoPower and wait for the event to be handled, before continuing.
        /// <para>
        /// If setting a tech access level (such as TechUser), the wrapper will raise an event
        /// for the NonTechUser access level and wait for the response before continuing.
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
        /// <returns>The request info object.</returns>
        IRequestInfo Connect(
            XnpLinkInfo linkInfo,
            InstrumentAccessLevel accessLevel,
            AccessLevelCallback accessLevelCallback,
            PinPukCallback pinPukCallback);

        /// <summary>
        /// Method connects to the remote device with the specified access levels.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevel">
        /// The access level to be set. To see the set access level, use the
        /// <see cref="IXnpClientBase.SupervisorHandler"/> objects events.
        /// </param>
        /// <param name="key">Access key for the specified level.</param>
        /// <param name="wantedState">
        /// State of the device we want to be in (useful for entering a bootloader).
        /// </param>
        /// <returns>The request info object.</returns>
        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IRequestInfo Connect(
            XnpLinkInfo linkInfo,
            InstrumentAccessLevel accessLevel,
            uint key,
            StateId wantedState);

        /// <summary>
        /// Method connects to the remote device with the specified access levels.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevel">
        /// The access level to be set. To see the set access level, use the
        /// <see cref="IXnpClientBase.SupervisorHandler"/> objects events.
        /// </param>
        /// <param name="key">Access key for the specified level.</param>
        /// <param name="wantedState">
        /// State of the device we want to be in (useful for entering a bootloader).
        /// </param>
        /// <param name="pinPukCallback">
        /// Callback delegate for receiving accepted PIN or PUK requests. If null,
        /// PIN/PUK accepted requests will be ignored.
        /// </param>
        /// <returns>The request info object.</returns>
        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        IRequestInfo Connect(
            XnpLinkInfo linkInfo,
            InstrumentAccessLevel accessLevel,
            uint key,
            StateId wantedState,
            PinPukCallback pinPukCallback);

        /// <summary>
        /// Method connects to the remote device with the specified access levels.
        /// </summary>
        /// <param name="linkInfo">Link information to connect with.</param>
        /// <param name="accessLevel">
        /// The access level to be set. To see the set access level, use the
        /// <see cref="IXnpClientBase.SupervisorHandler"/> objects events.
        /// </param>
        /// <param name="accessLevelCallback">
        /// Callback delegate for handling access level events. If setting a non-tech
        /// access level (such as 'UserNoPower'), the wrapper will raise an event for the less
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
        /// <param name="wantedState">
        /// State of the device we want to be in (useful for entering a bootloader).
        /// </param>
        /// <param name="pinPukCallback">
        /// Callback delegate for receiving accepted PIN or PUK requests. If null,
        /// PIN/PUK accepted requests will be ignored.
        /// </param>
        /// <returns>The request info object.</returns>
        IRequestInfo Connect(
            XnpLinkInfo linkInfo,
            InstrumentAccessLevel accessLevel,
            AccessLevelCallback accessLevelCallback,
            StateId wantedState,
            PinPukCallback pinPukCallback);

        /// <summary>
        /// Method to create a device session to perform protocol methods that require sessions at the client, such as saveConfig().
        /// </summary>
        /// <param name="sessionDescription">A human readable session description, often used for display.</param>
        /// <returns>The request info object.</returns>
        IRequestInfo CreateSession(string sessionDescription);

        /// <summary>
        /// Method to create a device session to perform protocol methods that require sessions at the client, such as saveConfig().
        /// </summary>
        /// <param name="sessionDescription">A human readable session description, often used for display.</param>
        /// <param name="sessionTimeout">How long the instrument need to keep the session alive. If zero, the instrument has to keep the session until ends by user.</param>
        /// <returns>The request info object.</returns>
        IRequestInfo CreateSession(string sessionDescription, uint sessionTimeout);

        /// <summary>
        /// Resumes a previously established session.
        /// </summary>
        /// <returns>true if session was resumed, false otherwise.</returns>
        IRequestInfo ResumeSession();

        /// <summary>
        /// Joins a session that is started from another XnpClient.
        /// </summary>
        /// <param name="sessionId">The active Session ID.</param>
        /// <returns>The request info object.</returns>
        IRequestInfo JoinSession(uint sessionId);

        /// <summary>
        /// Joins a session that is started from another XnpClient.
        /// </summary>
        /// <param name="sessionId">An active session ID.</param>
        /// <param name="sessionTimeout">
        /// How long this client will hold onto the session if it is the last client using the session.
        /// </param>
        /// <returns>The request info object.</returns>
        IRequestInfo JoinSession(uint sessionId, uint sessionTimeout);

        /// <summary>
        /// Removes any references to a session id.
        /// </summary>
        /// <param name="sessionId">The session Id to abandon.</param>
        /// <returns>The request info object.</returns>
        IRequestInfo AbandonSession(uint sessionId);
    }
}
