/*
 * Describes a device request for function 57 on interface 14 that carries no payload. Serializing
 * writes no bytes, and parsing reads none before it marks itself successful. The message is
 * therefore identified only by its function and interface identifiers.
 * EstimateScanBatteryLifeTime_Response shares its Id and name, and carries the value that comes
 * back.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Estimates the battery remaining time if scanning
    /// </summary>
    [System.ComponentModel.Description("Estimates the battery remaining time if scanning")]
    [global::Brimeto.Types.RequestAttribute()]
    public class EstimateScanBatteryLifeTime_Request : DeviceRequest<EstimateScanBatteryLifeTime_Request>
    {
        #region Constants
        /// <summary>
        /// Must stay equal to the value returned by Func_Id and to
        /// EstimateScanBatteryLifeTime_Response.Id, since all three name the same function.
        /// </summary>
        public const byte Id = 57;
        #endregion

        #region Constructors
        #region Constructor
        public EstimateScanBatteryLifeTime_Request()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// DefaultValueAttribute(false) matches the getter, so a property grid shows this value as
        /// the unchanged default.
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
        /// <summary>
        /// BrowsableAttribute(false) keeps the meta properties out of property grids, which leaves
        /// only the descriptive attributes visible there.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 57;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "EstimateScanBatteryLifeTime";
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
                // Zero, whereas the two scan-frame requests in this namespace return 5.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The request has no fields, so the body written to the stream is zero bytes long.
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
                // Success is recorded without consuming any bytes and without looking at count, so
                // a payload of any length is accepted and its bytes are left in the reader.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
