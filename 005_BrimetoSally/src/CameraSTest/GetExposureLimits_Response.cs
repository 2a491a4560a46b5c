/*
 * Carries the reply to GetExposureLimits as one ExposureLimit value. ToBinaryStream delegates
 * writing to that value, and ParseBinaryStream replaces the field through Globals.UnPack, so the
 * byte layout belongs entirely to ExposureLimit. It pairs with GetExposureLimits_Request through
 * the shared Id 13, its function name and interface value 39.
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
    public class GetExposureLimits_Response : DeviceResponse<GetExposureLimits_Response>
    {
        /// <summary>
        /// Matches the request's Id of 13.
        /// </summary>
        public new const byte Id = 13;

        private ExposureLimit exposureLimit;

        public GetExposureLimits_Response()
        {
            // Creates an initial ExposureLimit, so the field holds a value before any parse or
            // set.
            this.exposureLimit = new ExposureLimit();
        }
        public GetExposureLimits_Response(ExposureLimit exposureLimit)
        {
            this.exposureLimit = exposureLimit;
        }
        [Description("")]
        public ExposureLimit ExposureLimit
        {
            get
            {
                return exposureLimit;
            }
            set
            {
                this.exposureLimit = value;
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
                return "GetExposureLimits";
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
            get 
            {
                return (TU16)0;
            }
        }
        
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                this.exposureLimit.ToBinaryStream(writer);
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
                // Overwrites exposureLimit through the out argument. Parsed turns Success only if
                // this call returns, and becomes Failed if it throws.
                Globals.UnPack(reader, out this.exposureLimit);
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
