/*
 * Defines the request and response pair for StopCommutationCalibration. The request carries one
 * ServoAxis value. It is written with CalrivoSerializeRoot.WriteEnum and read back with ReadEnum,
 * the same way MotorGainCalibration handles its axis. The response has no fields and is marked
 * parsed without reading. Both classes report Func_Id 12, the lowest command number among these
 * classes, with Func_InterfaceId 36 and DefaultTimeOut 0.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Aborts calibration for axis.")]
      [RequestAttribute()]
      public class StopCommutationCalibration_Request : Brimeto.Types.Devices.DeviceRequest<StopCommutationCalibration_Request>
      {
        /// <summary>
        /// Command number 12, repeated as the response's Id.
        /// </summary>
        public const byte Id = 12;
        /// <summary>
        /// Axis sent as the request payload.
        /// </summary>
        Brimeto.Sally.Pcs.ServoAxis axis;

        public StopCommutationCalibration_Request()
        :
        base()
        {
          // Defaults to ServoAxis.None, and that is the value sent if Axis is never assigned.
          this.axis = Brimeto.Sally.Pcs.ServoAxis.None;
        }

        public StopCommutationCalibration_Request(Brimeto.Sally.Pcs.ServoAxis axis)
        :
        base()
        {
          this.axis = axis;
        }

        #region Properties

        /// <summary>
        /// Exposes the payload axis. It can be set after construction, and ToBinaryStream reads it
        /// at serialization time.
        /// </summary>
        [Description("")]
        public Brimeto.Sally.Pcs.ServoAxis Axis
        {
          get
          {
            return this.axis;
          }
          set
          {
            this.axis = value;
          }
        }

        #endregion Properties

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
            return "StopCommutationCalibration";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, returned by the response as well, together with Func_Id 12.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          try
          {
            // The axis is the entire request payload, and ParseBinaryStream reads it with the
            // matching ReadEnum.
            Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.Pcs.ServoAxis>(this.axis, writer);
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
            // The ReadEnum result is cast to ServoAxis. A failure here sets Parsed to Error in the
            // catch and rethrows.
            this.axis = (Brimeto.Sally.Pcs.ServoAxis)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.Pcs.ServoAxis>(reader);
            // Reached only once the axis has been read.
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

      [Description("Aborts calibration for axis.")]
      [ResponseAttribute()]
      public class StopCommutationCalibration_Response : Brimeto.Types.Devices.DeviceResponse<StopCommutationCalibration_Response>
      {
        public const byte Id = 12;

        public StopCommutationCalibration_Response()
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
            return "StopCommutationCalibration";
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
            return 0;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // The response writes no bytes.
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
            // No bytes are read, and the response is marked Ok at once.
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
