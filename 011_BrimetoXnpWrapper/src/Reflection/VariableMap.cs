namespace Brimeto.Xnp.Wrapper.Reflection
{
    using System.Collections.Generic;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Used to store XNP protocol variable types and associated information.
    /// </summary>
    public class VariableMap : Dictionary<ushort, VariableType>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableMap"/> class.
        /// </summary>
        public VariableMap()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableMap"/> class.
        /// </summary>
        /// <param name="variableMap">A variable Map.</param>
        public VariableMap(VariableMap variableMap)
            : base()
        {
            // Entries are copied by reference; the VariableType instances are shared with the
            // source map.
            foreach (var element in variableMap)
            {
                Add(element.Key, element.Value);
            }
        }
    }
}
