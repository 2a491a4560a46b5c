/*
 * Defines the request and response pair for InitAngleMeter, and neither class carries a payload.
 * ToBinaryStream writes nothing, and ParseBinaryStream consumes nothing before marking Parsed Ok.
 * Both classes report Func_Id 17 and Func_InterfaceId 36. Their DefaultTimeOut is 10, where
 * AccGainCalibration and several other commands here use 0.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Turn on the power to pcs and initsiate the fpga. Use this function before you run the function FineCalibration.")]
      [RequestAttribute()]
      public class InitAngleMeter_Request : Brimeto.Types.Devices.DeviceRequest<InitAngleMeter_Request>
      {
        /// <summary>
        /// Command number 17, declared identically on the response.
        /// </summary>
        public const byte Id = 17;

        /// <summary>
        /// No fields to initialise; the request is described entirely by its identifier properties.
        /// </summary>
        public InitAngleMeter_Request()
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
            return "InitAngleMeter";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, returned together with Func_Id 17 by both request and response.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Both the request and the response return 10, so a change here should be mirrored in
            // the response.
            return 10;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // Empty body: the command is sent with no payload bytes.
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
            // There is nothing to read, so the request is marked Ok without using the reader.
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

      [Description("Turn on the power to pcs and initsiate the fpga. Use this function before you run the function FineCalibration.")]
      [ResponseAttribute()]
      public class InitAngleMeter_Response : Brimeto.Types.Devices.DeviceResponse<InitAngleMeter_Response>
      {
        public const byte Id = 17;

        public InitAngleMeter_Response()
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
            return "InitAngleMeter";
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
            return 10;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // The response has no fields, so nothing is written.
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
            // No bytes are read, and Parsed is set to Ok on every call.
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
