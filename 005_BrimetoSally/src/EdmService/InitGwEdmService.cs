/*
 * Defines the request/response pair for function 60 on interface 44, which makes the grey wedge
 * find its mechanical end position and grey-scale edges. Neither class carries a payload. Both
 * serializers write nothing, and both parsers only mark Parsed as Ok, or as Failed before
 * rethrowing. Unlike the other functions in this namespace, both report a DefaultTimeOut of 10
 * rather than 0.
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
    [Description("Make the GW find mechanical end positon and edges of grey scale.")]
    public class InitGw_Request : DeviceRequest<InitGw_Request>
    {
        /// <summary>
        /// Function number shared with InitGw_Response.
        /// </summary>
        public const byte Id = 60;

        public InitGw_Request()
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
                return InitGw_Request.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "InitGw";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }

        /// <summary>
        /// 10 instead of the 0 returned by the other requests here, giving this command a non-zero
        /// default timeout.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 10; } }

        /// <summary>
        /// No parameters, so the request body is empty.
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
        /// Reads nothing; the request counts as parsed at once.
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

    [Response]
    [Description("Make the GW find mechanical end positon and edges of grey scale.")]
    public class InitGw_Response : DeviceResponse<InitGw_Response>
    {
        /// <summary>
        /// Same function number as the request.
        /// </summary>
        public const byte Id = 60;

        public InitGw_Response()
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
                return InitGw_Response.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "InitGw";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 44; }
        }

        /// <summary>
        /// The response reports the same timeout as its request.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 10; } }

        /// <summary>
        /// Empty response body.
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
        /// Nothing to read, so Parsed becomes Ok.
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
