/*
 * Holds the reply to ClearOwireCache, which is a single TBool that its description ties to whether
 * a restart is required. The constructors set that value to a new TBool or to a supplied one.
 * ToBinaryStream writes it as the entire body, and ParseBinaryStream reads it back and records the
 * result in Parsed. Its function 0x10, interface 0xFE and timeout 3 are the same as the request's,
 * which links the two.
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
    /// Clear the OneWire cache for all devices or the devices specified in the request parameters.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Clear the OneWire cache for all devices or the devices specified in the request parameters.")]
    public class ClearOwireCache_Response : DeviceResponse<ClearOwireCache_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Written in hex here, while the request writes 16; both equal 0x10.
        /// </summary>
        public const Byte Id = 0x10;
        /// <summary>
        /// The only data field; both streaming methods work on it alone.
        /// </summary>
        TBool requireRestart;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public ClearOwireCache_Response() : 
            base()
        {
            // A new TBool rather than null, so a response built with the default constructor can
            // still be serialized.
            this.requireRestart = new TBool();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public ClearOwireCache_Response(TBool requireRestart) : 
            base()
        {
            // Takes the supplied TBool as is.
            this.requireRestart = requireRestart;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("True if a restart is required to reload the OneWire cache")]
        public TBool RequireRestart
        {
            // Exposed as TBool, not bool, so callers handle the same wrapper that gets streamed.
            get { return requireRestart; }
            set { requireRestart = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        /// <summary>
        /// IsInternal always returns false, which DefaultValue(false) matches.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x10;}}
        [Browsable(false)]
        public override string Func_Name {get {return "ClearOwireCache";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 3;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single boolean is the whole payload.
                this.requireRestart.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The exception goes back to the caller unchanged, and no status is recorded.
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the boolean from the position where ToBinaryStream wrote it, so any change
                // to one method must be mirrored in the other.
                Globals.UnPack(reader, out this.requireRestart);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Error is recorded before the rethrow, so Parsed shows the failure even when the
                // caller handles the exception.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
