namespace Brimeto.Types
{
    /// <summary>
    /// Outcome of the last ParseBinaryStream. The generated classes name the outcome in many
    /// ways; every name is one of two values: parsed (Ok) or failed (Error). A fresh object
    /// holds 0, not parsed yet.
    /// </summary>
    public enum ParsedStatus : byte
    {
        Ok = 1,
        OK = Ok,
        Completed = Ok,
        Success = Ok,
        Successfully = Ok,
        Succeeded = Ok,
        Parsed = Ok,
        ParsedOK = Ok,
        ParsedSuccess = Ok,
        Pass = Ok,
        Retrieved = Ok,
        Finished = Ok,
        YES = Ok,

        Error = 2,
        ERR = Error,
        ERROR = Error,
        ErrorOccured = Error,
        Exception = Error,
        Fail = Error,
        Failed = Error,
        FAILED = Error,
        Failure = Error,
        FailedToParse = Error,
        ParseFail = Error,
        ParseFailed = Error,
        ParsedFailed = Error,
        ParsingFailed = Error,
        UnsuccessfullyParsed = Error,
        NotParsed = Error,
        INCOMPLETE = Error,
        Concurrent = Error,
    }
}
