/*
 * Defines the request and response pair for StopMotorGainCalibration, and neither class carries a
 * payload. Both classes report Func_Id 15, one below MotorGainCalibration's 16, with
 * Func_InterfaceId 36 and DefaultTimeOut 0. Serialization writes nothing, and parsing reads
 * nothing before setting Parsed to Ok.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Stops the MotorGainCalibration command and the rotation halts.")]
      [RequestAttribute()]
      public class StopMotorGainCalibration_Request : Brimeto.Types.Devices.DeviceRequest<StopMotorGainCalibration_Request>
      {
        /// <summary>
        /// Command number 15, also used as the response's Id.
        /// </summary>
        public const byte Id = 15;

        /// <summary>
        /// Unlike MotorGainCalibration, this request has no axis field, so nothing in the message
        /// names an axis.
        /// </summary>
        public StopMotorGainCalibration_Request()
        :
        base()
        {
        }

        #region Overridden methods

        [DefaultValue(false)]
        public override bool IsInternal
        {
          get
          {
            return false;
          }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
          get
          {
            return Id;
          }
        }

        [Browsable(false)]
        public override string Func_Name
        {
          get
          {
            return "StopMotorGainCalibration";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, the same as MotorGainCalibration and the response.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Returns 0, matching the response and MotorGainCalibration.
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // Empty payload: no bytes are written.
          try
          {
          }
          catch (Exception)
          {
            throw;
          }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
          try
          {
            // The reader is not used, and every call sets Parsed to Ok.
            this.Parsed = Brimeto.Types.ParsedStatus.Ok;
          }
          catch (Exception)
          {
            this.Parsed = Brimeto.Types.ParsedStatus.Error;
            throw;
          }
        }

        #endregion Overridden methods
      }

      [Description("Stops the MotorGainCalibration command and the rotation halts.")]
      [ResponseAttribute()]
      public class StopMotorGainCalibration_Response : Brimeto.Types.Devices.DeviceResponse<StopMotorGainCalibration_Response>
      {
        public const byte Id = 15;

        public StopMotorGainCalibration_Response()
        :
        base()
        {
        }

        #region Overridden methods

        [DefaultValue(false)]
        public override bool IsInternal
        {
          get
          {
            return false;
          }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
          get
          {
            return Id;
          }
        }

        [Browsable(false)]
        public override string Func_Name
        {
          get
          {
            return "StopMotorGainCalibration";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Same timeout as the request.
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // Nothing to write, because the response has no fields.
          try
          {
          }
          catch (Exception)
          {
            throw;
          }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
          try
          {
            // No bytes are consumed before the response is marked Ok.
            this.Parsed = Brimeto.Types.ParsedStatus.Ok;
          }
          catch (Exception)
          {
            this.Parsed = Brimeto.Types.ParsedStatus.Error;
            throw;
          }
        }

        #endregion Overridden methods
      }
}
