/*
 * Acknowledges RunFileCheck and carries no data. Streaming writes nothing, and parsing reads
 * nothing and marks the response Completed. The function id 0x16, interface 0xFE and timeout 10
 * are the same as the request's. The Id constant repeats the function id.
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
    /// Run the file check program in instrument, RunFileCheckCompletedEvent will return result
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Run the file check program in instrument, RunFileCheckCompletedEvent will return result")]
    public class RunFileCheck_Response : DeviceResponse<RunFileCheck_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x16.
        /// </summary>
        public const Byte Id = 0x16;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public RunFileCheck_Response() : 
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
        /// The only thing that ties this empty response to its request is the shared function id
        /// 0x16.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {get {return 0x16;}}
        [Browsable(false)]
        public override string Func_Name {get {return "RunFileCheck";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 10, matching the request.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 10;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // There is nothing to write, so the body is empty.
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
                // Parsing succeeds without consuming any bytes from the reader.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Reached only if setting Parsed throws.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
