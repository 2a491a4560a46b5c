/*
 * Event data bundling a name, a remote IP endpoint, a UUID, a generation id and a source network
 * interface.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Brimeto.Xnp.Common.HelpClasses
{
  public class DiscoverArgs : EventArgs
  {
    public string Name { get; set; }

    public IPEndPoint RemoteEP { get; set; }

    public string UUID { get; set; }

    public string GenerationId { get; set; }

    public NetworkInterface SourceIf { get; set; }
  }
}
