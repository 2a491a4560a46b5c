/*
 * Asks the device for the stored user correction of the plummet rotation center. The request has
 * no fields, so its wire payload is empty and only Func_Id 25 on interface 27 identifies it. The
 * reply arrives as GetUserCorrectionOfPlummetRotationCenterVga_Response, which carries the same
 * id.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Get user correction of plummet rotation center.
    /// </summary>
    [System.ComponentModel.Description("Get user correction of plummet rotation center.")]
    [Brimeto.Types.Request]
    public class GetUserCorrectionOfPlummetRotationCenterVga_Request : Brimeto.Types.Devices.DeviceRequest<GetUserCorrectionOfPlummetRotationCenterVga_Request>
    {
        public const byte Id = 25;
        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public GetUserCorrectionOfPlummetRotationCenterVga_Request()
        {
        }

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

        /// <summary>
        /// Nothing is written, because the message is complete with an empty body.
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
        /// No bytes are read and count is ignored, so parsing reports Pass. The catch can be
        /// reached only if setting Parsed itself throws.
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
    } // End class GetUserCorrectionOfPlummetRotationCenterVga_Request
} // End namespace Brimeto.Sally.CameraS
