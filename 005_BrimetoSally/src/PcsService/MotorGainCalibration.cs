/*
 * Defines the request and response pair for MotorGainCalibration. The request carries one
 * Brimeto.Sally.Pcs.ServoAxis value. It is serialized with CalrivoSerializeRoot.WriteEnum and
 * restored with ReadEnum, so the axis is the entire payload in both directions. The response
 * carries nothing and is marked parsed without reading. Both classes report Func_Id 16,
 * Func_InterfaceId 36 and DefaultTimeOut 0.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Calibrates the gain of the motor to compensate for differences in the inertia and motor data.")]
      [RequestAttribute()]
      public class MotorGainCalibration_Request : Brimeto.Types.Devices.DeviceRequest<MotorGainCalibration_Request>
      {
        /// <summary>
        /// Command number 16, matched by the response's Id.
        /// </summary>
        public const byte Id = 16;
        /// <summary>
        /// Axis payload. Unlike the TS32 and TBool payloads of other commands here, it is an enum
        /// that goes through CalrivoSerializeRoot.
        /// </summary>
        Brimeto.Sally.Pcs.ServoAxis axis;

        public MotorGainCalibration_Request()
        :
        base()
        {
          // A request built without arguments starts at ServoAxis.None. That value is sent as it
          // stands if Axis is never set.
          this.axis = Brimeto.Sally.Pcs.ServoAxis.None;
        }

        public MotorGainCalibration_Request(Brimeto.Sally.Pcs.ServoAxis axis)
        :
        base()
        {
          this.axis = axis;
        }

        #region Properties

        [Description("The axis to calibrate")]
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
            return "MotorGainCalibration";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, the same value the response returns alongside Func_Id 16.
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
            // The axis is the entire request payload, so ParseBinaryStream must read it back with
            // the matching ReadEnum call.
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
            // ReadEnum's result is cast to ServoAxis before being stored. If reading throws, the
            // catch marks Parsed as Error and rethrows.
            this.axis = (Brimeto.Sally.Pcs.ServoAxis)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.Pcs.ServoAxis>(reader);
            // Ok is set only after the axis has been read.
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

      [Description("Calibrates the gain of the motor to compensate for differences in the inertia and motor data.")]
      [ResponseAttribute()]
      public class MotorGainCalibration_Response : Brimeto.Types.Devices.DeviceResponse<MotorGainCalibration_Response>
      {
        public const byte Id = 16;

        public MotorGainCalibration_Response()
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
            return "MotorGainCalibration";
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
            // No bytes are consumed, and the response is marked Ok on every call.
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
