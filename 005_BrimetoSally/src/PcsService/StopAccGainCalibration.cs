/*
 * Defines the request and response pair for StopAccGainCalibration, and neither class carries a
 * payload. Both classes report Func_Id 14, one above AccGainCalibration's 13, along with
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

      [Description("Stops the StopAccGainCalibration command and the rotation halts.")]
      [RequestAttribute()]
      public class StopAccGainCalibration_Request : Brimeto.Types.Devices.DeviceRequest<StopAccGainCalibration_Request>
      {
        /// <summary>
        /// Command number 14, shared with the response's Id.
        /// </summary>
        public const byte Id = 14;

        /// <summary>
        /// Takes no arguments, so the request sends no frequency index or any other detail.
        /// </summary>
        public StopAccGainCalibration_Request()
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
            return "StopAccGainCalibration";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, the same as AccGainCalibration, whose Func_Id 13 this command's 14
            // follows.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Returns 0, the same value the response and AccGainCalibration use.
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
            // The reader is left untouched, and Parsed is set to Ok.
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

      [Description("Stops the StopAccGainCalibration command and the rotation halts.")]
      [ResponseAttribute()]
      public class StopAccGainCalibration_Response : Brimeto.Types.Devices.DeviceResponse<StopAccGainCalibration_Response>
      {
        public const byte Id = 14;

        public StopAccGainCalibration_Response()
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
            return "StopAccGainCalibration";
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
            // Matches the request's timeout of 0.
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // The response has no fields to write.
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
            // No bytes are consumed, and the response is marked Ok on each call.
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
