/*
 * Encodes function 56, a turn relative to the current position, as three TD64 values: accuracy,
 * horizontal angle and vertical angle. They are written and read in exactly that order. Nothing in
 * this request limits the size of the angles or of the accuracy; they go on the wire as they were
 * set. RelativeTurnTo_Response shares the Id and name and carries no payload.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Turns an angle in radians relative to the current position. Sends a TurnToComplete event when done.
    /// </summary>
    [System.ComponentModel.Description("Turns an angle in radians relative to the current position. Sends a TurnToComplete event when done.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class RelativeTurnTo_Request : DeviceRequest<RelativeTurnTo_Request>
    {
        #region Constants
        /// <summary>
        /// Must equal Func_Id and RelativeTurnTo_Response.Id.
        /// </summary>
        public const byte Id = 56;
        #endregion

        #region Fields
        /// <summary>
        /// The declaration order of these fields does not matter, but the order of the calls in
        /// ToBinaryStream and ParseBinaryStream does.
        /// </summary>
        private TD64 accuracy;
        private TD64 hAngle;
        private TD64 vAngle;
        #endregion
        #region Constructors
        #region Constructor
        /// <summary>
        /// Starts each of the three values from new TD64().
        /// </summary>
        public RelativeTurnTo_Request()
			:base()
        {
            this.accuracy = new TD64();
            this.hAngle = new TD64();
            this.vAngle = new TD64();
        }
        #endregion
        #region Constructor with Params
        /// <summary>
        /// The parameters run accuracy, then horizontal, then vertical, which is also the wire
        /// order; a caller who passes the angles first would put them in the wrong slots.
        /// </summary>
        public RelativeTurnTo_Request(TD64 accuracy, TD64 hAngle, TD64 vAngle)
			:base()
        {
            this.accuracy = accuracy;
            this.hAngle = hAngle;
            this.vAngle = vAngle;
        }
        #endregion
        #endregion
        #region Properties
        #region Property accuracy
        [global::System.ComponentModel.DescriptionAttribute("Accuracy in radians")]
        public TD64 Accuracy
        {
            get
            {
                return accuracy;
            }
            set
            {
                this.accuracy = value;
            }
        }
        #endregion
        #region Property hAngle
        [global::System.ComponentModel.DescriptionAttribute("Relative horizontal angle in radians")]
        public TD64 HAngle
        {
            get
            {
                return hAngle;
            }
            set
            {
                this.hAngle = value;
            }
        }
        #endregion
        #region Property vAngle
        [global::System.ComponentModel.DescriptionAttribute("Relative vertical angle in radians")]
        public TD64 VAngle
        {
            get
            {
                return vAngle;
            }
            set
            {
                this.vAngle = value;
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
                // Zero, the same as the response; only the two scan-frame requests use 5.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Accuracy, hAngle, vAngle is the order the two sides agree on, and
                // ParseBinaryStream reads in the same sequence.
                this.accuracy.ToBinaryStream(writer);
                this.hAngle.ToBinaryStream(writer);
                this.vAngle.ToBinaryStream(writer);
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
                // Reads the three values back in the order they were written; count is not used to
                // check that exactly three values were present.
                Globals.UnPack(reader, out this.accuracy);
                Globals.UnPack(reader, out this.hAngle);
                Globals.UnPack(reader, out this.vAngle);
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Values unpacked before the failure stay in their fields even though Parsed
                // becomes Failed.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
