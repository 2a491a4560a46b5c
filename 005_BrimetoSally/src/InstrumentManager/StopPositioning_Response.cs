/*
 * Represents the reply to function 55 on interface 14, which carries no data. ToBinaryStream
 * writes nothing, and ParseBinaryStream reads nothing before setting Parsed to success. Its
 * identifiers repeat those of StopPositioning_Request, and the class holds no fields.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Stops ongoing positioning (change face, turn to, joystick), returns successfull even if not running. Sends a TurnTo/ChangeFace/JoystickComplete event if a positioning was running.
    /// </summary>
    [System.ComponentModel.Description("Stops ongoing positioning (change face, turn to, joystick), returns successfull even if not running. Sends a TurnTo/ChangeFace/JoystickComplete event if a positioning was running.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class StopPositioning_Response : DeviceResponse<StopPositioning_Response>
    {
        #region Constants
        /// <summary>
        /// Same number as Func_Id and as StopPositioning_Request.Id; these must change together.
        /// </summary>
        public const byte Id = 55;
        #endregion

        #region Constructors
        #region Constructor
        public StopPositioning_Response()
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
                return 55;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StopPositioning";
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
            // No fields, so nothing is written to the stream.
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
                // Success is set without any read, so bytes beyond an empty body are neither
                // consumed nor rejected.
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
