/*
 * Represents the reply to function 56 on interface 14, which has no payload. ToBinaryStream writes
 * nothing, and ParseBinaryStream reads nothing before it reports success. Its Id, Func_Id and
 * Func_Name repeat those of RelativeTurnTo_Request, so only these identifiers tie the two
 * together.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Turns an angle in radians relative to the current position. Sends a TurnToComplete event when done.
    /// </summary>
    [System.ComponentModel.Description("Turns an angle in radians relative to the current position. Sends a TurnToComplete event when done.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class RelativeTurnTo_Response : DeviceResponse<RelativeTurnTo_Response>
    {
        #region Constants
        /// <summary>
        /// Same value as Func_Id and as RelativeTurnTo_Request.Id; all three must move together.
        /// </summary>
        public const byte Id = 56;
        #endregion

        #region Constructors
        #region Constructor
        public RelativeTurnTo_Response()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// The DefaultValueAttribute matches the getter's false, so a property grid treats the
        /// value as its default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #region Meta Information
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 56;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "RelativeTurnTo";
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero, as in the matching request.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // With no fields there is nothing to serialize, and the body stays zero bytes long.
            try
            {
            }
            catch (Exception)
            {
                // this is where you want to put a break point
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Success is set without any read, so count and whatever bytes remain in the
                // reader are ignored.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is recorded before the exception is rethrown, following the same pattern
                // as every message here.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
