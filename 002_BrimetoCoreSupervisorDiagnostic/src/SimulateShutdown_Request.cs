/*
 * Requests a simulated shutdown and carries one SimulateShutdownReason value. That value is
 * streamed through TrblSerializeRoot.WriteEnum and ReadEnum, and it is the entire body. The
 * default constructor uses the type's default value, while the full constructor takes a chosen
 * reason. ParseBinaryStream records Completed or Error in Parsed, and the function id 0x15 and
 * interface 0xFE match SimulateShutdown_Response.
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
    [Brimeto.Types.Request]
    [Description("Simulate a critical shutdown (same shutdown as battery-low-critical)")]
    public class SimulateShutdown_Request : DeviceRequest<SimulateShutdown_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x15.
        /// </summary>
        public const Byte Id = 0x15;
        /// <summary>
        /// Held as the enum type itself, which is why the enum helpers handle its streaming.
        /// </summary>
        SimulateShutdownReason shutdownReason;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public SimulateShutdown_Request() : 
            base()
        {
            // default(SimulateShutdownReason) is the zero value of the enum, not a specific member
            // chosen by this class.
            this.shutdownReason = default(SimulateShutdownReason);
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public SimulateShutdown_Request(SimulateShutdownReason shutdownReason) : 
            base()
        {
            // Stores the reason as supplied.
            this.shutdownReason = shutdownReason;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        /// <summary>
        /// The description is empty, so property grids show no help text for the reason.
        /// </summary>
        [Description("")]
        public SimulateShutdownReason ShutdownReason
        {
            get { return shutdownReason; }
            set { shutdownReason = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x15;}}
        [Browsable(false)]
        public override string Func_Name {get {return "SimulateShutdown";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 0, matching the response.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 0;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The reason is the only value written.
                TrblSerializeRoot.WriteEnum<SimulateShutdownReason>(this.shutdownReason, writer);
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
                // The value ReadEnum returns is cast back to SimulateShutdownReason before it is
                // stored.
                this.shutdownReason = (SimulateShutdownReason)TrblSerializeRoot.ReadEnum<SimulateShutdownReason>(reader);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Error is recorded before the rethrow.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
