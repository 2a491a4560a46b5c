/*
 * Requests a run of the file check program, passing one TStringA argument. The default constructor
 * starts with a new TStringA, and the full constructor stores a supplied one. ToBinaryStream
 * writes that string as the whole body, and ParseBinaryStream unpacks it and records the outcome
 * in Parsed. Its timeout of 10 is the largest among these request types, and the function id 0x16
 * and interface 0xFE match RunFileCheck_Response.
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
    [Brimeto.Types.Request]
    [Description("Run the file check program in instrument, RunFileCheckCompletedEvent will return result")]
    public class RunFileCheck_Request : DeviceRequest<RunFileCheck_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x16.
        /// </summary>
        public const Byte Id = 0x16;
        /// <summary>
        /// The only payload field.
        /// </summary>
        TStringA argument;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public RunFileCheck_Request() : 
            base()
        {
            // A new TStringA rather than null, so a default request can be streamed at once.
            this.argument = new TStringA();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public RunFileCheck_Request(TStringA argument) : 
            base()
        {
            // The supplied string is stored as the argument.
            this.argument = argument;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        /// <summary>
        /// Typed as TStringA, the same type that is streamed, so no conversion happens here.
        /// </summary>
        [Description("Argument to the filecheck program")]
        public TStringA Argument
        {
            get { return argument; }
            set { argument = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x16;}}
        [Browsable(false)]
        public override string Func_Name {get {return "RunFileCheck";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// A timeout of 10, against 0 or 3 for the other requests here; the response reports the
        /// same 10.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 10;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The argument string is the entire body.
                this.argument.ToBinaryStream(writer);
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
                // Replaces the argument with the unpacked string.
                Globals.UnPack(reader, out this.argument);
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
