/*
 * Holds the device's answer to GetIntrinsicCameraProperties: a single IntrinsicCamProperties
 * value, matched to its request through the shared Func_Id 27. The payload is exactly that value's
 * own binary form, written by its ToBinaryStream and read back through Globals.UnPack, so the byte
 * layout is set by IntrinsicCamProperties rather than here. Parsed records whether the last read
 * succeeded.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Returns a copy of the variable Intrinsic properties
    /// </summary>
    [System.ComponentModel.Description("Returns a copy of the variable Intrinsic properties")]
    [Brimeto.Types.Response]
    public class GetIntrinsicCameraProperties_Response : Brimeto.Types.Devices.DeviceResponse<GetIntrinsicCameraProperties_Response>
    {
        public const byte Id = 27;

        private IntrinsicCamProperties intrinsicCamProperties;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public GetIntrinsicCameraProperties_Response()
        {
            // The default constructor supplies an empty IntrinsicCamProperties, so ToBinaryStream
            // has an object to call even before any parse or assignment.
            this.intrinsicCamProperties = new IntrinsicCamProperties();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="intrinsicCamProperties">IntrinsicCamProperties for specified camera</param>
        public GetIntrinsicCameraProperties_Response(IntrinsicCamProperties intrinsicCamProperties)
        {
            this.intrinsicCamProperties = intrinsicCamProperties;
        }

        /// <summary>
        /// IntrinsicCamProperties for specified camera
        /// </summary>
        [System.ComponentModel.Description("IntrinsicCamProperties for specified camera")]
        public IntrinsicCamProperties IntrinsicCamProperties { get { return this.intrinsicCamProperties; } set { this.intrinsicCamProperties = value; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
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
                // Serialization is handed over entirely to the nested value, and any exception
                // from its writer passes up unchanged through the rethrow.
                this.intrinsicCamProperties.ToBinaryStream(writer);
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
                // UnPack replaces the field with a newly read value and the count argument is not
                // used. On failure Parsed is set to Fail before the exception is rethrown.
                Brimeto.Types.Globals.UnPack(reader, out this.intrinsicCamProperties);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class GetIntrinsicCameraProperties_Response
} // End namespace Brimeto.Sally.CameraS
