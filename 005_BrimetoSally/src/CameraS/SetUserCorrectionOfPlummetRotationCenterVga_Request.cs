/*
 * Sends a column and row correction for the plummet rotation center to the device as message 28 on
 * interface 27. The reply, SetUserCorrectionOfPlummetRotationCenterVga_Response, has no fields, so
 * this request is where the data travels. Its two TS16 values use the same order and form as the
 * Get and Calculate responses, so a Column and Row pair read from either can be passed straight
 * into the constructor here.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Set user correction of plummet rotation center
    /// </summary>
    [System.ComponentModel.Description("Set user correction of plummet rotation center")]
    [Brimeto.Types.Request]
    public class SetUserCorrectionOfPlummetRotationCenterVga_Request : Brimeto.Types.Devices.DeviceRequest<SetUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        public const byte Id = 28;

        /// <summary>
        /// Column precedes row both when writing and when reading; keeping that order on both sides
        /// is what lets the receiver tell the two values apart.
        /// </summary>
        private Brimeto.Types.TS16 column;
        private Brimeto.Types.TS16 row;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public SetUserCorrectionOfPlummetRotationCenterVga_Request()
        {
            // Without explicit values the request sends two default TS16 values.
            this.column = new Brimeto.Types.TS16();
            this.row = new Brimeto.Types.TS16();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="column">Column correction of plummet rotation center.</param>
        /// <param name="row">Row correction of plummet rotation center.</param>
        public SetUserCorrectionOfPlummetRotationCenterVga_Request(Brimeto.Types.TS16 column, Brimeto.Types.TS16 row)
        {
            // Arguments are column then row, matching the wire order.
            this.column = column;
            this.row = row;
        }

        /// <summary>
        /// Column correction of plummet rotation center.
        /// </summary>
        [System.ComponentModel.Description("Column correction of plummet rotation center.")]
        public Brimeto.Types.TS16 Column { get { return this.column; } set { this.column = value; } }

        /// <summary>
        /// Row correction of plummet rotation center.
        /// </summary>
        [System.ComponentModel.Description("Row correction of plummet rotation center.")]
        public Brimeto.Types.TS16 Row { get { return this.row; } set { this.row = value; } }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 28; } }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetUserCorrectionOfPlummetRotationCenterVga"; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Written column first. With column 5 and row -1 the stream carries the encoding
                // of 5 and then of -1, and ParseBinaryStream recovers column 5 and row -1 only
                // because it reads in the same order.
                this.column.ToBinaryStream(writer);
                this.row.ToBinaryStream(writer);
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
                // The count argument is ignored and two TS16 values are read in sequence. If the
                // row read throws, column has already been replaced, row may be unchanged, and
                // Parsed is Fail when the exception leaves this method.
                Brimeto.Types.Globals.UnPack(reader, out this.column);
                Brimeto.Types.Globals.UnPack(reader, out this.row);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class SetUserCorrectionOfPlummetRotationCenterVga_Request
} // End namespace Brimeto.Sally.CameraS
