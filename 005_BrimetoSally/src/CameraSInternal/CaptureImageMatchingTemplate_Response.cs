/*
 * Defines the response with function id 1 on interface 53 that answers
 * CaptureImageMatchingTemplate_Request. It carries no fields, so its serialization writes nothing
 * and its parse only marks it Parsed.
 */
namespace Brimeto.Sally.CameraSInternal
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    [Response()]
    [Description("Capture a template for image matching in user camera calibration.")]
    public class CaptureImageMatchingTemplate_Response : Devices.DeviceResponse<CaptureImageMatchingTemplate_Response>
    {
        
        /// Func Id as per specification in Service_Client_spec.xml
        public const byte Id = 1;
        
        /// <summary>
        /// Has nothing to initialise, because the message holds no data.
        /// </summary>
        public CaptureImageMatchingTemplate_Response()
        {
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Brimeto.Sally.CameraSInternal.CaptureImageMatchingTemplate_Response.Id;
            }
        }
        
        /// Defines whether this DeviceResponse is internal or not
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
                // Returns the same Func_Name as the request, and Id 1 matches the request's Id as
                // well.
                return "CaptureImageMatchingTemplate";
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
        
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Returns 10, the same as CaptureImageMatchingTemplate_Request.
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes no bytes, because the response holds no fields.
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
                // Reads nothing from the stream, so a zero-length payload is marked Parsed.
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
