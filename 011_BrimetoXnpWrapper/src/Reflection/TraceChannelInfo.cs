namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// Used to store XNP protocol trace channel information.
    /// </summary>
    public class TraceChannelInfo
    {
        /// <summary>
        /// Gets or sets the trace channel name.
        /// </summary>
        public string TraceChannelName { get; set; }

        /// <summary>
        /// Gets or sets the trace channel description.
        /// </summary>
        public string TraceChannelDescriptiion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelInfo"/> class.
        /// </summary>
        /// <param name="traceChannelName">Name of the trace channel.</param>
        /// <param name="traceChannelDescription">Description of the trace channel.</param>
        public TraceChannelInfo(string traceChannelName, string traceChannelDescription)
        {
            TraceChannelName = traceChannelName;
            // The property name is spelled as declared, with the doubled "i".
            TraceChannelDescriptiion = traceChannelDescription;
        }
    }
}
