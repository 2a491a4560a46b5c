namespace Brimeto.Xnp.Wrapper
{
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types.Devices;

    /// <summary>
    /// A delegate type that defines a method callback for an XNP client event.
    /// </summary>
    /// <param name="accessLevel">The instrument access level.</param>
    /// <param name="seed">The seed used to encode the access level.</param>
    /// <returns>The key.</returns>
    public delegate uint AccessLevelCallback(InstrumentAccessLevel accessLevel, uint seed);
}
