/*
 * Carries the reply to GetBrightnessLimits, and its whole payload is one BrightnessLimit value.
 * ToBinaryStream lets that value write itself, and ParseBinaryStream fills the field through
 * Globals.UnPack, so both directions depend on the BrightnessLimit type's own layout. Its Id of
 * 12, its function name and its interface value of 39 pair it with GetBrightnessLimits_Request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Response]
    public class GetBrightnessLimits_Response : DeviceResponse<GetBrightnessLimits_Response>
    {
        /// <summary>
        /// Equals the request's Id of 12, and Func_Id returns it.
        /// </summary>
        public new const byte Id = 12;

        private BrightnessLimit brightnessLimit;

        public GetBrightnessLimits_Response()
        {
            // Gives the field an initial BrightnessLimit, so a reply built with this constructor
            // has a value to serialize.
            this.brightnessLimit = new BrightnessLimit();
        }
        public GetBrightnessLimits_Response(BrightnessLimit brightnessLimit)
        {
            this.brightnessLimit = brightnessLimit;
        }
        [Description("")]
        public BrightnessLimit BrightnessLimit
        {
            get
            {
                return brightnessLimit;
            }
            set
            {
                this.brightnessLimit = value;
            }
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
        public override Byte Func_Id
        {
            get 
            {
                return Id;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get 
            {
                return "GetBrightnessLimits";
            }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 39;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns zero, like the other calls in this group except PowerOnAllCameras and
            // PowerOffAllCameras, which return 4.
            get 
            {
                return (TU16)0;
            }
        }
        
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                this.brightnessLimit.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                // The out argument replaces the field with what UnPack reads. If the read throws,
                // Parsed is set to Failed below and the exception propagates.
                Globals.UnPack(reader, out this.brightnessLimit);
                Parsed = ParsedStatus.Success;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

    }
}
