namespace Brimeto.Core.XnpProtocol
{
    /// <summary>Kind of an XNP message, as its header gives it.</summary>
    public enum FiMessageType : byte
    {
        Request = 1,
        Response = 2,
        DeviceEvent = 3,
        ClientEvent = 4,
    }

    /// <summary>
    /// Header of an XNP message: its kind, the interface and message id that name its class, the
    /// request handle and status, and where its data starts.
    /// </summary>
    public class FiHeader
    {
        public RequestStatus RequestStatus { get; set; }

        public FiMessageType MessageType { get; set; }

        public byte CommandHandle { get; set; }

        public ushort InterfaceId { get; set; }

        public ushort MessageId { get; set; }

        public ushort Timeout { get; set; }

        public ushort DataOffset { get; set; }
    }
}
