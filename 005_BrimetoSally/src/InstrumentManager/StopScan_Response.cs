/*
 * Represents the reply to function 53 on interface 14 as an empty message. Serializing produces no
 * bytes, and parsing consumes none before it marks success. Its Id, Func_Id and Func_Name repeat
 * those of StopScan_Request, and it has no fields.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Stops ongoing scan, returns successfull even if scan not running. Sends ScanComplete event when done if a scan was running.
    /// </summary>
    [System.ComponentModel.Description("Stops ongoing scan, returns successfull even if scan not running. Sends ScanComplete event when done if a scan was running.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class StopScan_Response : DeviceResponse<StopScan_Response>
    {
        #region Constants
        /// <summary>
        /// Same as Func_Id and StopScan_Request.Id; all three name the same function.
        /// </summary>
        public const byte Id = 53;
        #endregion

        #region Constructors
        #region Constructor
        public StopScan_Response()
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
        /// BrowsableAttribute(false) keeps this identifier out of property grids.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 53;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StopScan";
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
                // Zero, the same as the request.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Nothing to write, because the reply has no fields.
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
                // Accepted as successfully parsed without any read, whatever count is.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is stored, and then the original exception propagates.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
