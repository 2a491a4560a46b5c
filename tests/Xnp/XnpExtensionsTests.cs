/*
 * Checks the text forms used for logging: a header dump lists its fields with ids in decimal, and
 * an error dump gives status, numeric and named error code, and message, falling back to Unknown
 * when no error object is given.
 */
using Brimeto.Core.Error;
using Brimeto.Core.XnpProtocol;
using Brimeto.Xnp.Wrapper.Helpers;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class XnpExtensionsTests
    {
        [Fact]
        public void HeadersAndErrorsAreDumped()
        {
            var header = new FiHeader { RequestStatus = RequestStatus.Ok, MessageType = FiMessageType.Response, CommandHandle = 7, InterfaceId = 0xFE, MessageId = 0x10, Timeout = 3, DataOffset = 12 };
            var error = new GenericError { ErrorCode = (uint)RuntimeErrorCode.UnknownVariableId, ErrorString = "Unknown variable id 9" };

            // Ids print in decimal, so 0xFE shows as 254 and 0x10 as 16.
            Assert.Equal("Status: Ok, Type: Response, hdl: 7, ifId: 254, msgId: 16, TimeOut: 3, Off: 12", header.Dump());
            // The error code appears as its number in brackets followed by its name.
            Assert.Equal("RequestStatus: RuntimeError, ErrorCode: (1) UnknownVariableId, Message: Unknown variable id 9", XnpExtensions.DumpError(RequestStatus.RuntimeError, error));
            // An Ok status yields an empty string even when an error object is supplied.
            Assert.Equal(string.Empty, XnpExtensions.ErrorCodeToString(RequestStatus.Ok, error));
            // With a null error, the code and message both read Unknown.
            Assert.Equal("RequestStatus: Ok, ErrorCode: (Unknown) , Message: Unknown", XnpExtensions.DumpError(RequestStatus.Ok, null));
        }
    }
}
