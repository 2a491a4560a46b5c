/*
 * Confirms a SetUserCorrectionOfPlummetRotationCenterVga request, paired with it by Func_Id 28. It
 * holds no data, so its binary form is empty in both directions.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Set user correction of plummet rotation center
    /// </summary>
    [System.ComponentModel.Description("Set user correction of plummet rotation center")]
    [Brimeto.Types.Response]
    public class SetUserCorrectionOfPlummetRotationCenterVga_Response : Brimeto.Types.Devices.DeviceResponse<SetUserCorrectionOfPlummetRotationCenterVga_Response>
    {
        public const byte Id = 28;
        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public SetUserCorrectionOfPlummetRotationCenterVga_Response()
        {
        }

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

        /// <summary>
        /// No fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// No bytes are read and count is ignored; Parsed is set to Pass directly.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class SetUserCorrectionOfPlummetRotationCenterVga_Response
} // End namespace Brimeto.Sally.CameraS
