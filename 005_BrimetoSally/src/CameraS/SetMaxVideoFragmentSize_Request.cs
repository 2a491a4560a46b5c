/*
 * Asks the device to change the maximum size of a video fragment, sending one TU32 value as
 * message 30 on interface 27. SetMaxVideoFragmentSize_Response, with the same id, carries no data
 * and only confirms the call. The value goes out exactly as stored; this class applies no range
 * check of its own.
 */
namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Change max video fragment size.
    /// </summary>
    [System.ComponentModel.Description("Change max video fragment size.")]
    [Brimeto.Types.Request]
    public class SetMaxVideoFragmentSize_Request : Brimeto.Types.Devices.DeviceRequest<SetMaxVideoFragmentSize_Request>
    {
        public const byte Id = 30;

        private Brimeto.Types.TU32 maxSize;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public SetMaxVideoFragmentSize_Request()
        {
            // A freshly constructed TU32 is the value sent if MaxSize is never assigned.
            this.maxSize = new Brimeto.Types.TU32();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        /// <param name="maxSize">Maximum size for a video fragment. (Limit = 65000)</param>
        public SetMaxVideoFragmentSize_Request(Brimeto.Types.TU32 maxSize)
        {
            this.maxSize = maxSize;
        }

        /// <summary>
        /// Maximum size for a video fragment. (Limit = 65000)
        /// </summary>
        [System.ComponentModel.Description("Maximum size for a video fragment. (Limit = 65000)")]
        public Brimeto.Types.TU32 MaxSize { get { return this.maxSize; } set { this.maxSize = value; } }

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

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole request body is this one TU32 in its own binary form.
                this.maxSize.ToBinaryStream(writer);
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
                // Reading consumes a single TU32 and ignores count. A failure sets Parsed to Fail
                // before the exception is rethrown.
                Brimeto.Types.Globals.UnPack(reader, out this.maxSize);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class SetMaxVideoFragmentSize_Request
} // End namespace Brimeto.Sally.CameraS
