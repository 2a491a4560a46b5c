/*
 * Defines the request/response pair for function 57 on interface 44, which sets the wanted
 * pump-laser power of the boost amplifier. The request carries a store-in-static-memory flag and a
 * power value. They are written to a binary stream flag first and read back in that same order.
 * The response carries no payload. Both classes report the same id, name and interface, and each
 * parse records its outcome in Parsed before it returns or rethrows.
 */
using System;
using System.ComponentModel; // Used for property issue (Browsable, DesignerSerializationVisibility, Description)
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Sally.EdmService
{
    [Request]
    [Description("The pump laser supervisor process will adjust current according to temperature and try to\n" +
        "keep a constant power in the boost amplifier pump laser.\n" +
        "The wanted power is set with this request."
    )]
    public class BoostAmpWantedPowerSet_Request : DeviceRequest<BoostAmpWantedPowerSet_Request>
    {
        /// <summary>
        /// Function number shared with BoostAmpWantedPowerSet_Response; Func_Id returns it.
        /// </summary>
        public const byte Id = 57;

        /// <summary>
        /// Gives both payload fields fresh instances, so the request can be serialized before any
        /// property is set.
        /// </summary>
        public BoostAmpWantedPowerSet_Request()
            : base()
        {
            this.storeStatic = new TBool();
            this.power = new TU32();
        }

        /// <summary>
        /// Stores the given values directly as the payload.
        /// </summary>
        public BoostAmpWantedPowerSet_Request(TBool storeStatic, TU32 power)
            : base()
        {
            this.storeStatic = storeStatic;
            this.power = power;
        }


        /// <summary>
        /// Written first on the stream, before power.
        /// </summary>
        private TBool storeStatic;
        [Description("True if the power value should be stored in static memory.")]
        public TBool StoreStatic
        {
            get { return storeStatic; }
            set { this.storeStatic = value; }
        }

        /// <summary>
        /// Wanted power in mW as an unsigned 32-bit value, written second.
        /// </summary>
        private TU32 power;
        [Description("Wanted power in the unit (mW).")]
        public TU32 Power
        {
            get { return power; }
            set { this.power = value; }
        }

        /// <summary>
        /// Always false here; DefaultValue(false) lets a property grid show it as unchanged.
        /// </summary>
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
                return BoostAmpWantedPowerSet_Request.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "BoostAmpWantedPowerSet";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }

        /// <summary>
        /// Zero for this function, while InitGw in this namespace returns 10.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes storeStatic, then power. ParseBinaryStream must read in exactly this order, or
        /// the two values would be read into the wrong fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                storeStatic.ToBinaryStream(writer);
                power.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrows unchanged, so the caller sees the original exception and stack trace.
                throw;
            }
        }

        /// <summary>
        /// Reads the flag and then the power, replacing both fields. Parsed becomes Ok only after
        /// both reads succeed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out storeStatic);
                Globals.UnPack(reader, out power);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Marks the object Failed before passing the exception on. A partly read request,
                // e.g. flag read but power missing, is therefore never left reported as Ok.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


    }

    [Response]
    [Description("The pump laser supervisor process will adjust current according to temperature and try to\n" +
        "keep a constant power in the boost amplifier pump laser.\n" +
        "The wanted power is set with this request."
    )]
    public class BoostAmpWantedPowerSet_Response : DeviceResponse<BoostAmpWantedPowerSet_Response>
    {
        /// <summary>
        /// Same function number as the request.
        /// </summary>
        public const byte Id = 57;

        public BoostAmpWantedPowerSet_Response()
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
                return BoostAmpWantedPowerSet_Response.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "BoostAmpWantedPowerSet";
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
        /// No payload: the response writes no bytes.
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
        /// Nothing to read, so the response is marked Ok as soon as it is parsed.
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
