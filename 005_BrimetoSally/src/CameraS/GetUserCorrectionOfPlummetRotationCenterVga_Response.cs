/*
 * Carries the column and row correction of the plummet rotation center returned for a
 * GetUserCorrectionOfPlummetRotationCenterVga request, linked to it by Func_Id 25. The two TS16
 * values travel back to back, column first, and ParseBinaryStream reads them in that same order,
 * so the two methods must stay aligned. It has the same field layout as the Calculate response and
 * the Set request; only the Func_Id differs.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Get user correction of plummet rotation center.
    /// </summary>
    [System.ComponentModel.Description("Get user correction of plummet rotation center.")]
    [Brimeto.Types.Response]
    public class GetUserCorrectionOfPlummetRotationCenterVga_Response : Brimeto.Types.Devices.DeviceResponse<GetUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        public const byte Id = 25;

        /// <summary>
        /// Column and row are serialized in declaration order. Swapping either the writes or the
        /// reads would transpose the two values on the other side.
        /// </summary>
        private Brimeto.Types.TS16 column;
        private Brimeto.Types.TS16 row;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public GetUserCorrectionOfPlummetRotationCenterVga_Response()
        {
            // Fresh TS16 instances give both fields their default value, so an unparsed response
            // serializes those defaults.
            this.column = new Brimeto.Types.TS16();
            this.row = new Brimeto.Types.TS16();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="column">Column correction of plummet rotation center.</param>
        /// <param name="row">Row correction of plummet rotation center.</param>
        public GetUserCorrectionOfPlummetRotationCenterVga_Response(Brimeto.Types.TS16 column, Brimeto.Types.TS16 row)
        {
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
        public override byte Func_Id { get { return 25; } }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "GetUserCorrectionOfPlummetRotationCenterVga"; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Column goes first. With column 3 and row -2 the stream holds the column value
                // followed by the row value; a reader taking row first would end up with row 3 and
                // column -2.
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
                Brimeto.Types.Globals.UnPack(reader, out this.column);
                // If this second UnPack throws, column already holds the newly read value while
                // row may still hold its previous one, and Parsed is set to Fail. Callers should
                // check Parsed rather than rely on a half-updated object.
                Brimeto.Types.Globals.UnPack(reader, out this.row);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class GetUserCorrectionOfPlummetRotationCenterVga_Response
} // End namespace Brimeto.Sally.CameraS
