/*
 * Carries the reply to function 57 on interface 14, whose only payload is the single TU32 field
 * lifeTime. ToBinaryStream writes that value, and ParseBinaryStream reads it back from the same
 * position. Parsing then sets the inherited Parsed status to success, or to failure before
 * rethrowing any exception, so a caller that catches the exception can still see the failed state
 * on the object. The default constructor starts lifeTime from new TU32(), and the second
 * constructor stores the value it is given.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Estimates the battery remaining time if scanning
    /// </summary>
    [System.ComponentModel.Description("Estimates the battery remaining time if scanning")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class EstimateScanBatteryLifeTime_Response : DeviceResponse<EstimateScanBatteryLifeTime_Response>
    {
        #region Constants
        /// <summary>
        /// Same number as Func_Id and as EstimateScanBatteryLifeTime_Request.Id; these must change
        /// together.
        /// </summary>
        public const byte Id = 57;
        #endregion

        #region Fields
        /// <summary>
        /// The whole reply body consists of this one field.
        /// </summary>
        private TU32 lifeTime;
        #endregion
        #region Constructors
        #region Constructor
        public EstimateScanBatteryLifeTime_Response()
			:base()
        {
            this.lifeTime = new TU32();
        }
        #endregion
        #region Constructor with Params
        /// <summary>
        /// Stores the argument as given, with no range check.
        /// </summary>
        public EstimateScanBatteryLifeTime_Response(TU32 lifeTime)
			:base()
        {
            this.lifeTime = lifeTime;
        }
        #endregion
        #endregion
        #region Properties
        #region Property lifeTime
        [global::System.ComponentModel.DescriptionAttribute("The battery remaining time if scanning in seconds, zero if external battery")]
        public TU32 LifeTime
        {
            get
            {
                return lifeTime;
            }
            set
            {
                this.lifeTime = value;
            }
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
                // Zero, the same as the matching request.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This write must stay the mirror of the UnPack call in ParseBinaryStream, or a
                // serialized reply will not parse back to the same value.
                this.lifeTime.ToBinaryStream(writer);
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
                // Reads from the reader's current position; count is not consulted, so any bytes
                // after the value stay unread.
                Globals.UnPack(reader, out this.lifeTime);
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Reached if UnPack throws; Failed is recorded first, and then the original
                // exception continues to the caller.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
