/*
 * Encodes function 52, a request to stop a search, as a message with no payload. Writing produces
 * no bytes, and parsing reads none before setting Parsed to success. StopSearch_Response has the
 * same Id and name, and StartSearchRelative_Response uses 51 on the same interface.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Stops an ongoing Search, returns successfull even if not running. A SearchComplete event will be sent if there was a search to abort.
    /// </summary>
    [System.ComponentModel.Description("Stops an ongoing Search, returns successfull even if not running. A SearchComplete event will be sent if there was a search to abort.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class StopSearch_Request : DeviceRequest<StopSearch_Request>
    {
        #region Constants
        /// <summary>
        /// Must equal Func_Id and StopSearch_Response.Id.
        /// </summary>
        public const byte Id = 52;
        #endregion

        #region Constructors
        #region Constructor
        public StopSearch_Request()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// DefaultValueAttribute(false) agrees with the getter, so property grids show the value as
        /// the default.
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
                // Zero, like the other stop requests.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No fields, so the serialized body is empty.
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
                // Success is recorded without reading, and count is not checked.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is set before the rethrow so the object reports the failed parse.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
