namespace Brimeto.Xnp.Wrapper.Reflection
{
    using System.Collections.Generic;

    /// <summary>
    /// Used to store XNP protocol trace channel information.
    /// </summary>
    public class TraceChannelMap : Dictionary<uint, TraceChannelInfo>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelMap"/> class.
        /// </summary>
        public TraceChannelMap()
            : base()
        {
        }
    }
}
