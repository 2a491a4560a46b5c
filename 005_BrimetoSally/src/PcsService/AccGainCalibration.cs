/*
 * Defines the request and response message pair for the AccGainCalibration command. The request
 * carries a single TS32 frequency index. ToBinaryStream writes it, and ParseBinaryStream reads it
 * back with Globals.UnPack, so the two methods must stay in step. The response has no payload: it
 * writes nothing and marks itself parsed without touching the reader. Both classes report Func_Id
 * 13, Func_InterfaceId 36 and DefaultTimeOut 0, so the two members of the pair carry identical
 * identifiers.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Calibrates the gain of the two accelerometers so they measures rad/s/s")]
      [RequestAttribute()]
      public class AccGainCalibration_Request : Brimeto.Types.Devices.DeviceRequest<AccGainCalibration_Request>
      {
        /// <summary>
        /// Command number 13, repeated as the response's Id and returned by Func_Id on both
        /// classes.
        /// </summary>
        public const byte Id = 13;
        /// <summary>
        /// Sole payload field. The parameterless constructor fills it with a new TS32, so a default
        /// request still has a value to write.
        /// </summary>
        Brimeto.Types.TS32 freqIndex;

        public AccGainCalibration_Request()
        :
        base()
        {
          this.freqIndex = new Brimeto.Types.TS32();
        }

        /// <summary>
        /// Stores the caller's index as given, without checking it against any range.
        /// </summary>
        public AccGainCalibration_Request(Brimeto.Types.TS32 freqIndex)
        :
        base()
        {
          this.freqIndex = freqIndex;
        }

        #region Properties

        [Description("Specifies which frequency to use during the calibration process. The unit is an index into a table of logarithmic spaced frequencies.")]
        public Brimeto.Types.TS32 FreqIndex
        {
          get
          {
            return this.freqIndex;
          }
          set
          {
            this.freqIndex = value;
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
            return "AccGainCalibration";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // The response also returns interface 36, so request and response share both
            // Func_InterfaceId and Func_Id.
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
            // The whole request payload is this one value. Adding a field means writing it here
            // and reading it in ParseBinaryStream in the same order.
            this.freqIndex.ToBinaryStream(writer);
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
            // If UnPack throws, the catch below sets Parsed to Error and rethrows, so the caller
            // receives both the exception and the status.
            Brimeto.Types.Globals.UnPack(reader, out this.freqIndex);
            // Reached only after the index was read, so Ok means the field holds the received
            // value.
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

      [Description("Calibrates the gain of the two accelerometers so they measures rad/s/s")]
      [ResponseAttribute()]
      public class AccGainCalibration_Response : Brimeto.Types.Devices.DeviceResponse<AccGainCalibration_Response>
      {
        public const byte Id = 13;

        public AccGainCalibration_Response()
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
            return "AccGainCalibration";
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
          // The response has no fields, so the written payload is empty.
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
            // No bytes are consumed from the reader, and the response is marked Ok on every call.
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
