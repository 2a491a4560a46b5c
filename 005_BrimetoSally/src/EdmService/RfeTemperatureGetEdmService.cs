/*
 * Defines the request/response pair for function 59 on interface 44, which reads the temperature
 * of the RFE board. The request has no payload. The response carries one I2cTemperatureData value,
 * which that type serializes itself and which is parsed through Globals.UnPack. Both classes
 * report the same id, name and interface, and each parse sets Parsed to Ok on success or to Failed
 * before rethrowing.
 */
using System;
using System.ComponentModel; // Used for property issue (Browsable, DesignerSerializationVisibility, Description)
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Brimeto.Sally.Mx35Test;

namespace Brimeto.Sally.EdmService
{
    [Request]
    [Description("Temperature on RFE board.")]
    public class RfeTemperatureGet_Request : DeviceRequest<RfeTemperatureGet_Request>
    {
        /// <summary>
        /// Shared with RfeTemperatureGet_Response.
        /// </summary>
        public const byte Id = 59;

        public RfeTemperatureGet_Request()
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
                return RfeTemperatureGet_Request.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "RfeTemperatureGet";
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
        /// A get request sends no parameters.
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
        /// Nothing to read, so the request is marked Ok.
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
    [Description("Temperature on RFE board.")]
    public class RfeTemperatureGet_Response : DeviceResponse<RfeTemperatureGet_Response>
    {
        /// <summary>
        /// Same function number as the request.
        /// </summary>
        public const byte Id = 59;

        /// <summary>
        /// Starts with a fresh I2cTemperatureData, so ToBinaryStream has a value to write before
        /// any reply has been parsed.
        /// </summary>
        public RfeTemperatureGet_Response()
            : base()
        {
            this.temperatureData = new I2cTemperatureData();
        }

        public RfeTemperatureGet_Response(I2cTemperatureData temperatureData)
            : base()
        {
            this.temperatureData = temperatureData;
        }


        /// <summary>
        /// The whole response payload, replaced on each parse.
        /// </summary>
        private I2cTemperatureData temperatureData;
        [Description("Temperature in Celcius,")]
        public I2cTemperatureData TemperatureData
        {
            get { return temperatureData; }
            set { this.temperatureData = value; }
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
                return RfeTemperatureGet_Response.Id;
            }
        }

        [Browsable(false)]

        public override string Func_Name
        {
            get
            {
                return "RfeTemperatureGet";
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
        /// Leaves the full encoding to I2cTemperatureData; the parsing side must decode the same
        /// type.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                temperatureData.ToBinaryStream(writer);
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
                // Through the out parameter, UnPack assigns the field outright. Parsed is set to
                // Ok only after that.
                Globals.UnPack(reader, out temperatureData);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // If the read throws, the response is marked Failed and the exception continues to
                // the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


    }


}
