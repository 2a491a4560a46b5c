namespace Brimeto.Xnp.Wrapper.Helpers
{
    using System;
    using Brimeto.Core.Error;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types.Devices;
    using Brimeto.Xnp.Wrapper.Reflection;
    using Brimeto.Xnp.XnpClient.Interop;

    /// <summary>
    /// Class which contains extension methods for XNP helper.
    /// </summary>
    public static class XnpExtensions
    {
        /// <summary>
        /// Gets the dump of FiHeader.
        /// </summary>
        /// <param name="fiHead">The FiHeader instance.</param>
        /// <returns>The string defining the precise current values of the given FiHeader instance.</returns>
        public static string Dump(this FiHeader fiHead)
        {
            // This gives a single-line diagnostic of every header field.
            return string.Format(
                "Status: {0}, Type: {1}, hdl: {2}, ifId: {3}, msgId: {4}, TimeOut: {5}, Off: {6}",
                fiHead.RequestStatus,
                fiHead.MessageType,
                fiHead.CommandHandle,
                fiHead.InterfaceId,
                fiHead.MessageId,
                fiHead.Timeout,
                fiHead.DataOffset);
        }

        /// <summary>
        /// Gets an instance of DeviceFuncBase from the protocols helper.
        /// </summary>
        /// <param name="fiHeader">The FiHeader instance.</param>
        /// <returns>
        /// An instance of DeviceFuncBase resulted from the header deduction.
        /// </returns>
        public static DeviceFuncBase GetDeviceFuncBase(this FiHeader fiHeader)
        {
            DeviceFuncBase retValue = null;
            Type type = GetDeviceFuncBaseType(fiHeader);
            if (type != null)
            {
                // A new instance is created each time, rather than handing out the shared
                // catalogue entry. The type needs a parameterless constructor.
                retValue = Activator.CreateInstance(type) as DeviceFuncBase;
            }

            return retValue;
        }

        /// <summary>
        /// Gets an instance of DeviceFuncBase from the protocols helper.
        /// </summary>
        /// <param name="fiHeader">The FiHeader instance.</param>
        /// <returns>
        /// The Function Base Type.
        /// </returns>
        public static Type GetDeviceFuncBaseType(this FiHeader fiHeader)
        {
            Type retValue = null;

            if (fiHeader != null)
            {
                DeviceFuncBase funcBase = null;
                bool isGetted = false;
                switch (fiHeader.MessageType)
                {
                    case FiMessageType.Request:
                        // Both ids are cut to a byte before building the key, so ids above 255
                        // cannot be found even if the catalogue holds them.
                        isGetted = DeviceSetupHelper.RequestFunctions.TryGetValue(
                            FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                            out funcBase);
                        break;
                    case FiMessageType.Response:
                        isGetted = DeviceSetupHelper.ResponseFunctions.TryGetValue(
                            FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                            out funcBase);
                        break;
                    case FiMessageType.DeviceEvent:
                        isGetted = DeviceSetupHelper.DeviceEventFunctions.TryGetValue(
                            FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                            out funcBase);
                        break;
                    case FiMessageType.ClientEvent:
                        isGetted = DeviceSetupHelper.ClientEventFunctions.TryGetValue(
                            FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                            out funcBase);
                        break;
                    default:
                        break;
                }

                // An unknown message type or an unregistered id gives null.
                if (isGetted)
                {
                    retValue = funcBase.GetType();
                }
            }

            return retValue;
        }

        /// <summary>
        /// Method converts a 'ResultCode' to its string equivalent if the RequestStatus
        /// indicates an error.
        /// </summary>
        /// <param name="requestInfo">The Request Information.</param>
        /// <returns>The string equivalent.</returns>
        public static string ErrorCodeToString(this IRequestInfo requestInfo)
        {
            // requestInfo must not be null here, unlike Dump, which checks.
            return ErrorCodeToString(requestInfo.Status, requestInfo.ErrorInfo);
        }

        /// <summary>
        /// Method converts a 'GenericError' parameter result coode to its string equivalent if the supplied status
        /// indicates an error.
        /// </summary>
        /// <param name="status">The request status.</param>
        /// <param name="error">The request error information.</param>
        /// <returns>The string equivalent.</returns>
        public static string ErrorCodeToString(RequestStatus status, GenericError error)
        {
            if (error != null)
            {
                switch (status)
                {
                    case RequestStatus.ClientError:
                        // Only the low byte of ErrorCode is used to pick the enum member. A value
                        // with no member prints as its number.
                        return ((ClientSwErrorCode)(byte)error.ErrorCode).ToString();
                    case RequestStatus.CriticalException:
                        return ((CriticalExceptionErrorCode)(byte)error.ErrorCode).ToString();
                    case RequestStatus.ProtocolError:
                        return ((ProtocolErrorCode)(byte)error.ErrorCode).ToString();
                    case RequestStatus.RuntimeError:
                        return ((RuntimeErrorCode)(byte)error.ErrorCode).ToString();
                    case RequestStatus.XNPClient:
                        return ((XnpClientResult)(byte)error.ErrorCode).ToString();
                }
            }

            // A null error, or a status with no code table, gives an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Gets the request information as a string value.
        /// </summary>
        /// <param name="requestInfo">The request information.</param>
        /// <returns>A string values which represents the request information.</returns>
        public static string Dump(this IRequestInfo requestInfo)
        {
            if (requestInfo == null)
            {
                return string.Empty;
            }

            if (requestInfo.IsOk)
            {
                return string.Format(
                    "RequestStatus: {0}",
                    requestInfo.Status);
            }

            return DumpError(requestInfo.Status, requestInfo.ErrorInfo);
        }

        /// <summary>
        /// Dumps error information as a value string.
        /// </summary>
        /// <param name="status">The RequestStatus value.</param>
        /// <param name="error">A GenericError type containing error information.</param>
        /// <returns>
        /// A value string representing the error information provided as arguments.
        /// </returns>
        public static string DumpError(RequestStatus status, GenericError error)
        {
            // Without an error object both the code and the message show "Unknown".
            return string.Format(
                "RequestStatus: {0}, ErrorCode: ({1}) {2}, Message: {3}",
                status,
                error != null ? error.ErrorCode.ToString() : "Unknown",
                ErrorCodeToString(status, error),
                error != null ? error.ErrorString.ToString() : "Unknown");
        }
   }
}
