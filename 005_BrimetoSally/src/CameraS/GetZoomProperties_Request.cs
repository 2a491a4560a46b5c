/*
 * Requests the zoom properties of one camera, identified by a single CameraId, as message 29 on
 * interface 27. The answer comes back as GetZoomProperties_Response with the same id. It has the
 * same shape and wire form as GetIntrinsicCameraProperties_Request, so the Func_Id alone tells the
 * two requests apart.
 */
namespace Brimeto.Sally.CameraS
{
    [Brimeto.Types.Request]
    public class GetZoomProperties_Request : Brimeto.Types.Devices.DeviceRequest<GetZoomProperties_Request>
    {
        public const byte Id = 29;

        private Brimeto.Sally.CameraS.CameraId cameraId;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public GetZoomProperties_Request()
        {
            // IllegalCameraId is the value sent if no camera is chosen before serialization.
            this.cameraId = CameraId.IllegalCameraId;
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public GetZoomProperties_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;
        }

        [System.ComponentModel.Description("")]
        public CameraId CameraId { get { return this.cameraId; } set { this.cameraId = value; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 29; } }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "GetZoomProperties"; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is only the enum, written by CalrivoSerializeRoot.WriteEnum and read
                // back by ReadEnum in ParseBinaryStream.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CameraId>(this.cameraId, writer);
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
                // Exactly one enum is read regardless of count. A failure marks Parsed as Fail and
                // rethrows the exception.
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class GetZoomProperties_Request
} // End namespace Brimeto.Sally.CameraS
