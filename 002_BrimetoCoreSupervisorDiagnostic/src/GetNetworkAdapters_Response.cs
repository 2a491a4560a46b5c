/*
 * Carries the adapter list returned for GetNetworkAdapters as an array of NetworkAdapterInfo
 * entries, and moves that array to and from a binary stream. The default constructor starts with
 * an empty array, and the full one stores a supplied array. The Adapters property converts between
 * TArray and a plain array. ParseBinaryStream replaces the array with what it unpacks and sets
 * Parsed to Completed, or sets it to Error before rethrowing.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
// USED NAMESPACES

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Return a list of all network adapters in the system, ipadress, gateway and flags
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Return a list of all network adapters in the system, ipadress, gateway and flags")]
    public class GetNetworkAdapters_Response : DeviceResponse<GetNetworkAdapters_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id and the request's Id, 0x11.
        /// </summary>
        public const Byte Id = 0x11;
        /// <summary>
        /// The only data field, and both streaming methods work on it alone.
        /// </summary>
        TArray<NetworkAdapterInfo> adapters;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public GetNetworkAdapters_Response() : 
            base()
        {
            // Empty rather than null, so an unfilled response can still be serialized.
            this.adapters = new TArray<NetworkAdapterInfo>();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public GetNetworkAdapters_Response(TArray<NetworkAdapterInfo> adapters) : 
            base()
        {
            // The supplied array becomes the response's adapter list.
            this.adapters = adapters;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        /// <summary>
        /// The description is empty, so property grids show no help text for this property.
        /// </summary>
        [Description("")]
        public NetworkAdapterInfo[] Adapters
        {
            // Converts the TArray field to NetworkAdapterInfo[] on read, and converts back on
            // write.
            get { return adapters; }
            set { adapters = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x11;}}
        [Browsable(false)]
        public override string Func_Name {get {return "GetNetworkAdapters";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 0, the same value the request reports.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 0;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array is the entire payload.
                this.adapters.ToBinaryStream(writer);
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
                // Replaces the field rather than merging, so any earlier entries are dropped.
                Globals.UnPack(reader, out this.adapters);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Error is recorded before the exception is rethrown.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
