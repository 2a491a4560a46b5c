/*
 * Builds the request that asks the device for the intrinsic properties of one camera, carrying
 * only a CameraId. Func_Id 27 pairs it with GetIntrinsicCameraProperties_Response, which returns
 * the same id, and Func_InterfaceId 27 is the value the other camera message types here also
 * return. ToBinaryStream and ParseBinaryStream are the two halves of the wire form, so what one
 * writes must be read back by the other in the same order.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Returns a copy of the variable Intrinsic properties
    /// </summary>
    [System.ComponentModel.Description("Returns a copy of the variable Intrinsic properties")]
    [Brimeto.Types.Request]
    public class GetIntrinsicCameraProperties_Request : Brimeto.Types.Devices.DeviceRequest<GetIntrinsicCameraProperties_Request>
    {
        public const byte Id = 27;

        private Brimeto.Sally.CameraS.CameraId cameraId;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public GetIntrinsicCameraProperties_Request()
        {
            // Until a caller sets CameraId it stays IllegalCameraId, and that is the value
            // ToBinaryStream sends.
            this.cameraId = CameraId.IllegalCameraId;
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public GetIntrinsicCameraProperties_Request(CameraId cameraId)
        {
            this.cameraId = cameraId;
        }

        [System.ComponentModel.Description("")]
        public CameraId CameraId { get { return this.cameraId; } set { this.cameraId = value; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Must equal the Id constant; the response returns the same 27, which is how request and
        /// reply are paired.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "GetIntrinsicCameraProperties"; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole payload is the enum written through CalrivoSerializeRoot.WriteEnum,
                // and ParseBinaryStream reads it back with the matching ReadEnum, so both sides
                // must use the same enum helpers.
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
                // The count argument is not consulted; exactly one enum value is read, whatever
                // length remains. On success Parsed becomes Pass; if ReadEnum throws, the catch
                // marks Fail and rethrows, so the caller still sees the original exception.
                this.cameraId = (Brimeto.Sally.CameraS.CameraId)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class GetIntrinsicCameraProperties_Request
} // End namespace Brimeto.Sally.CameraS
