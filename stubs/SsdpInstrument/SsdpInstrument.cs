// Stand-in for an instrument on the network: answers SSDP M-SEARCH on a loopback address, the way InstrumentFinder parses it.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// One survey instrument. It answers each M-SEARCH whose ST is its search target (or
    /// "ssdp:all") to the sender, with "USN: uuid:&lt;its id&gt;::&lt;urn&gt;" and
    /// "LOCATION: ip:port|name|generationId" (ip:port is its XNP endpoint).
    /// </summary>
    public class SsdpInstrument : IDisposable
    {
        public const string Urn = "urn:brimeto-com:device:survey";

        private readonly UdpClient udp;
        private readonly string uuid = Guid.NewGuid().ToString();
        private readonly string location;

        /// <param name="ssdpEp">Where it listens for M-SEARCH: a loopback address only (port 0 picks a free port).</param>
        /// <param name="name">The instrument's name.</param>
        /// <param name="xnpPort">The port of its XNP endpoint, on the same address.</param>
        public SsdpInstrument(IPEndPoint ssdpEp, string name, int xnpPort)
        {
            if (!IPAddress.IsLoopback(ssdpEp.Address))
                throw new ArgumentException("The SSDP stand-in listens on a loopback address only.", "ssdpEp");
            udp = new UdpClient(ssdpEp);
            // The generation id changes with each start of the instrument.
            location = string.Format("{0}:{1}|{2}|{3}", ssdpEp.Address, xnpPort, name, DateTime.UtcNow.Ticks);
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>The address and port it answers on.</summary>
        public IPEndPoint EndPoint
        {
            get { return (IPEndPoint)udp.Client.LocalEndPoint; }
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    string[] lines = Encoding.ASCII.GetString(udp.Receive(ref from)).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length == 0 || !lines[0].StartsWith("M-SEARCH ", StringComparison.OrdinalIgnoreCase))
                        continue;
                    string st = Array.Find(lines, l => l.StartsWith("ST:", StringComparison.OrdinalIgnoreCase));
                    st = st == null ? string.Empty : st.Substring(3).Trim();
                    if (st != Urn && st != "ssdp:all")
                        continue;
                    byte[] reply = Encoding.ASCII.GetBytes(string.Format(
                        "HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\nST: {0}\r\nUSN: uuid:{1}::{0}\r\nLOCATION: {2}\r\n\r\n", Urn, uuid, location));
                    udp.Send(reply, reply.Length, from);
                }
            }
            catch (SocketException)
            {
                // Closed by Dispose.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            udp.Close();
        }

        /// <summary>
        /// Runs one instrument until stopped: [ssdp ip:port (127.0.0.1:19900)] [name (SX-Stub)] [xnp port (5000)].
        /// </summary>
        public static void Main(string[] args)
        {
            string[] ep = (args.Length > 0 ? args[0] : "127.0.0.1:19900").Split(':');
            using (var instrument = new SsdpInstrument(new IPEndPoint(IPAddress.Parse(ep[0]), int.Parse(ep[1])),
                args.Length > 1 ? args[1] : "SX-Stub", args.Length > 2 ? int.Parse(args[2]) : 5000))
            {
                Console.WriteLine("SSDP instrument answering on {0} (LOCATION {1}); point the finder at it with BRIMETO_SSDP_ADDRESS={0}",
                    instrument.EndPoint, instrument.location);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
