/*
 * Acknowledges SimulateShutdown and carries no data. ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing and marks the response Completed. The function id 0x15,
 * interface 0xFE and timeout 0 are the same as the request's.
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
    /// Simulate a critical shutdown (same shutdown as battery-low-critical)
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Simulate a critical shutdown (same shutdown as battery-low-critical)")]
    public class SimulateShutdown_Response : DeviceResponse<SimulateShutdown_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x15.
        /// </summary>
        public const Byte Id = 0x15;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public SimulateShutdown_Response() : 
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
        /// The shared function id 0x15 is what pairs this empty response with its request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {get {return 0x15;}}
        [Browsable(false)]
        public override string Func_Name {get {return "SimulateShutdown";}}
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
            // The response has no fields, so nothing is written.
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
                // No bytes are consumed, so the response counts as parsed whatever follows in the
                // stream.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Reached only if the assignment above throws.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
