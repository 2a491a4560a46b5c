using Brimeto.Types.Devices;

// Read by DeviceSetupHelper: a protocol assembly for the PC platform, with the supervisor
// diagnostic (0xFE) and supervisor (0xFF) interfaces.
[assembly: Protocol]
[assembly: FrameworkPlatform(FrameworkPlatforms.Net40)]
[assembly: ProtocolInterface(0xFE)]
[assembly: ProtocolInterface(0xFF)]
