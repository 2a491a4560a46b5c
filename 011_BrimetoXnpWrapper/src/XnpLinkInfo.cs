namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Base of the link information an XNP client connects with; each link kind derives from it.
    /// </summary>
    public abstract class XnpLinkInfo
    {
    }
}
