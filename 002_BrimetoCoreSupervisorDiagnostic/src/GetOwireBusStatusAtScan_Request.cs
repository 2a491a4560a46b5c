/*
 * Describes a parameterless request for the OneWire bus status from the startup scan. It writes no
 * body and reads none, and parsing marks it Completed at once. Its function id 0x14, interface
 * 0xFE and timeout 0 match GetOwireBusStatusAtScan_Response, which is how the two are paired.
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
    [Brimeto.Types.Request]
    [Description("Gets status of OneWire bus as it was seen during scan at startup.")]
    public class GetOwireBusStatusAtScan_Request : DeviceRequest<GetOwireBusStatusAtScan_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Matches the value Func_Id returns.
        /// </summary>
        public const Byte Id = 0x14;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public GetOwireBusStatusAtScan_Request() : 
            base()
        {
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        /// <summary>
        /// IsInternal always returns false, matching DefaultValue(false).
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Function id 0x14 is the number that pairs this request with its response.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {get {return 0x14;}}
        [Browsable(false)]
        public override string Func_Name {get {return "GetOwireBusStatusAtScan";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 0, which the response reports too.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 0;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // There are no fields, so nothing is written to the stream.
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
                // No data is read, so the request counts as parsed whatever the stream holds.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Reached only if setting Parsed throws; Error is then recorded before the
                // rethrow.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
