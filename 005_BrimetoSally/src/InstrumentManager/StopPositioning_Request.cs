/*
 * Encodes function 55, a request to stop positioning, as a message with no payload. Serializing
 * writes nothing, and parsing reads nothing before it marks success. StopPositioning_Response
 * shares its Id and name and is empty as well, so the pair are told apart from the other stop
 * messages only by the function number 55.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Stops ongoing positioning (change face, turn to, joystick), returns successfull even if not running. Sends a TurnTo/ChangeFace/JoystickComplete event if a positioning was running.
    /// </summary>
    [System.ComponentModel.Description("Stops ongoing positioning (change face, turn to, joystick), returns successfull even if not running. Sends a TurnTo/ChangeFace/JoystickComplete event if a positioning was running.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class StopPositioning_Request : DeviceRequest<StopPositioning_Request>
    {
        #region Constants
        /// <summary>
        /// Must equal Func_Id and StopPositioning_Response.Id.
        /// </summary>
        public const byte Id = 55;
        #endregion

        #region Constructors
        #region Constructor
        public StopPositioning_Request()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// DefaultValueAttribute(false) agrees with the getter, so a property grid treats the value
        /// as its default.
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
                // Zero, in line with the other stop requests.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // With no fields, the written body is empty.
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
                // Records success without touching the reader; count is not checked against zero.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is stored before the rethrow so the object's state reflects the failure.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
