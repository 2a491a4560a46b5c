/*
 * Represents the reply to function 52 on interface 14, which carries no payload. ToBinaryStream
 * writes nothing, and ParseBinaryStream reads nothing before it marks success. Its identifiers
 * repeat those of StopSearch_Request, and the class has no fields to carry data back.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Stops an ongoing Search, returns successfull even if not running. A SearchComplete event will be sent if there was a search to abort.
    /// </summary>
    [System.ComponentModel.Description("Stops an ongoing Search, returns successfull even if not running. A SearchComplete event will be sent if there was a search to abort.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class StopSearch_Response : DeviceResponse<StopSearch_Response>
    {
        #region Constants
        /// <summary>
        /// Same number as Func_Id and StopSearch_Request.Id; the three must stay in step.
        /// </summary>
        public const byte Id = 52;
        #endregion

        #region Constructors
        #region Constructor
        public StopSearch_Response()
			:base()
        {

        }

        #endregion
        #endregion
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #region Meta Information
        /// <summary>
        /// Hidden from property grids by BrowsableAttribute(false), like the other identifier
        /// properties.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 52;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StopSearch";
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
                // Zero, matching the request.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Nothing is written, because the reply has no fields.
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
                // Marks success without touching the reader, so count and any remaining bytes are
                // ignored.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is recorded, and then the exception continues to the caller.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
