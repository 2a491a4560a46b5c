namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Calculate user correction of plummet rotation center.
    /// </summary>
    [System.ComponentModel.Description("Calculate user correction of plummet rotation center.")]
    [Brimeto.Types.Request]
    public class CalculateUserCorrectionOfPlummetRotationCenterVga_Request : Brimeto.Types.Devices.DeviceRequest<CalculateUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        /// <summary>
        /// Function id 26. It shares interface 27 and the same id with its response.
        /// </summary>
        public const byte Id = 26;

        /// <summary>
        /// These are the pixel points measured in face one and face two. The correction is computed
        /// from this pair.
        /// </summary>
        private Pixel measurementF1;
        private Pixel measurementF2;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Request()
        {
            // The fields start as fresh Pixel instances, so ToBinaryStream has values to write on
            // a default request.
            this.measurementF1 = new Pixel();
            this.measurementF2 = new Pixel();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="measurementF1">Measured point in pixel in first face</param>
        /// <param name="measurementF2">Measured point in pixel in second face</param>
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Request(Pixel measurementF1, Pixel measurementF2)
        {
            this.measurementF1 = measurementF1;
            this.measurementF2 = measurementF2;
        }

        /// <summary>
        /// Measured point in pixel in first face
        /// </summary>
        [System.ComponentModel.Description("Measured point in pixel in first face")]
        public Pixel MeasurementF1 { get { return this.measurementF1; } set { this.measurementF1 = value; } }

        /// <summary>
        /// Measured point in pixel in second face
        /// </summary>
        [System.ComponentModel.Description("Measured point in pixel in second face")]
        public Pixel MeasurementF2 { get { return this.measurementF2; } set { this.measurementF2 = value; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 26; } }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "CalculateUserCorrectionOfPlummetRotationCenterVga"; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// F1 is written before F2. Swapping the writes would swap the faces at the receiver.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.measurementF1.ToBinaryStream(writer);
                this.measurementF2.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// F1 and then F2 are read, mirroring ToBinaryStream. The count is not used.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.measurementF1);
                Brimeto.Types.Globals.UnPack(reader, out this.measurementF2);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                // Status goes to Fail and the exception still propagates. MeasurementF1 may
                // already hold the new value.
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class CalculateUserCorrectionOfPlummetRotationCenterVga_Request
} // End namespace Brimeto.Sally.CameraS
