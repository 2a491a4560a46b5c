using System;

namespace Brimeto.Types
{
    /// <summary>Marks a request message class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequestAttribute : Attribute { }

    /// <summary>Marks a response message class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ResponseAttribute : Attribute { }

    /// <summary>Marks an event sent by the device.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceEventAttribute : Attribute { }

    /// <summary>Marks an event sent by the client.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClientEventAttribute : Attribute { }

    /// <summary>Marks a protocol value type.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataAttribute : Attribute { }

    /// <summary>Marks a protocol variable.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class VariableAttribute : Attribute { }
}
