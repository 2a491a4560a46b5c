/*
 * Builds the request for the exposure limits of one camera, and its only payload is a CameraId.
 * The id is written and read as an enum through CalrivoSerializeRoot, once in each direction, so
 * any field added later must be written and parsed at the same position. It shares Id 13, its
 * function name and interface value 39 with GetExposureLimits_Response.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Request]
    public class GetExposureLimits_Request : DeviceRequest<GetExposureLimits_Request>
    {
        /// <summary>
        /// Hides the base Id. Func_Id reports this 13 for both directions of the call.
        /// </summary>
        public new const byte Id = 13;

        private CameraId cameraId;

        public GetExposureLimits_Request()
        {
            // Starts as IllegalCameraId, and that value is what gets written if CameraId is never
            // set.
            this.cameraId = CameraId.IllegalCameraId;
        }
        public GetExposureLimits_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;
        }
        [Description("")]
        public CameraId CameraId
        {
            get
            {
                return cameraId;
            }
            set
            {
                this.cameraId = value;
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
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets Parsed to Success only once the enum has been read. On any exception it marks
		/// Failed and rethrows unchanged.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				var tmp_cameraId = CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                this.cameraId = (CameraId)tmp_cameraId;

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
