/*
 * Encodes function 53, a request to stop a scan, as a message with no payload. ToBinaryStream
 * writes no bytes, and ParseBinaryStream reads none before reporting success. StopScan_Response
 * uses the same Id and name and is empty too, so the exchange is defined only by these identifiers
 * and interface 14.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Stops ongoing scan, returns successfull even if scan not running. Sends ScanComplete event when done if a scan was running.
    /// </summary>
    [System.ComponentModel.Description("Stops ongoing scan, returns successfull even if scan not running. Sends ScanComplete event when done if a scan was running.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class StopScan_Request : DeviceRequest<StopScan_Request>
    {
        #region Constants
        /// <summary>
        /// Must stay equal to Func_Id and to StopScan_Response.Id.
        /// </summary>
        public const byte Id = 53;
        #endregion

        #region Constructors
        #region Constructor
        public StopScan_Request()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// The DefaultValueAttribute matches the getter's constant false.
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
                // Zero, while StartScanPlanarFrameAngularResolution_Request, which starts a scan,
                // uses 5.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The request has no fields, so the body is zero bytes long.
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
                // Marks success without reading; count is ignored.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is recorded before the exception is rethrown.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
