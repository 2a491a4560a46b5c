/*
 * Defines the empty response for function 56 on interface 44, the pre amplifier counterpart of
 * BoostAmpWantedPowerSet_Response. It writes no bytes and reads none. When parsed it marks itself
 * Ok, or Failed before rethrowing an exception.
 */
using System;
using System.ComponentModel; // Used for property issue (Browsable, DesignerSerializationVisibility, Description)
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Sally.EdmService
{
    [Response]
    [Description("The pump laser supervisor process will adjust current according to temperature and try to\n" +
        "keep a constant power in the pre amplifier pump laser.\n" +
        "The wanted power is set with this request."
    )]
    public class PreAmpWantedPowerSet_Response : DeviceResponse<PreAmpWantedPowerSet_Response>
    {
        /// <summary>
        /// Function number 56, one below the boost amplifier's 57; Func_Id returns it.
        /// </summary>
        public const byte Id = 56;

        public PreAmpWantedPowerSet_Response()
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
                return PreAmpWantedPowerSet_Response.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "PreAmpWantedPowerSet";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }

        /// <summary>
        /// Zero, as for the boost amplifier response.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// No payload is written.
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
        /// Nothing to read; parsing only sets the status.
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
