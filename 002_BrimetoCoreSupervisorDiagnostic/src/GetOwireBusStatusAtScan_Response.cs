/*
 * Carries the OneWire bus status flags returned for GetOwireBusStatusAtScan. Unlike the
 * array-based messages, it streams its single value through TrblSerializeRoot.WriteEnum and
 * ReadEnum rather than through a ToBinaryStream method on the value. The default constructor
 * starts at OneWireBusStatusFlags.AllOk, so an unparsed response holds AllOk until
 * ParseBinaryStream overwrites it. A failed parse leaves Parsed at Error and rethrows.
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
    /// Gets status of OneWire bus as it was seen during scan at startup.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Gets status of OneWire bus as it was seen during scan at startup.")]
    public class GetOwireBusStatusAtScan_Response : DeviceResponse<GetOwireBusStatusAtScan_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x14.
        /// </summary>
        public const Byte Id = 0x14;
        /// <summary>
        /// Held as the flags type itself rather than a wrapper such as TBool, which is why the enum
        /// helpers are needed for streaming.
        /// </summary>
        OneWireBusStatusFlags busStatus;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public GetOwireBusStatusAtScan_Response() : 
            base()
        {
            // Starts at AllOk, so a response that is never parsed still holds the AllOk value.
            this.busStatus = OneWireBusStatusFlags.AllOk;
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public GetOwireBusStatusAtScan_Response(OneWireBusStatusFlags busStatus) : 
            base()
        {
            // Stores whichever flag value is supplied.
            this.busStatus = busStatus;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        /// <summary>
        /// Reads and writes the field directly, with no conversion.
        /// </summary>
        [Description("Status flags for status of OneWire bus.")]
        public OneWireBusStatusFlags BusStatus
        {
            get { return busStatus; }
            set { busStatus = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x14;}}
        [Browsable(false)]
        public override string Func_Name {get {return "GetOwireBusStatusAtScan";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 0, as on the request.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 0;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum helper takes the type argument, so the wire encoding is decided by
                // TrblSerializeRoot rather than by this class.
                TrblSerializeRoot.WriteEnum<OneWireBusStatusFlags>(this.busStatus, writer);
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
                // The value ReadEnum returns is cast back to OneWireBusStatusFlags before it is
                // stored.
                this.busStatus = (OneWireBusStatusFlags)TrblSerializeRoot.ReadEnum<OneWireBusStatusFlags>(reader);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Error is recorded before the rethrow, so Parsed reflects the failed read.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
