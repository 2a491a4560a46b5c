using System;

namespace Brimeto.Types.Devices
{
    /// <summary>Platforms a protocol assembly can be built for.</summary>
    public enum FrameworkPlatforms
    {
        Net40 = 1,
    }

    /// <summary>Marks an assembly that holds protocol definitions.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ProtocolAttribute : Attribute { }

    /// <summary>The platform a protocol assembly is built for.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class FrameworkPlatformAttribute : Attribute
    {
        public FrameworkPlatformAttribute(FrameworkPlatforms platform)
        {
            Platform = platform;
        }

        public FrameworkPlatforms Platform { get; private set; }
    }

    /// <summary>One protocol interface whose messages the assembly defines.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ProtocolInterfaceAttribute : Attribute
    {
        public ProtocolInterfaceAttribute(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }
    }

    /// <summary>The protocol version (tag and number) an assembly implements.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class VersionTagAttribute : Attribute
    {
        public VersionTagAttribute(string tag, int number)
        {
            Tag = tag;
            Number = number;
        }

        public string Tag { get; private set; }

        public int Number { get; private set; }
    }
}
