/*
 * Represents the reply to function 54 on interface 14 as an empty message. Writing produces no
 * bytes, and parsing consumes none before it sets Parsed to success. Its Id, Func_Id and Func_Name
 * repeat those of StopMeasurement_Request, and there are no fields to carry data back.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Cancels an ongoing measurement, returns successfull even if not running. Sends a MeasureComplete event when done if e measurement was running.
    /// </summary>
    [System.ComponentModel.Description("Cancels an ongoing measurement, returns successfull even if not running. Sends a MeasureComplete event when done if e measurement was running.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class StopMeasurement_Response : DeviceResponse<StopMeasurement_Response>
    {
        #region Constants
        /// <summary>
        /// Must agree with Func_Id and with StopMeasurement_Request.Id.
        /// </summary>
        public const byte Id = 54;
        #endregion

        #region Constructors
        #region Constructor
        public StopMeasurement_Response()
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
        /// BrowsableAttribute(false) keeps these identifiers out of property grids.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 54;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StopMeasurement";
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
            // Nothing to serialize, because the reply has no fields.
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
                // The reply is accepted as parsed without reading, whatever count says and
                // whatever bytes remain in the reader.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is recorded, and the exception then continues to the caller.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
