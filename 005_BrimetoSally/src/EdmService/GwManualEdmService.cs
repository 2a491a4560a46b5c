/*
 * Defines the request/response pair for function 58 on interface 44, which switches the grey wedge
 * between the two control modes described in the summaries below. The request's only payload is a
 * GwMode enum, written and read through TrblSerializeRoot's generic enum helpers. The response has
 * no payload. Both classes report the same id, name and interface, and each parse sets Parsed to
 * Ok on success or to Failed before rethrowing.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.EdmTest;
using System.ComponentModel; // Used for property issue (Browsable, DesignerSerializationVisibility, Description)

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///  Set the grey wedge to work with regulation of received target 
    ///  pulse amplitude or to only be controlled via "Set" 
    ///  command from external clients.
    /// </summary>
    [Request]
    [Description("Set the grey wedge to work with regulation of received target " +
        "pulse amplitude or to only be controlled via \"Set\"\n" +
        "command from external clients."
    )]
    public class GwManual_Request : DeviceRequest<GwManual_Request>
    {
        /// <summary>
        /// Shared with GwManual_Response.
        /// </summary>
        public const byte Id = 58;

        /// <summary>
        /// (GwMode)0 picks whichever member has the numeric value zero, so a default request sends
        /// that mode.
        /// </summary>
        public GwManual_Request()
            : base()
        {
            this.mode = (GwMode)(0);
        }

        /// <summary>
        /// Stores the given mode as is; any GwMode value, including a cast number with no named
        /// member, is kept.
        /// </summary>
        public GwManual_Request(GwMode mode)
            : base()
        {
            this.mode = mode;
        }


        /// <summary>
        /// The whole request payload.
        /// </summary>
        private GwMode mode;
        [Description(null)]
        public GwMode Mode
        {
            get { return mode; }
            set { this.mode = value; }
        }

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
                return GwManual_Request.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "GwManual";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Serializes only the mode through the generic enum writer. ParseBinaryStream must use the
        /// matching reader with the same GwMode type, so both sides agree on the encoding.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<GwMode>(this.mode, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The result of ReadEnum is cast back to GwMode before it is stored; Parsed is set
                // only after this read succeeds.
                this.mode = (GwMode)TrblSerializeRoot.ReadEnum<GwMode>(reader);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // If the read throws, Parsed is left as Failed and the exception goes on to the
                // caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


    }

    /// <summary>
    ///  Set the grey wedge to work with regulation of received target 
    ///  pulse amplitude or to only be controlled via "Set" 
    ///  command from external clients.
    /// </summary>
    [Response]
    [Description("Set the grey wedge to work with regulation of received target " +
        "pulse amplitude or to only be controlled via \"Set\"\n" +
        "command from external clients."
    )]
    public class GwManual_Response : DeviceResponse<GwManual_Response>
    {
        /// <summary>
        /// Same function number as the request.
        /// </summary>
        public const byte Id = 58;

        public GwManual_Response()
            : base()
        {
        }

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
                return GwManual_Response.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "GwManual";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Empty payload; nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Nothing to read, so parsing reports Ok.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


    }


}
