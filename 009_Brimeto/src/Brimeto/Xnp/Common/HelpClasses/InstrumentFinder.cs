/*
 * Finds devices on the local network with SSDP. Init subscribes to address changes and runs
 * DoAddressChanged, which filters the machine's adapters, diffs them against the current set and,
 * on a change, closes every socket and has Config open a receive socket and a send socket per
 * adapter IPv4 address. Search sends an M-SEARCH for each target registered with AddSearch, and a
 * timer per target repeats it. Each socket runs an asynchronous receive loop (OnSSDP) that parses
 * responses and NOTIFY messages, checks them against the registered targets and raises Discover.
 * Targets must be added before searching, so register them between the InstrumentFinder(false)
 * constructor and Init if the automatic first search should include them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class InstrumentFinder
    {
        /// <summary>
        /// Raised once per accepted SSDP packet on a socket callback thread, with no deduplication,
        /// so repeated searches report the same device again.
        /// </summary>
        public event EventHandler<DiscoverArgs> Discover;
        /// <summary>
        /// Raised on the NetworkChange thread after every address change, even when nothing
        /// differed; Added and Removed are then empty arrays.
        /// </summary>
        public event EventHandler<AdapterArgs> AdapterChanged;

        /// <summary>
        /// Read as arrays at each adapter rebuild, so changes take effect at the next address
        /// change or Init; when both lists are empty every adapter type is accepted.
        /// </summary>
        public List<NetworkInterfaceType> IncludeList { get; private set; }
        public List<NetworkInterfaceType> ExcludeList { get; private set; }

        /// <summary>
        /// Only read by DoAddressChanged; when false, no search starts after an adapter rebuild and
        /// the caller must call Search.
        /// </summary>
        public bool AutoSearch
        {
            get { return _autoSearch; }
            set { _autoSearch = value; }
        }

        /// <summary>
        /// Search targets for AddSearch; a received NT or USN value matches when any of its "::"
        /// segments equals a registered target, ignoring case.
        /// </summary>
        public const string SurveyUUID = "urn:brimeto-com:device:survey";
        public const string MaintainUUID = "urn:brimeto-com:device:maintain";

        /// <summary>
        /// One repeat timer per search target, keyed by the target string; the dictionary itself is
        /// the lock for all timer bookkeeping.
        /// </summary>
        private readonly Dictionary<string, MyTimer> _timers = new Dictionary<string, MyTimer>();

        private bool _autoSearch = true;

        private readonly List<string> _searches = new List<string>();
        /// <summary>
        /// Read once when the object is built, so a later change to the environment setting does
        /// not move an existing finder.
        /// </summary>
        private readonly IPAddress _ssdpBroadcastIp = AdapterHelper.SsdpEndPoint.Address;
        private readonly int _ssdpPort = AdapterHelper.SsdpEndPoint.Port;
        /// <summary>
        /// One entry per configured adapter address, each pairing a receive socket on port 1900
        /// with a send socket on an ephemeral port; locked on the list itself.
        /// </summary>
        private readonly List<CommSocket> _commSocks = new List<CommSocket>();
        private NetworkInterface[] _currentInterfaces;

        /// <summary>
        /// Guards _currentInterfaces, which the rebuild replaces and the receive callbacks read to
        /// map a socket back to its adapter.
        /// </summary>
        private readonly object _lockCurrentInterfaces = new object();

        #region Ctor

        public InstrumentFinder(bool autoInit)
        {
            IncludeList = new List<NetworkInterfaceType>();
            ExcludeList = new List<NetworkInterfaceType>();

            if (autoInit) this.Init();
        }

        public InstrumentFinder()
            : this(true)
        {
        }

        #endregion

        /// <summary>
        /// Each call adds one more address-change handler; Close removes one.
        /// </summary>
        public void Init()
        {
            // Add the address change event handler.
            NetworkChange.NetworkAddressChanged += OnAddressChangedCallback;
            // Null lists because nothing reports this first build; GetDiff still fills no lists
            // and the sockets are opened for every adapter that has a usable IPv4 address.
            DoAddressChanged(null, null);
        }

        /// <summary>
        /// Sockets are closed first, which ends their receive loops; then each repeat timer is
        /// detached and disposed.
        /// </summary>
        public void Close()
        {
            NetworkChange.NetworkAddressChanged -= OnAddressChangedCallback;
            CloseSockets();

            lock (_timers)
            {
                foreach (var t in _timers.Values)
                {
                    t.Elapsed -= OnTimerElapsed;
                    t.Stop();
                    t.Close();
                    t.Dispose();
                }
                _timers.Clear();
            }
        }

        /// <summary>
        /// AdapterChanged is fired even when DoAddressChanged returned early, in which case both
        /// lists stay empty.
        /// </summary>
        protected void OnAddressChangedCallback(object sender, EventArgs e)
        {
            var added = new List<NetworkInterface>();
            var removed = new List<NetworkInterface>();

            DoAddressChanged(added, removed);

            Fire_AdapterChanged(added, removed);
        }

        private void DoAddressChanged(List<NetworkInterface> added, List<NetworkInterface> removed)
        {
            NetworkInterface[] newInterfaces;
            // Diff and swap happen under the lock so OnSSDP never sees a half-updated set.
            lock (_lockCurrentInterfaces)
            {
                try
                {
                    // Keeps only adapters that are Up, not tunnels, match the include and exclude
                    // lists, and match loopback mode.
                    newInterfaces = AdapterHelper.FilterNetworkInferfaces(
                        NetworkInterface.GetAllNetworkInterfaces(), IncludeList.ToArray(), ExcludeList.ToArray());
                }
                catch (Exception)
                {
                    // If enumeration fails, the current set and its sockets stay as they were.
                    return;
                }

                // GetDiff compares adapters by IPv4 address only; if no address appeared or
                // vanished, the sockets are not rebuilt.
                if (!AdapterHelper.GetDiff(newInterfaces, _currentInterfaces, added, removed))
                    return;
                _currentInterfaces = newInterfaces;
            }

            // Every socket is closed, including those of unchanged adapters, and all are rebuilt
            // below; because _commSocks is emptied, Config's duplicate-address check only applies
            // within this rebuild.
            CloseSockets();
            Thread.Sleep(100);

            if(newInterfaces.Length > 0)
            {
                // A failed adapter is only logged; the remaining adapters are still configured.
                foreach (var adapter in newInterfaces)
                    if (!Config(adapter))
                        Console.WriteLine("   Failed to config Adapter! {0}({1}) is {2}", adapter.Name, adapter.Description, adapter.OperationalStatus);

                // Sends each target at once and then on 6 timer ticks 4000 ms apart, about 24
                // seconds in all.
                if (_autoSearch)
                    Search(true, 6, 4000);
            }
        }

        /// <summary>
        /// Duplicates are kept: a doubled target is sent once per copy on each Search call, and the
        /// second call replaces the first call's timer.
        /// </summary>
        public void AddSearch(string searchUuid)
        {
            _searches.Add(searchUuid);
        }

        /// <summary>
        /// True if any "::"-separated segment of uuid equals refUuid, ignoring case. For example
        /// "uuid:abc::urn:brimeto-com:device:survey" matches SurveyUUID. An empty uuid yields no
        /// segments and returns false.
        /// </summary>
        public static bool IsUUID(string uuid, string refUuid)
        {
            // A null uuid throws here.
            var arr = uuid.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length == 0)
                return false;

            foreach (var s in arr)
            {
                if (s.Equals(refUuid, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A new search always discards an existing timer for the target and starts over; a timer
        /// tick (isNewSearch false, repeatCount 0) only advances the count and never creates a
        /// timer.
        /// </summary>
        private void Search(bool isNewSearch, int repeatCount, int repeatDelayMs, string uuid)
        {
            lock (_timers)
            {
                MyTimer t;
                if (_timers.TryGetValue(uuid, out t))
                {
                    var maxCount = t.MaxCount;
                    // The count is incremented before the check. With MaxCount 6 the timer is
                    // removed on its sixth tick, which still sends, so including the first send the
                    // target is sent 7 times in total.
                    var curCount = ++t.CurrentCount;
                    bool isElapsed = maxCount < (curCount + 1);
                    System.Diagnostics.Trace.WriteLine(string.Format("Search({0}, {1}, TimerId={2}, isElapsed={3}, Count={4})", repeatCount, repeatDelayMs, t.Id, isElapsed, t.CurrentCount));
                    if (isElapsed || isNewSearch)
                    {
                        _timers.Remove(t.Key);
                        t.Elapsed -= OnTimerElapsed;
                        t.Stop();
                        t.Close();
                        t.Dispose();
                    }
                }

                // With repeatCount 1 or less the target is sent just once; otherwise repeatDelayMs
                // must be positive, since System.Timers.Timer rejects an Interval of zero or less.
                if (isNewSearch && (repeatCount > 1))
                {
                    t = new MyTimer
                    {
                        AutoReset = true,
                        Interval = repeatDelayMs,
                        Enabled = true,
                        CurrentCount = 0,
                        MaxCount = repeatCount,
                        Key = uuid
                    };
                    // Elapsed runs on thread-pool threads, so this method is re-entered
                    // concurrently and relies on the _timers lock for its bookkeeping.
                    t.Elapsed += OnTimerElapsed;
                    t.Start();
                    _timers.Add(uuid, t);
                }
            }

            var sb = new StringBuilder();
            sb.AppendFormat("M-SEARCH * HTTP/1.1\r\n");
            sb.AppendFormat("HOST: {0}:{1}\r\n", _ssdpBroadcastIp, _ssdpPort);
            sb.AppendFormat("MAN: \"ssdp:discover\"\r\n");
            sb.AppendFormat("ST: {0}\r\n", uuid);
            // MX 3 asks responders to spread their replies over up to 3 seconds.
            sb.AppendFormat("MX: {0}\r\n", 3);

            var sbBytes = Encoding.ASCII.GetBytes(sb.ToString());
            var bcastIp = new IPEndPoint(_ssdpBroadcastIp, _ssdpPort);
            // Each send socket has its multicast interface set to its adapter's address, so one
            // copy leaves through every configured adapter; a failure on one socket does not stop
            // the others.
            lock (_commSocks)
            {
                foreach (var commSock in _commSocks)
                {
                    try
                    {
                        if (commSock.SockOut.SendTo(sbBytes, bcastIp) == 0)
                        {
                            Console.WriteLine("Failed to send Search from {0}->{1}", commSock.Ip, bcastIp);
                        }
                    }
                    catch (SocketException se)
                    {
                        Console.WriteLine("SendTo failed with SocketException in InstrumentFinder::Search -> " + se.Message);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("SendTo failed with Exception in InstrumentFinder::Search -> " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// With no registered targets, nothing is sent and no timer is created.
        /// </summary>
        public void Search(bool newSearch, int repeatCount, int repeatDelayMs)
        {
            foreach (var searchUuid in _searches)
            {
                Search(newSearch, repeatCount, repeatDelayMs, searchUuid);
            }
        }

        public void Search()
        {
            // 5 repeats 3000 ms apart, by the same counting as the automatic search: 6 sends over
            // about 15 seconds.
            Search(true, 5, 3000);
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var t = sender as MyTimer;
            if (t != null)
            {
                // Key is the target the timer was created for, so only that target is resent.
                Search(false, 0, 0, t.Key);
            }
        }

        /// <summary>
        /// Callback of the receive loop: each completed receive is handled, then the same state is
        /// used to post the next BeginReceive, so the buffer is decoded before it is reused.
        /// </summary>
        public void OnSSDP(IAsyncResult asyncResult)
        {
            if (asyncResult == null) return;

            var state = asyncResult.AsyncState as MyState;
            if (null != state)
            {
                try
                {
                    if (!state.Sock.IsDisposed)
                    {
                        var size = state.Sock.EndReceive(asyncResult);

                        NetworkInterface netIf;
                        lock (_lockCurrentInterfaces)
                        {
                            // Maps the socket back to its adapter by IPv4 interface index; null
                            // when that adapter is no longer in the current set.
                            netIf = AdapterHelper.GetNetIf(state.IpV4Index, _currentInterfaces);
                        }

                        OnSsdpRecieved(state.Buffer, size, netIf);
                        state.Sock.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, OnSSDP, state);
                        return;
                    }
                }
                catch (ObjectDisposedException)
                {
                }
                catch (SocketException)
                {
                }
                catch (Exception)
                {
                }

                // Any exception, or a socket already marked disposed, ends this socket's loop by
                // closing it.
                state.Sock.Close();
            }
        }

        private void OnSsdpRecieved(byte[] buffer, int dataSize, NetworkInterface netIf)
        {
            // Splitting on CR and LF with empty entries removed makes parts[0] the start line:
            // "HTTP/1.1 200 OK" goes to OnSsdpResponse, "NOTIFY * HTTP/1.1" to OnSsdpNotify, and
            // M-SEARCH or anything else is ignored.
            if (dataSize == 0 || dataSize == -1) return;
            try
            {
                var parts = Encoding.ASCII.GetString(buffer, 0, dataSize)
                    .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length == 0) return;
                if (parts[0].StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
                {
                    OnSsdpResponse(parts, netIf);
                    return;
                }
                if (parts[0].StartsWith("notify", StringComparison.InvariantCultureIgnoreCase))
                {
                    OnSsdpNotify(parts, netIf);
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in InstrumentFinder::OnSsdpRecieved -> " + ex);
            }
        }

        /// <summary>
        /// Returns the first header line whose name matches, cut after its first colon and trimmed;
        /// for "USN: uuid:abc::urn:brimeto-com:device:survey" the colon is at 3 and the result is
        /// "uuid:abc::urn:brimeto-com:device:survey". Because the name must be followed directly by
        /// a colon, "NT" does not match an "NTS:" line. Missing headers give an empty string.
        /// </summary>
        private string GetValue(string[] parts, string part)
        {
            foreach (var s in parts)
            {
                if (s.StartsWith(part + ":", StringComparison.InvariantCultureIgnoreCase))
                {
                    var idx = s.IndexOf(':', 0);
                    if (idx > 1)
                        return s.Substring(idx + 1).Trim(' ', '\t', ':');
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same "::" segment match as IsUUID, against every registered target; an empty target list
        /// rejects every message.
        /// </summary>
        private bool VerifyUuid(string[] parts, string part, string[] uuids)
        {
            var uuid = GetValue(parts, part);
            if (string.IsNullOrEmpty(uuid)) return false;

            foreach (var s in uuids)
            {
                var arr = uuid.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (arr.Length == 0)
                    continue;

                foreach (var s1 in arr)
                {
                    if (s1.Equals(s, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The NTS header is not read, so any NOTIFY whose NT matches and whose LOCATION parses
        /// raises Discover.
        /// </summary>
        protected virtual void OnSsdpNotify(string[] parts, NetworkInterface netIf)
        {
            try
            {
                if (!VerifyUuid(parts, "NT", _searches.ToArray()))
                    return;

                // The full header value is reported, not just the segment that matched.
                var uuid = GetValue(parts, "NT");

                string ldr = GetValue(parts, "LOCATION");
                if (!string.IsNullOrEmpty(ldr))
                {
                    var ldrParts = ldr.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (ldrParts.Length > 0)
                    {
                        var ep = AdapterHelper.ParseEp(ldrParts[0]);
                        if (ep != null)
                        {
                            Fire_SsdpEvent(GetName(ldrParts), ep, uuid, GetGenerationId(ldrParts), netIf);
                        }
                    }
                }
            }
            catch (FormatException ex)
            {
                Console.WriteLine("FormatException in InstrumentFinder::OnSsdpNotify -> " + ex);
            }
        }

        private string GetGenerationId(string[] parts)
        {
            if (parts == null) return null;
            if (parts.Length < 3) return null;
            if (string.IsNullOrEmpty(parts[2])) return null;
            return parts[2];
        }

        private string GetName(string[] parts)
        {
            if (parts == null) return null;
            if (parts.Length < 2) return null;
            if (string.IsNullOrEmpty(parts[1])) return null;
            return parts[1];
        }

        /// <summary>
        /// Same flow as OnSsdpNotify, but the target comes from the USN header of a search
        /// response.
        /// </summary>
        protected virtual void OnSsdpResponse(string[] parts, NetworkInterface netIf)
        {
            try
            {
                if (!VerifyUuid(parts, "USN", _searches.ToArray()))
                    return;

                var uuid = GetValue(parts, "USN");

                string ldr = GetValue(parts, "LOCATION");
                if (!string.IsNullOrEmpty(ldr))
                {
                    var ldrParts = ldr.Split(new[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                    if (ldrParts.Length > 0)
                    {
                        var ep = AdapterHelper.ParseEp(ldrParts[0]);
                        if (ep != null)
                        {
                            Fire_SsdpEvent(GetName(ldrParts), ep, uuid, GetGenerationId(ldrParts), netIf);
                        }
                    }
                }
            }
            catch (FormatException ex)
            {
                Console.WriteLine("FormatException in InstrumentFinder::OnSsdpResponse -> " + ex);
            }
        }

        /// <summary>
        /// The delegate is copied first so a handler removed between the null check and the call
        /// cannot cause a null invoke.
        /// </summary>
        protected void Fire_AdapterChanged(List<NetworkInterface> added, List<NetworkInterface> removed)
        {
            var ev = AdapterChanged;
            if (ev != null)
            {
                ev(this, new AdapterArgs
                {
                    Added = added != null ? added.ToArray() : null,
                    Removed = removed != null ? removed.ToArray() : null
                });
            }
        }

        protected void Fire_SsdpEvent(string name, IPEndPoint remoteEp, string uuid, string generationId, NetworkInterface netIf)
        {
            var ev = Discover;
            if (ev != null)
            {
                // Without a name field, the device is named by its address text.
                if (string.IsNullOrEmpty(name))
                    name = remoteEp.Address.ToString();

                ev(this, new DiscoverArgs
                {
                    Name = name,
                    RemoteEP = remoteEp,
                    UUID = uuid,
                    GenerationId = generationId,
                    SourceIf = netIf
                });
            }
        }

        /// <summary>
        /// Records its own disposal so OnSSDP can tell a closed socket before calling EndReceive;
        /// Close disposes the socket, which sets the flag.
        /// </summary>
        private class MySocket : Socket
        {
            private bool _disposed;

            public MySocket(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
                : base(addressFamily, socketType, protocolType) { }

            public bool IsDisposed
            {
                get { return _disposed; }
            }

            protected override void Dispose(bool disposing)
            {
                _disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Listens on port 1900 at the adapter's address for NOTIFY messages. ReuseAddress is set
        /// before Bind so other SSDP listeners on the machine can share the port; the multicast
        /// group is joined later, in Config.
        /// </summary>
        private MySocket ConfigIn(IPAddress ipAddress, int port, int ipV4Index)
        {
            try
            {
                var sock = new MySocket(
                    AddressFamily.InterNetwork,
                    SocketType.Dgram,
                    ProtocolType.Udp)
                {
                    Blocking = false,
                    MulticastLoopback = false,
                    ExclusiveAddressUse = false,
                    EnableBroadcast = false
                };

                sock.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.ReuseAddress, 1);

                sock.Bind(new IPEndPoint(ipAddress, port));

                var state = new MyState
                {
                    Sock = sock,
                    IpV4Index = ipV4Index
                };

                sock.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, OnSSDP, state);

                return sock;
            }
            catch (SocketException se)
            {
                Console.WriteLine("SocketException in InstrumentFinder::ConfigIn -> " + se.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in InstrumentFinder::ConfigIn -> " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Binds port 0, giving an ephemeral port; unicast replies to the M-SEARCH come back to
        /// this port, which is why it also starts a receive loop. TTL 2 keeps multicasts near the
        /// local network, and MulticastInterface makes them leave through this adapter.
        /// </summary>
        private MySocket ConfigOut(IPAddress ipAddress, int port, int ipV4Index)
        {
            try
            {
                var sock = new MySocket(
                    AddressFamily.InterNetwork,
                    SocketType.Dgram,
                    ProtocolType.Udp)
                {
                    Blocking = false,
                    MulticastLoopback = false,
                    ExclusiveAddressUse = false,
                    EnableBroadcast = true
                };

                sock.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.ReuseAddress, 1);

                sock.SetSocketOption(
                  SocketOptionLevel.IP,
                  SocketOptionName.MulticastTimeToLive, 2);

                if (!AdapterHelper.LoopbackOnly)
                    sock.SetSocketOption(
                        SocketOptionLevel.IP,
                        SocketOptionName.AddMembership,
                        new MulticastOption(_ssdpBroadcastIp));

                sock.SetSocketOption(
                    SocketOptionLevel.IP,
                    SocketOptionName.MulticastInterface,
                    ipAddress.GetAddressBytes());

                sock.Bind(new IPEndPoint(ipAddress, port));

                var state = new MyState()
                {
                    Sock = sock,
                    IpV4Index = ipV4Index
                };

                sock.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, OnSSDP, state);

                return sock;
            }
            catch (SocketException se)
            {
                Console.WriteLine("SocketException in InstrumentFinder::ConfigOut -> " + se.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in InstrumentFinder::ConfigOut -> " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns true when sockets now exist for the adapter's address, including when they
        /// already did. It returns false for tunnels, for adapters that do not match loopback mode,
        /// without an IPv4 address, or when either socket cannot be created.
        /// </summary>
        protected bool Config(NetworkInterface netIf)
        {
            var sName = MethodBase.GetCurrentMethod().Name;
            try
            {
                if (netIf.NetworkInterfaceType == NetworkInterfaceType.Tunnel ||
                    (netIf.NetworkInterfaceType == NetworkInterfaceType.Loopback) != AdapterHelper.LoopbackOnly)
                {
                    return false;
                }

                var props = netIf.GetIPProperties();
                if (props == null) 
                    return false;

                var addr = AdapterHelper.GetIpV4(props.UnicastAddresses);
                if (addr == null)
                    return false;

                // Text match: any address starting with 169 is skipped, which covers link-local
                // 169.254.x.x addresses.
                if (addr.ToString().StartsWith("169"))
                {
                    Console.WriteLine("{0} Ignoring socket setup on AUTO IP address {1}", sName, addr);
                    return false;
                }

                var addressBytes = addr.GetAddressBytes();

                //
                // Check if the Ip address already exists.
                //
                lock (_commSocks)
                {
                    foreach (var commSock in _commSocks)
                    {
                        if (AdapterHelper.IsEqualBytes(addressBytes, commSock.Ip.GetAddressBytes()))
                            return true;
                    }
                }

                var index = AdapterHelper.GetIpV4Index(netIf);


                //
                // Create the In-Port
                //
                int cnt = 0;
                MySocket inSock = null;
                // Up to 5 attempts with a 1 s pause after each failure, so one failing socket
                // holds up the rebuild for about 5 seconds.
                while (cnt++ < 5)
                {
                    inSock = ConfigIn(addr, 1900, index);
                    if (inSock != null)
                        break;

                    Thread.Sleep(1000);
                }

                if (inSock == null)
                {
                    Console.WriteLine("{0} Failed to create socket for recieve on ip {1}!", sName, addr);
                    return false;
                }


                //
                //Create the Out-Port
                //
                cnt = 0;
                MySocket outSock = null;
                while (cnt++ < 5)
                {
                    outSock = ConfigOut(addr, 0, index);
                    if (outSock != null)
                        break;

                    Thread.Sleep(1000);
                }


                if (outSock == null)
                {
                    Console.WriteLine("{0} Failed to create socket for send on ip {1}!", sName, addr);
                    return false;
                }

                // Joins the group on the adapter's interface index so multicast NOTIFY messages
                // arriving on that adapter reach the receive socket.
                if (!AdapterHelper.LoopbackOnly)
                    inSock.SetSocketOption(SocketOptionLevel.IP,
                        SocketOptionName.AddMembership,
                        new MulticastOption(_ssdpBroadcastIp, index));


                // All done, create the object...
                lock (_commSocks)
                {
                    _commSocks.Add(new CommSocket
                    {
                        SockIn = inSock,
                        SockOut = outSock,
                        NetIf = netIf,
                        Ip = addr,
                        IpV4Index = index
                    });
                }

                return true;
            }
            catch (SocketException se)
            {
                Console.WriteLine("{0} SocketException in InstrumentFinder::Config -> {1}", sName, se.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} Exception in InstrumentFinder::Config -> {1}", sName, ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Closing makes each pending receive end in OnSSDP; timers keep running, but their ticks
        /// then find no socket to send from.
        /// </summary>
        protected void CloseSockets()
        {
            lock (_commSocks)
            {
                foreach (var commSock in _commSocks)
                {
                    commSock.Close();
                }
                _commSocks.Clear();
            }
        }

        /// <summary>
        /// Per-socket receive state: a 2048-byte buffer reused for every datagram, and the
        /// interface index used to find the adapter.
        /// </summary>
        private class MyState
        {
            public MySocket Sock { get; set; }
            public int IpV4Index { get; set; }
            private readonly byte[] _buffer = new byte[2048];

            public byte[] Buffer
            {
                get { return _buffer; }
            }
            public int BufferSize
            {
                get { return _buffer.Length; }
            }
        }

        /// <summary>
        /// SockIn has a private getter, so outside code can only release it through Close, which
        /// nulls both sockets and can be called again safely.
        /// </summary>
        private class CommSocket
        {
            public MySocket SockIn { private get; set; }
            public MySocket SockOut { get; set; }
            public NetworkInterface NetIf { get; set; }
            public IPAddress Ip { get; set; }
            public int IpV4Index { get; set; }

            public void Close()
            {
                if (SockIn != null)
                {
                    SockIn.Close();
                    SockIn = null;
                }
                if (SockOut != null)
                {
                    SockOut.Close();
                    SockOut = null;
                }
            }
        }

        /// <summary>
        /// Carries the repeat count and the target key, so OnTimerElapsed knows what to resend; Id
        /// comes from a shared static counter and only appears in trace output.
        /// </summary>
        public class MyTimer : System.Timers.Timer
        {
            public MyTimer()
            {
                Id = ++_gMyTimerIds;
            }

            public int MaxCount { get; set; }
            public int CurrentCount { get; set; }
            public string Key { get; set; }
            public int Id { get; private set; }
            private static int _gMyTimerIds;
        }
    }

}
