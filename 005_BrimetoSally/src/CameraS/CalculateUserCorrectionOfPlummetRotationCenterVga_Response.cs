namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Calculate user correction of plummet rotation center.
    /// </summary>
    [System.ComponentModel.Description("Calculate user correction of plummet rotation center.")]
    [Brimeto.Types.Response]
    public class CalculateUserCorrectionOfPlummetRotationCenterVga_Response : Brimeto.Types.Devices.DeviceResponse<CalculateUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        /// <summary>
        /// This shares id 26 with the calculate request.
        /// </summary>
        public const byte Id = 26;

        /// <summary>
        /// This is the same column-then-row layout as the Get response, so both can be read the
        /// same way.
        /// </summary>
        private Brimeto.Types.TS16 column;
        private Brimeto.Types.TS16 row;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Response()
        {
            // The fields are default-constructed, so a new instance serialises without setting
            // them.
            this.column = new Brimeto.Types.TS16();
            this.row = new Brimeto.Types.TS16();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="column">Calculated column correction of plummet rotation center.</param>
        /// <param name="row">Calculated row correction of plummet rotation center.</param>
        public CalculateUserCorrectionOfPlummetRotationCenterVga_Response(Brimeto.Types.TS16 column, Brimeto.Types.TS16 row)
        {
            // The values are stored as given, with no range check.
            this.column = column;
            this.row = row;
        }

        /// <summary>
        /// Calculated column correction of plummet rotation center.
        /// </summary>
        [System.ComponentModel.Description("Calculated column correction of plummet rotation center.")]
        public Brimeto.Types.TS16 Column { get { return this.column; } set { this.column = value; } }

        /// <summary>
        /// Calculated row correction of plummet rotation center.
        /// </summary>
        [System.ComponentModel.Description("Calculated row correction of plummet rotation center.")]
        public Brimeto.Types.TS16 Row { get { return this.row; } set { this.row = value; } }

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
        /// Column is written before row. ParseBinaryStream reads them in the same order, and a
        /// change to either side breaks the other.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.column.ToBinaryStream(writer);
                this.row.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Two values are consumed regardless of count. Trailing bytes are ignored.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out this.column);
                Brimeto.Types.Globals.UnPack(reader, out this.row);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                // Parsed is set to Fail and the exception is rethrown. Column may already have
                // been overwritten when row fails.
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class CalculateUserCorrectionOfPlummetRotationCenterVga_Response
} // End namespace Brimeto.Sally.CameraS
