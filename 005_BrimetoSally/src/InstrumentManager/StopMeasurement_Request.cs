/*
 * Encodes function 54, a request to cancel a measurement, as a message with no payload.
 * ToBinaryStream writes nothing, and ParseBinaryStream reads nothing before it sets Parsed to
 * success. Its Id and name match StopMeasurement_Response, which also has an empty body.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Cancels an ongoing measurement, returns successfull even if not running. Sends a MeasureComplete event when done if e measurement was running.
    /// </summary>
    [System.ComponentModel.Description("Cancels an ongoing measurement, returns successfull even if not running. Sends a MeasureComplete event when done if e measurement was running.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class StopMeasurement_Request : DeviceRequest<StopMeasurement_Request>
    {
        #region Constants
        /// <summary>
        /// The same number as Func_Id and as the Id of the response.
        /// </summary>
        public const byte Id = 54;
        #endregion

        #region Constructors
        #region Constructor
        public StopMeasurement_Request()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// The DefaultValueAttribute matches the getter, so a property grid shows false as
        /// unchanged.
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
                // Zero, as in the other stop requests.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The request has no fields, so the serialized body is empty.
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
                // Success is recorded without any read, and count is ignored.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Set before the rethrow so that the object reports Failed to any code still
                // holding it.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
