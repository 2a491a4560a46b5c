using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class AdapterHelper
    {
        public enum AdapterCompare
        {
            None,
            Equal,
            NotEqual
        }

        /// <summary>
        /// The SSDP address ("ip:port") from the BRIMETO_SSDP_ADDRESS setting, or
        /// 239.255.255.250:1900 when the setting is absent.
        /// </summary>
        public static IPEndPoint SsdpEndPoint
        {
            get { return ParseEp(Environment.GetEnvironmentVariable("BRIMETO_SSDP_ADDRESS") ?? "239.255.255.250:1900"); }
        }

        /// <summary>
        /// True when the SSDP address is a loopback address: then only the loopback adapter and
        /// 127.0.0.1 are used, instead of every other adapter, and no multicast group is joined.
        /// </summary>
        public static bool LoopbackOnly
        {
            get { return IPAddress.IsLoopback(SsdpEndPoint.Address); }
        }

        /// <summary>
        /// Checks, if a network adapter is in a given list of network adapters.
        /// if current adapter.Ipv4 is null, return None
        ///    if current ip does match with any ip in the given list, return Equal
        ///    else return NotEqual;
        /// </summary>
        /// <param name="adapters"> network interfaces on current machine</param>
        /// <param name="adapter"> specific network interfaces</param>
        /// <returns>Equal if the adapter's ip is in the list, NotEqual if not, None if the adapter has no ip</returns>
        public static AdapterCompare IsAdapterInList(NetworkInterface[] adapters, NetworkInterface adapter)
        {
            // Comparison is by first IPv4 address only. Adapters without one return None, which
            // GetDiff counts as neither added nor removed.
            var ip = GetIpV4(adapter.GetIPProperties().UnicastAddresses);
            if (ip == null)
                return AdapterCompare.None;

            var ipb = ip.GetAddressBytes();

            if (adapters != null && adapters.Length > 0)
            {
                foreach (var item in adapters)
                {
                    var itemIp = GetIpV4(item.GetIPProperties().UnicastAddresses);
                    if (itemIp == null)
                        continue;

                    // If IP is matched wtih any adapters, return Equal
                    if (IsEqualBytes(ipb, itemIp.GetAddressBytes()))
                        return AdapterCompare.Equal;
                }
            }
            return AdapterCompare.NotEqual;
        }

        /// <summary>
        /// Two null arrays are treated as equal.
        /// </summary>
        public static bool IsEqualBytes(byte[] a, byte[] b)
        {
            if (a == null && b == null) return true;
            if (a == null || b == null) return false;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Mask bytes beyond the mask's length default to 0xff, so a short mask compares the
        /// remaining bytes exactly.
        /// </summary>
        public static bool IsEqualBytes(byte[] a, byte[] b, byte[] mask)
        {
            if (mask == null) return IsEqualBytes(a, b);

            if (a == null && b == null) return true;
            if (a == null || b == null) return false;
            if (a.Length != b.Length) return false;

            for (int i = 0; i < a.Length; i++)
            {
                byte m = 0xff;
                if (i < mask.Length) m = mask[i];

                if ((a[i] & m) != (b[i] & m)) return false;
            }
            return true;
        }

        /// <summary>
        /// Get the difference between the new and the old network adapters
        /// </summary>
        /// <param name="adaptersNew"> Network Adapters that changed</param>
        /// <param name="adaptersOld"> NetworkAdapters that under use</param>
        /// <param name="added"> If network adapters had added in new adpters</param>
        /// <param name="removed"> if network adapters are removed in new Adpters</param>
        /// <returns>true, if differences were found,else false</returns>
        public static bool GetDiff(NetworkInterface[] adaptersNew, NetworkInterface[] adaptersOld, List<NetworkInterface> added, List<NetworkInterface> removed)
        {
            int diffCount = 0;
            int diffCount2 = 0;

            // Determine which network adapters have been added.
            if (adaptersNew != null && adaptersNew.Length > 0)
            {
                foreach (var a in adaptersNew)
                {
                    // A null or empty old list makes every new adapter with an IPv4 address count
                    // as added.
                    if (IsAdapterInList(adaptersOld, a) == AdapterCompare.NotEqual)
                    {
                        diffCount++;
                        if (added != null)
                            added.Add(a);
                    }
                }
            }

            //Determine which network adapters have been removed.
            if (adaptersOld != null && adaptersOld.Length > 0)
            {
                foreach (var a in adaptersOld)
                {
                    if (IsAdapterInList(adaptersNew, a) == AdapterCompare.NotEqual)
                    {
                        diffCount2++;
                        if (removed != null)
                            removed.Add(a);
                    }
                }
            }

            if (diffCount > 0 || diffCount2 > 0)
                return true;
            return false;
        }

        public static IPAddress GetIpV4(UnicastIPAddressInformationCollection col)
        {
            if (col == null || col.Count == 0)
                return null;

            foreach (var ipAddr in col)
            {
                if (ipAddr.Address.AddressFamily == AddressFamily.InterNetwork 
                    && !ipAddr.Address.Equals(IPAddress.Any)
                    && ipAddr.Address.Equals(IPAddress.Loopback) == LoopbackOnly)
                {
                    return ipAddr.Address;
                }
            }
            return null;
        }

        public static IPAddress GetIpV4Mask(UnicastIPAddressInformationCollection col, byte[] addressBytes)
        {
            if (col == null || col.Count == 0)
                return null;

            foreach (var ipAddr in col)
            {
                if (IsEqualBytes(addressBytes, ipAddr.Address.GetAddressBytes()))
                {
                    return ipAddr.IPv4Mask;
                }
            }
            return null;
        }

        /// <summary>
        /// Accepts only "ip:port" with optional spaces or tabs. IPv6 text splits into more than two
        /// pieces and yields null.
        /// </summary>
        public static IPEndPoint ParseEp(string s)
        {
            try
            {
                var arr = s.Split(new [] { ':', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if(arr.Length != 2)
                    return null;

                var ipAddr = IPAddress.Parse(arr[0]);
                // A port outside 0 to 65535 makes IPEndPoint throw ArgumentOutOfRangeException,
                // which is logged and gives null.
                var port = Convert.ToInt32(arr[1]);

                return new IPEndPoint(ipAddr, port);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Console.WriteLine("ArgumetnOutOfRangeException in InstrumentFinder::ParseEP -> " + ex);
            }
            catch (FormatException ex)
            {
                Console.WriteLine("FormatException in InstrumentFinder::ParseEP -> " + ex);
            }
            return null;
        }

        /// <summary>
        /// If nift is in the list, the result is isIncludeList, otherwise its negation. A null
        /// include list therefore rejects everything, which is why the two-list overload handles
        /// empty lists first.
        /// </summary>
        public static bool IsAcceptable(bool isIncludeList, NetworkInterfaceType nift, NetworkInterfaceType[] list)
        {
            if (list != null)
            {
                foreach (var it in list)
                {
                    if (it == nift)
                    {
                        return isIncludeList;
                    }
                }
            }
            return !isIncludeList;
        }

        public static bool IsAcceptable(NetworkInterfaceType nift, NetworkInterfaceType[] includeList, NetworkInterfaceType[] excludeList)
        {
            if ((includeList == null || includeList.Length == 0) &&
                (excludeList == null || excludeList.Length == 0))
            {
                return true;
            }

            // With a non-empty exclude list but an empty include list, every type passes the
            // include check, so only the exclude list applies.
            return (includeList == null || includeList.Length == 0 || IsAcceptable(true, nift, includeList))
                && IsAcceptable(false, nift, excludeList);
        }

        public static NetworkInterface[] FilterNetworkInferfaces(NetworkInterface[] adapters,
            NetworkInterfaceType[] includeList, NetworkInterfaceType[] excludeList)
        {
            // Returns null rather than an empty array when there are no adapters; DoAddressChanged
            // then reads Length on that null, and the resulting exception escapes the enumeration
            // try block.
            if (adapters == null || adapters.Length == 0) return null;

            var col = new List<NetworkInterface>();

            foreach (var adapter in adapters)
            {
                if (IsAcceptable(adapter.NetworkInterfaceType, includeList, excludeList))
                {
                    if (adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                        (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback) == LoopbackOnly)
                    {
                        if (adapter.OperationalStatus == OperationalStatus.Up)
                        {
                            col.Add(adapter);
                        }
                    }
                }
            }
            return col.ToArray();
        }

        public static NetworkInterface GetNetIf(int ipV4Index, NetworkInterface[] adapters)
        {
            if (adapters == null || adapters.Length == 0)
                return null;

            foreach (NetworkInterface nif in adapters)
            {
                if (ipV4Index == GetIpV4Index(nif))
                {
                    return nif;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns -1 when the adapter has no IPv4 properties; GetNetIf can then match any other
        /// adapter that also has -1.
        /// </summary>
        public static int GetIpV4Index(NetworkInterface nif)
        {
            if (nif == null) return -1;

            var ipProps = nif.GetIPProperties();
            if (ipProps == null) return -1;

            var ipV4Props = ipProps.GetIPv4Properties();
            if (ipV4Props == null) return -1;

            return ipV4Props.Index;
        }
    }
}
