namespace Brimeto.Xnp.XnpClient.Interop
{
    /// <summary>Error codes of RequestStatus.XNPClient, raised by the client itself.</summary>
    public enum XnpClientResult : byte
    {
    }
}
