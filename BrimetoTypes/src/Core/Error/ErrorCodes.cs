namespace Brimeto.Core.Error
{
    /// <summary>Error codes of RequestStatus.ClientError.</summary>
    public enum ClientSwErrorCode : byte
    {
    }

    /// <summary>Error codes of RequestStatus.CriticalException.</summary>
    public enum CriticalExceptionErrorCode : byte
    {
    }

    /// <summary>Error codes of RequestStatus.ProtocolError.</summary>
    public enum ProtocolErrorCode : byte
    {
    }

    /// <summary>Error codes of RequestStatus.RuntimeError.</summary>
    public enum RuntimeErrorCode : byte
    {
        /// <summary>The device holds no variable with the requested id.</summary>
        UnknownVariableId = 1,
    }
}
