/*
 * Acknowledges a SetMaxVideoFragmentSize request, matched to it by Func_Id 30. It has no fields,
 * so the reply is identified only by its id and carries no payload.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Change max video fragment size.
    /// </summary>
    [System.ComponentModel.Description("Change max video fragment size.")]
    [Brimeto.Types.Response]
    public class SetMaxVideoFragmentSize_Response : Brimeto.Types.Devices.DeviceResponse<SetMaxVideoFragmentSize_Response>
    {
        public const byte Id = 30;
        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public SetMaxVideoFragmentSize_Response()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 30; } }
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SetMaxVideoFragmentSize"; } }
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 27; } }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Nothing is written, since the response has no fields.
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
        /// Parsing reads no bytes, ignores count and then reports Pass; any bytes left in the
        /// reader stay unread.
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
    } // End class SetMaxVideoFragmentSize_Response
} // End namespace Brimeto.Sally.CameraS
