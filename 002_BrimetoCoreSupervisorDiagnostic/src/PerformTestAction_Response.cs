/*
 * Carries the result values for PerformTestAction as a TArray of TU32 and moves them to and from a
 * binary stream. The default constructor starts with an empty array, and the full one stores a
 * supplied array. ToBinaryStream writes the array as the whole body, and ParseBinaryStream unpacks
 * it and sets Parsed, or sets Error before rethrowing. The protocol values match
 * PerformTestAction_Request.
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
    /// Inteface function for requesting test actions.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Inteface function for requesting test actions.")]
    public class PerformTestAction_Response : DeviceResponse<PerformTestAction_Response>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x12.
        /// </summary>
        public const Byte Id = 0x12;
        /// <summary>
        /// The only data field, which both streaming methods read or write.
        /// </summary>
        TArray<TU32> result;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public PerformTestAction_Response() : 
            base()
        {
            // Empty rather than null, so a response with no results can still be streamed.
            this.result = new TArray<TU32>();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public PerformTestAction_Response(TArray<TU32> result) : 
            base()
        {
            // Stores the supplied array as the result list.
            this.result = result;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("Result values (if any).")]
        public TU32[] Result
        {
            // Converts the TArray to TU32[] on read, and converts back on write.
            get { return result; }
            set { result = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x12;}}
        [Browsable(false)]
        public override string Func_Name {get {return "PerformTestAction";}}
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
                // The result array is the whole payload.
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
                // Replaces the result field with the unpacked array.
                Globals.UnPack(reader, out this.result);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Error is recorded before the rethrow, so a caller that catches the exception can
                // still see it.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
