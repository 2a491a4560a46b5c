namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// A delegate type that defines a method callback for an accepted PIN or PUK request.
    /// </summary>
    /// <param name="isPuk">true if the PUK was accepted, false if the PIN was.</param>
    public delegate void PinPukCallback(bool isPuk);
}
