using Brimeto.Types.Devices;

// Read by DeviceSetupHelper: a protocol assembly for the PC platform, with one ProtocolInterface
// per interface id that the message classes of this assembly use.
[assembly: Protocol]
[assembly: FrameworkPlatform(FrameworkPlatforms.Net40)]
[assembly: ProtocolInterface(12)]
[assembly: ProtocolInterface(14)]
[assembly: ProtocolInterface(22)]
[assembly: ProtocolInterface(27)]
[assembly: ProtocolInterface(33)]
[assembly: ProtocolInterface(36)]
[assembly: ProtocolInterface(39)]
[assembly: ProtocolInterface(44)]
[assembly: ProtocolInterface(48)]
[assembly: ProtocolInterface(50)]
[assembly: ProtocolInterface(51)]
[assembly: ProtocolInterface(53)]
[assembly: ProtocolInterface(55)]
[assembly: ProtocolInterface(56)]
