/*
 * Defines the request and response pair for StopPcs, and neither class carries a payload.
 * ToBinaryStream writes no bytes, and ParseBinaryStream reads none before marking Parsed Ok. Both
 * classes report Func_Id 20, Func_InterfaceId 36 and DefaultTimeOut 5.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Stops angle calculation and turn all powers off")]
      [RequestAttribute()]
      public class StopPcs_Request : Brimeto.Types.Devices.DeviceRequest<StopPcs_Request>
      {
        /// <summary>
        /// Command number 20, the same as the response's Id.
        /// </summary>
        public const byte Id = 20;

        /// <summary>
        /// No fields, so construction sets nothing beyond the base class.
        /// </summary>
        public StopPcs_Request()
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
            return "StopPcs";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface 36, returned by the response as well, alongside Func_Id 20.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Returns 5, between the 0 most commands here use and StartPcs's 20; the response
            // returns the same value.
            return 5;
          }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
          // No parameters, so the request body is empty.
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

      [Description("Stops angle calculation and turn all powers off")]
      [ResponseAttribute()]
      public class StopPcs_Response : Brimeto.Types.Devices.DeviceResponse<StopPcs_Response>
      {
        public const byte Id = 20;

        public StopPcs_Response()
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
            return "StopPcs";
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
            return 5;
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
            // No bytes are read, and the response is marked Ok on every call.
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
