namespace Brimeto.Xnp.Wrapper
{
    using Brimeto.Types.Devices;

    /// <summary>
    /// Sends requests to one device over a connected XNP client.
    /// </summary>
    public interface IXnpDeviceHandler
    {
        /// <summary>
        /// Sends a request and waits for its response.
        /// </summary>
        /// <typeparam name="T">The response data type expected.</typeparam>
        /// <param name="request">The request to send.</param>
        /// <param name="responseData">The response data, or the default value if the request failed or its response carries no data.</param>
        /// <returns>The request info object.</returns>
        IRequestInfo SendRequest<T>(DeviceFuncBase request, out T responseData) where T : IResponseData;
    }
}
