/*
 * Defines the request and response pair for EnableFrictionMode. The request's payload is one
 * TBool, written by ToBinaryStream and restored by ParseBinaryStream through Globals.UnPack, so
 * the two methods must agree on that single field. The response carries nothing and is marked
 * parsed without reading. Both classes report Func_Id 19, Func_InterfaceId 36 and DefaultTimeOut
 * 0.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Enable/disable friction mode for servo.")]
      [RequestAttribute()]
      public class EnableFrictionMode_Request : Brimeto.Types.Devices.DeviceRequest<EnableFrictionMode_Request>
      {
        /// <summary>
        /// Command number 19, the same value the response declares.
        /// </summary>
        public const byte Id = 19;
        /// <summary>
        /// Flag sent in the payload. A request made with the parameterless constructor starts from
        /// a new TBool.
        /// </summary>
        Brimeto.Types.TBool enable;

        public EnableFrictionMode_Request()
        :
        base()
        {
          this.enable = new Brimeto.Types.TBool();
        }

        /// <summary>
        /// Takes the flag as supplied. The Enable setter can still replace it before the request is
        /// serialized.
        /// </summary>
        public EnableFrictionMode_Request(Brimeto.Types.TBool enable)
        :
        base()
        {
          this.enable = enable;
        }

        #region Properties

        [Description("Enables and disables the friction mode.")]
        public Brimeto.Types.TBool Enable
        {
          get
          {
            return this.enable;
          }
          set
          {
            this.enable = value;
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
            return "EnableFrictionMode";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Matches the response's interface number 36, just as Func_Id matches its 19.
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
            // The request payload is just this flag, and ParseBinaryStream reads the same single
            // value back.
            this.enable.ToBinaryStream(writer);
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
            // On a read failure, the catch records Parsed as Error and then rethrows the exception
            // to the caller.
            Brimeto.Types.Globals.UnPack(reader, out this.enable);
            // Set only after the flag was read successfully.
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

      [Description("Enable/disable friction mode for servo.")]
      [ResponseAttribute()]
      public class EnableFrictionMode_Response : Brimeto.Types.Devices.DeviceResponse<EnableFrictionMode_Response>
      {
        public const byte Id = 19;

        public EnableFrictionMode_Response()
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
            return "EnableFrictionMode";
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
          // No payload: the response writes zero bytes.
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
            // The reader is left untouched, and the response counts as parsed immediately.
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
