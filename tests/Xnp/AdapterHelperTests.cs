/*
 * Checks three adapter helpers: endpoint parsing, byte comparison with an optional mask, and
 * filtering of network interface types by accepted and refused lists.
 */
using System.Net;
using System.Net.NetworkInformation;
using Brimeto.Xnp.Common.HelpClasses;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class AdapterHelperTests
    {
        [Fact]
        public void EndpointsAddressesAndAdapterTypesAreMatched()
        {
            // Spaces and a tab around host and port are tolerated.
            Assert.Equal(new IPEndPoint(IPAddress.Loopback, 5000), AdapterHelper.ParseEp(" 127.0.0.1 :\t5000"));
            // An IPv6 address with no port gives null.
            Assert.Null(AdapterHelper.ParseEp("fe80::1"));
            Assert.True(AdapterHelper.IsEqualBytes(new byte[] { 10, 0, 1, 5 }, new byte[] { 10, 0, 1, 9 }, new byte[] { 255, 255, 255, 0 }));
            Assert.False(AdapterHelper.IsEqualBytes(new byte[] { 10, 0, 1, 5 }, new byte[] { 10, 0, 1, 9 }));
            // With both lists null any type is accepted; a second argument naming only Ethernet
            // rejects Wireless80211, and a third argument naming only Wireless80211 does not
            // reject Ethernet.
            Assert.True(AdapterHelper.IsAcceptable(NetworkInterfaceType.Ethernet, null, null));
            Assert.True(AdapterHelper.IsAcceptable(NetworkInterfaceType.Ethernet, new[] { NetworkInterfaceType.Ethernet }, null));
            Assert.False(AdapterHelper.IsAcceptable(NetworkInterfaceType.Wireless80211, new[] { NetworkInterfaceType.Ethernet }, null));
            Assert.True(AdapterHelper.IsAcceptable(NetworkInterfaceType.Ethernet, null, new[] { NetworkInterfaceType.Wireless80211 }));
        }
    }
}
