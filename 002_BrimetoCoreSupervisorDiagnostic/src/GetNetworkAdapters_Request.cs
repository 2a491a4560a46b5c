/*
 * Describes a parameterless request for the network adapter list. Streaming it writes nothing, and
 * parsing it reads nothing before marking it Completed. Its function id 0x11, interface 0xFE and
 * timeout 0 match GetNetworkAdapters_Response, and the Id constant repeats the function id so it
 * can be used without an instance.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
// USED NAMESPACES
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Return a list of all network adapters in the system, ipadress, gateway and flags
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Return a list of all network adapters in the system, ipadress, gateway and flags")]
    public class GetNetworkAdapters_Request : DeviceRequest<GetNetworkAdapters_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// The same value Func_Id returns.
        /// </summary>
        public const Byte Id = 0x11;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public GetNetworkAdapters_Request() : 
            base()
        {
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        /// <summary>
        /// IsInternal always returns false, which DefaultValue(false) matches.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Hidden from property grids along with the other protocol values; with no fields of its
        /// own, this request has no editable properties.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {get {return 0x11;}}
        [Browsable(false)]
        public override string Func_Name {get {return "GetNetworkAdapters";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// The timeout is 0 here, against 3 for ClearOwireCache, and the response reports the same
        /// 0.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 0;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The body is empty because the request has no fields, so nothing is written.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Nothing is read from the stream, so parsing always ends in Completed, and the
                // catch runs only if this assignment throws.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
