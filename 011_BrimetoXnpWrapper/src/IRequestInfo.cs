namespace Brimeto.Xnp.Wrapper
{
    using Brimeto.Core.XnpProtocol;

    /// <summary>
    /// An interface that returns request information.
    /// </summary>
    public interface IRequestInfo
    {
        /// <summary>
        /// Gets a value indicating whether is OK.
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Gets the request status.
        /// </summary>
        RequestStatus Status { get; }

        /// <summary>
        /// Gets the error information.
        /// </summary>
        GenericError ErrorInfo { get; }

        /// <summary>
        /// Gets the command handle.
        /// </summary>
        byte CommandHandle { get; }
    }
}
