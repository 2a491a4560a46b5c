namespace Brimeto.Xnp.Wrapper.Reflection
{
    using System.Collections.Generic;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Used to store XNP protocol function types and associated information.
    /// </summary>
    public class FunctionMap : Dictionary<uint, DeviceFuncBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionMap"/> class.
        /// </summary>
        public FunctionMap()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionMap"/> class.
        /// </summary>
        /// <param name="functionMap">FunctionMap to copy.</param>
        public FunctionMap(FunctionMap functionMap)
            : base()
        {
            // This copies the key/value pairs; both maps then hold the same DeviceFuncBase
            // instances.
            foreach (var element in functionMap)
            {
                Add(element.Key, element.Value);
            }
        }

        /// <summary>
        /// Returns a key to a dictionary item in the function map.
        /// </summary>
        /// <param name="interfaceId">The Interface Id portion of the key.</param>
        /// <param name="functionId">The Function Id portion of the key.</param>
        /// <returns>An unsigned integer encoding the interface Id and Function Id.</returns>
        public static uint GetKey(ushort interfaceId, ushort functionId)
        {
            // Interface id in the high 16 bits and function id in the low 16 bits. For example,
            // interface 0x0003 and function 0x0012 give 0x00030012.
            return (uint)(interfaceId << 16) | functionId;
        }

        /// <summary>
        /// Decomposes the function key to its 16-bit interface ID.
        /// </summary>
        /// <param name="key">Full 32-bit key.</param>
        /// <returns>The interface ID portion of the full 32-bit key.</returns>
        public static ushort GetInterfaceId(uint key)
        {
            // This is the reverse of GetKey: for 0x00030012 it gives 0x0003.
            return (ushort)((0xFFFF0000 & key) >> 16);
        }

        /// <summary>
        /// Decomposes the function key to its 16-bit function ID.
        /// </summary>
        /// <param name="key">Full 32-bit key.</param>
        /// <returns>The function ID portion of the full 32-bit key.</returns>
        public static ushort GetFunctionId(uint key)
        {
            // For 0x00030012 this gives 0x0012.
            return (ushort)(0xFFFF & key);
        }
    }
}
