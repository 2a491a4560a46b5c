/*
 * Defines the event with function id 1 on interface 53 that reports the result of template angle
 * matching: the matched spherical angle and its standard deviation. It derives from
 * DeviceEventFromServer. The description of GetImageMatchingTemplateAngles_Request names this
 * complete event as the carrier of that request's results. ToBinaryStream writes the angle and
 * then the standard deviation, and ParseBinaryStream reads them back in that order.
 */
namespace Brimeto.Sally.CameraSInternal
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    [DeviceEvent()]
    public class GetImageMatchingTemplateAnglesComplete_Event : Devices.DeviceEventFromServer<GetImageMatchingTemplateAnglesComplete_Event>
    {
        
        /// Event function Id set as per specification in Service_Client_spec.xml
        public const byte Id = 1;
        
        private InstrumentManager.SphericalAngle angle;
        
        /// <summary>
        /// Uses the same SphericalAngle type as the matched angle.
        /// </summary>
        private InstrumentManager.SphericalAngle standardDeviation;
        
        /// <summary>
        /// Starts both fields as new SphericalAngle instances, so serialization has objects to call
        /// on.
        /// </summary>
        public GetImageMatchingTemplateAnglesComplete_Event()
        {
            this.angle = new Sally.InstrumentManager.SphericalAngle();
            this.standardDeviation = new Sally.InstrumentManager.SphericalAngle();
        }
        
        public GetImageMatchingTemplateAnglesComplete_Event(InstrumentManager.SphericalAngle angle, InstrumentManager.SphericalAngle standardDeviation)
        {
            this.angle = angle;
            this.standardDeviation = standardDeviation;
        }
        
        [Description("Spherical angle of the matching template")]
        public InstrumentManager.SphericalAngle Angle
        {
            get
            {
                return this.angle;
            }
            set
            {
                this.angle = value;
            }
        }
        
        [Description("Standard Deviation of template matching")]
        public InstrumentManager.SphericalAngle StandardDeviation
        {
            get
            {
                return this.standardDeviation;
            }
            set
            {
                this.standardDeviation = value;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // Shares the value 1 with the CaptureImageMatchingTemplate request and response,
                // but reports a different Func_Name.
                return Brimeto.Sally.CameraSInternal.GetImageMatchingTemplateAnglesComplete_Event.Id;
            }
        }
        
        /// Defines whether this DeviceEvent is internal or not
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetImageMatchingTemplateAnglesComplete";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The angle comes first and the standard deviation second. ParseBinaryStream
                // depends on this order.
                this.angle.ToBinaryStream(writer);
                this.standardDeviation.ToBinaryStream(writer);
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
                // The first SphericalAngle in the payload is the matched angle, and the second is
                // its standard deviation.
                Globals.UnPack<InstrumentManager.SphericalAngle>(reader, out this.angle);
                Globals.UnPack<InstrumentManager.SphericalAngle>(reader, out this.standardDeviation);
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // On failure, Parsed becomes Error before the rethrow. An angle read before a
                // failing standard deviation keeps its new value.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
