/*
 * Defines the request and response pair for StopAngles. Neither class has fields: ToBinaryStream
 * writes no bytes, and ParseBinaryStream reads none before marking Parsed Ok. Both classes report
 * Func_Id 21, the highest command number among these classes, together with Func_InterfaceId 36
 * and DefaultTimeOut 0.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Stops angle calculation. Gets same status as after InitAngleMeter.")]
      [RequestAttribute()]
      public class StopAngles_Request : Brimeto.Types.Devices.DeviceRequest<StopAngles_Request>
      {
        /// <summary>
        /// Command number 21, the same as the response's Id.
        /// </summary>
        public const byte Id = 21;

        /// <summary>
        /// No payload fields, so there is nothing to initialise.
        /// </summary>
        public StopAngles_Request()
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
            return "StopAngles";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, shared with the response and with the other commands here.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Returns 0, unlike StopPcs's 5 and InitAngleMeter's 10; the response returns the same
            // value.
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // No payload is written for this command.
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
            // Nothing is read, and Parsed becomes Ok on every call.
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

      [Description("Stops angle calculation. Gets same status as after InitAngleMeter.")]
      [ResponseAttribute()]
      public class StopAngles_Response : Brimeto.Types.Devices.DeviceResponse<StopAngles_Response>
      {
        public const byte Id = 21;

        public StopAngles_Response()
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
            return "StopAngles";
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
            // Same value as the request's DefaultTimeOut.
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // The response carries no data, so the body is empty.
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
            // The reader is not consumed before Parsed is set to Ok.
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
