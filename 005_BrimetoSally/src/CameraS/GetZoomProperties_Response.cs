/*
 * Returns the CameraZoomProperties requested by GetZoomProperties_Request, paired with it through
 * Func_Id 29. The class only wraps one value: ToBinaryStream hands the writer to that value, and
 * ParseBinaryStream replaces it with one read through Globals.UnPack. Parsed is then set to Pass,
 * or on an exception to Fail before the rethrow.
 */
namespace Brimeto.Sally.CameraS
{
    [Brimeto.Types.Response]
    public class GetZoomProperties_Response : Brimeto.Types.Devices.DeviceResponse<GetZoomProperties_Response>
    {
        public const byte Id = 29;

        private CameraZoomProperties cameraZoomProperties;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public GetZoomProperties_Response()
        {
            // Starting with an empty CameraZoomProperties lets a default-built response be written
            // without first setting the property.
            this.cameraZoomProperties = new CameraZoomProperties();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="cameraZoomProperties">Zoom Properties for the Camera sensors</param>
        public GetZoomProperties_Response(CameraZoomProperties cameraZoomProperties)
        {
            this.cameraZoomProperties = cameraZoomProperties;
        }

        /// <summary>
        /// Zoom Properties for the Camera sensors
        /// </summary>
        [System.ComponentModel.Description("Zoom Properties for the Camera sensors")]
        public CameraZoomProperties CameraZoomProperties { get { return this.cameraZoomProperties; } set { this.cameraZoomProperties = value; } }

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
                // The byte layout is wholly that of CameraZoomProperties; this class adds no
                // header or length of its own.
                this.cameraZoomProperties.ToBinaryStream(writer);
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
                // The count argument is ignored, and how many bytes are consumed is left to UnPack
                // for this type.
                Brimeto.Types.Globals.UnPack(reader, out this.cameraZoomProperties);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class GetZoomProperties_Response
} // End namespace Brimeto.Sally.CameraS
