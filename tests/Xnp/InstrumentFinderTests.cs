using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using Brimeto.Xnp.Common.HelpClasses;
using Stubs;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    /// <summary>
    /// The finder only ever searches the SSDP stand-in on 127.0.0.1, through the BRIMETO_SSDP_ADDRESS setting.
    /// </summary>
    public class InstrumentFinderTests : IDisposable
    {
        /// <summary>
        /// Binding to port 0 lets the system choose a free port; the instrument advertises the name
        /// SX-Test and service port 5000.
        /// </summary>
        private readonly SsdpInstrument instrument = new SsdpInstrument(new IPEndPoint(IPAddress.Loopback, 0), "SX-Test", 5000);

        public InstrumentFinderTests()
        {
            // Passes the port actually chosen, read after binding, to the finder.
            Environment.SetEnvironmentVariable("BRIMETO_SSDP_ADDRESS", instrument.EndPoint.ToString());
        }

        public void Dispose()
        {
            instrument.Dispose();
        }

        [Fact]
        public void TheFinderReportsTheInstrumentOnTheLoopbackAdapter()
        {
            DiscoverArgs found = null;
            var finder = new InstrumentFinder(false);
            finder.AddSearch(InstrumentFinder.SurveyUUID);
            // Keeps only the first discovery, so later announcements cannot replace the one
            // checked below.
            finder.Discover += (sender, args) => found = found ?? args;
            finder.Init();
            var watch = Stopwatch.StartNew();
            // Polls for up to 5 s; if nothing arrives, found stays null and the assertions below
            // fail.
            while (found == null && watch.ElapsedMilliseconds < 5000)
                System.Threading.Thread.Sleep(20);
            // Closed before the assertions so the finder is shut down whether or not they pass.
            finder.Close();

            Assert.Equal("SX-Test", found.Name);
            Assert.Equal(new IPEndPoint(IPAddress.Loopback, 5000), found.RemoteEP);
            Assert.True(InstrumentFinder.IsUUID(found.UUID, InstrumentFinder.SurveyUUID));
            Assert.NotNull(found.GenerationId);
            Assert.Equal(NetworkInterfaceType.Loopback, found.SourceIf.NetworkInterfaceType);
        }

        [Fact]
        public void WaitForInstrumentDiscoverFindsOnlyTheInstrumentsEndpoint()
        {
            var helper = new InstrumentFinderHelper();
            Assert.True(helper.WaitForInstrumentDiscover(IPAddress.Loopback, 5000, 5000));
            var watch = Stopwatch.StartNew();
            // Port 5001 is not advertised, so the wait must run its full 1000 ms and return false.
            Assert.False(helper.WaitForInstrumentDiscover(IPAddress.Loopback, 5001, 1000));
            Assert.True(watch.ElapsedMilliseconds >= 1000);
        }

        [Fact]
        public void ANotifyWithNtsBeforeNtIsStillRead()
        {
            DiscoverArgs found = null;
            var finder = new NotifyFinder();
            finder.AddSearch(InstrumentFinder.SurveyUUID);
            finder.Discover += (sender, args) => found = args;

            // NTS is placed before NT, and the location packs endpoint, name and a trailing field
            // separated by pipes.
            finder.Notify("NOTIFY * HTTP/1.1", "NTS: ssdp:alive", "NT: " + InstrumentFinder.SurveyUUID, "LOCATION: 127.0.0.1:5000|SX-Test|7");

            Assert.Equal(InstrumentFinder.SurveyUUID, found.UUID);
            Assert.Equal("SX-Test", found.Name);
        }

        /// <summary>
        /// Exists only to expose the protected OnSsdpNotify so a message can be injected without
        /// any network traffic.
        /// </summary>
        private class NotifyFinder : InstrumentFinder
        {
            public NotifyFinder()
                : base(false)
            {
            }

            public void Notify(params string[] parts)
            {
                OnSsdpNotify(parts, null);
            }
        }
    }
}
