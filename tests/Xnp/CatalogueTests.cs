/*
 * Checks that the protocol catalogue has loaded the type assemblies and filled its request, event,
 * variable and value-type tables, and that a message header is enough to find the function class
 * that decodes a response. A header with an interface id that no loaded assembly registers finds
 * nothing.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class CatalogueTests
    {
        [Fact]
        public void CatalogueFindsTheProtocolAssembliesAndDecodesAResponseByItsHeader()
        {
            var names = DeviceSetupHelper.LoadedAssemblies.Select(a => a.GetName().Name).ToList();
            Assert.Contains("Brimeto.Types.Core.Supervisor", names);
            Assert.Contains("Brimeto.Types.Sally", names);
            Assert.Contains("Brimeto.Types", names);
            Assert.NotEmpty(DeviceSetupHelper.RequestFunctions);
            Assert.NotEmpty(DeviceSetupHelper.DeviceEventFunctions);
            Assert.NotEmpty(DeviceSetupHelper.Variables);
            Assert.NotEmpty(DeviceSetupHelper.ValueTypes);
            // GetAvaliblePaths is private, so it is reached by reflection; its first search path
            // must be the folder holding the catalogue's own assembly.
            var paths = (DirectoryInfo[])typeof(DeviceSetupHelper).GetMethod("GetAvaliblePaths", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal(Path.GetDirectoryName(typeof(DeviceSetupHelper).Assembly.Location), paths[0].FullName);

            // Response type, interface 0xFE and message 0x10 are expected to resolve to a
            // ClearOwireCache_Response instance, which the cast below relies on.
            var decoded = new FiHeader { MessageType = FiMessageType.Response, InterfaceId = 0xFE, MessageId = 0x10 }.GetDeviceFuncBase();
            // A response holding true is serialized and then parsed into the instance found from
            // the header, so the round trip proves the lookup picked a class that reads this
            // layout.
            byte[] bytes = XnpStreamHelper.ToByteArray(new ClearOwireCache_Response(new TBool(true)));
            decoded.ParseBinaryStream(new BinaryReader(new MemoryStream(bytes)), 1);
            Assert.Equal(new TBool(true), ((ClearOwireCache_Response)decoded).RequireRestart);
        }

        [Fact]
        public void AnUnregisteredInterfaceIdFindsNoFunction()
        {
            // Interface id 0x99 is not registered, so the lookup returns null instead of throwing.
            Assert.Null(new FiHeader { MessageType = FiMessageType.Request, InterfaceId = 0x99, MessageId = 0x10 }.GetDeviceFuncBase());
        }
    }
}
