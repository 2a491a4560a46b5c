/*
 * Carries the reply to RunProcess, a single TU32 whose description calls it an error code for a
 * failed request. The default constructor starts with a new TU32, and the full one stores a
 * supplied value. ToBinaryStream writes that value as the whole body, and ParseBinaryStream
 * unpacks it and sets Parsed. The function id 0x13, interface 0xFE and timeout 3 match the
 * request.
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
    /// Start an exe file and send an RunProcessCompleted event when the process has exited
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Start an exe file and send an RunProcessCompleted event when the process has exited")]
    public class RunProcess_Response : DeviceResponse<RunProcess_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x13.
        /// </summary>
        public const Byte Id = 0x13;
        /// <summary>
        /// The only payload field.
        /// </summary>
        TU32 result;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public RunProcess_Response() : 
            base()
        {
            // A new TU32 rather than null, so an unfilled response can still be serialized.
            this.result = new TU32();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public RunProcess_Response(TU32 result) : 
            base()
        {
            // Stores the supplied value as the result.
            this.result = result;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("Win32 api error code, if request failed.")]
        public TU32 Result
        {
            // Exposed as TU32, the same type that is streamed.
            get { return result; }
            set { result = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x13;}}
        [Browsable(false)]
        public override string Func_Name {get {return "RunProcess";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 3, matching the request.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 3;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single result value is the whole body.
                this.result.ToBinaryStream(writer);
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
                // Overwrites the result with the unpacked value.
                Globals.UnPack(reader, out this.result);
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
