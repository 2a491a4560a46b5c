namespace Brimeto.Core.XnpProtocol
{
    /// <summary>
    /// Outcome of a request. Every status but Ok comes with a GenericError whose code belongs to
    /// the code table of that status.
    /// </summary>
    public enum RequestStatus : byte
    {
        Ok = 0,
        ClientError = 1,
        CriticalException = 2,
        ProtocolError = 3,
        RuntimeError = 4,
        XNPClient = 5,
    }

    /// <summary>Error of a failed request: a code and a text.</summary>
    public class GenericError
    {
        public uint ErrorCode { get; set; }

        public string ErrorString { get; set; }
    }
}
