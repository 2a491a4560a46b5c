/*
 * Event data carrying two arrays of network interfaces, one named Added and one named Removed.
 */
using System.Net.NetworkInformation;

namespace Brimeto.Xnp.Common.HelpClasses
{
  public class AdapterArgs : System.EventArgs
  {
    public NetworkInterface[] Added { get; set; }

    public NetworkInterface[] Removed { get; set; }
  }
}
