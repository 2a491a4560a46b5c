/*
 * Defines a three-value edge enhancement mode and a device response for function 16 on interface
 * 51 that carries no payload. When serialized, the response writes no bytes. When parsed, it reads
 * nothing from the stream and marks itself successful, and if that step throws, the status is set
 * to failed before the exception is rethrown.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;

//==================================================
//  SetEdgeEnhancement3D
//==================================================

namespace Brimeto.Sally.CameraDeveloper
{
    #region enum Data Types.

    public enum EdgeEnhancementMode3D : uint
    {
        Disable = 0,
        Manual = 1,
        Iso = 2,
    }

    #endregion
}

namespace Brimeto.Sally.CameraDeveloper
{
    using Brimeto.Types;

    #region Response: SetEdgeEnhancement3D_Response
    [Response]
    public class SetEdgeEnhancement3D_Response : DeviceResponse<SetEdgeEnhancement3D_Response>
    {
        /// <summary>
        /// Func_Id returns this constant, so the response's function number is kept in one place.
        /// </summary>
        public const byte Id = 16;

        public SetEdgeEnhancement3D_Response()
        {}

        #region Response properties
        [DefaultValue(false)]
        public override bool IsInternal
        { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id
        { get { return Id; } }

        [Browsable(false)]
        public override string Func_Name
        { get { return "SetEdgeEnhancement3D"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId
        { get { return 51; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        { get { return 0; } }

        #endregion

        #region Response Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The try block is empty, so the writer receives nothing for this response.
            try {
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// The count argument and the reader are not used, so any bytes left in the stream stay
        /// unread.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception) {
                Parsed = ParsedStatus.Failed; // Make sure we dont get into endless loop
                throw;
            }
        }
        #endregion
    }
    #endregion
}
