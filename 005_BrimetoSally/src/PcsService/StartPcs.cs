/*
 * Defines the request and response pair for StartPcs, and neither class carries a payload.
 * Serialization writes no bytes, and parsing reads none before marking Parsed Ok. Both classes
 * report Func_Id 18, Func_InterfaceId 36 and DefaultTimeOut 20. That is the largest timeout among
 * the commands defined here, ahead of InitAngleMeter's 10 and StopPcs's 5.
 */
namespace Brimeto.Sally.PcsService
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

      [Description("Sets Pcs in a state simular to power state run. Use by IM when it works as a postioning machine.")]
      [RequestAttribute()]
      public class StartPcs_Request : Brimeto.Types.Devices.DeviceRequest<StartPcs_Request>
      {
        /// <summary>
        /// Command number 18, declared the same way on the response.
        /// </summary>
        public const byte Id = 18;

        /// <summary>
        /// No fields to set up; the request is identified only by its overridden properties.
        /// </summary>
        public StartPcs_Request()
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
            return "StartPcs";
          }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
          get
          {
            // Interface number 36, paired with Func_Id 18 on both request and response.
            return 36;
          }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
          get
          {
            // Both request and response return 20, so keep the two in step when changing it.
            return 20;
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
            // The reader is not used, and every call ends with Parsed set to Ok.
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

      [Description("Sets Pcs in a state simular to power state run. Use by IM when it works as a postioning machine.")]
      [ResponseAttribute()]
      public class StartPcs_Response : Brimeto.Types.Devices.DeviceResponse<StartPcs_Response>
      {
        public const byte Id = 18;

        public StartPcs_Response()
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
            return "StartPcs";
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
            return 20;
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
            // No bytes are read; the response is marked Ok as soon as this runs.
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
