/*
 * Defines the request and response pair that writes the chunk position at which the device
 * switches from high to low noise detection level. The request carries one TU32 field, and the
 * response has no fields. Both classes use function id 0x37, next to the getter's 0x36, and
 * interface id 0x2C. The request writes its field in ToBinaryStream and reads it back in
 * ParseBinaryStream in the same order. Each parse ends with Parsed set to Retrieved, or to Failure
 * when a read throws.
 */
namespace Brimeto.Sally.EdmService
{
    using System;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Parser constants

    #endregion

    /// <summary>
    /// Summary description for NoiseLevelChangePositionSet
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Write to Dafne the chunk position where it will change from High to low Noise detection level,")]
    public class NoiseLevelChangePositionSet_Request : DeviceRequest<NoiseLevelChangePositionSet_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id. The response class uses the same 0x37.
        /// </summary>
        public new const byte Id = 0x37;

        /// <summary>
        /// The position to send. The default constructor gives it a fresh TU32, so a request sent
        /// without setting ChunkPosition writes whatever value that default holds.
        /// </summary>
        private TU32 chunkPosition;

        #endregion

        #region Constructors
        public NoiseLevelChangePositionSet_Request()
        {
            chunkPosition = new TU32();
        }

        /// <summary>
        /// Stores the argument directly, with no check on its value.
        /// </summary>
        public NoiseLevelChangePositionSet_Request(
            TU32 chunkPosition)
        {
            this.chunkPosition = chunkPosition;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Description("Chunk position where Dafne will change from High to low Noise detection level,")]
        public TU32 ChunkPosition
        {
            get { return this.chunkPosition; }
            set { this.chunkPosition = value; }
        }
        #endregion

        #region Overrides from DeviceRequest

        /// <summary>
        /// Returns false, matching DefaultValue(false).
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return NoiseLevelChangePositionSet_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "NoiseLevelChangePositionSet"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns 0, as the getter pair does.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// The only input field is written through TU32's own ToBinaryStream. Its byte layout
        /// therefore matches the getter's response.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region InDataMembers
                //-----------<ChunkPosition>-----------
                this.chunkPosition.ToBinaryStream(writer);
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the position back at the point where ToBinaryStream wrote it, so a serialized
        /// request can be rebuilt. Parsed becomes Retrieved only afterwards.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region OutDataMembers
                //-----------<ChunkPosition>-----------

                Globals.UnPack(reader, out chunkPosition);
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // Sets Failure before rethrowing.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Empty acknowledgement of the set request, sharing Id 0x37.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description("Write to Dafne the chunk position where it will change from High to low Noise detection level,")]
    public class NoiseLevelChangePositionSet_Response : DeviceResponse<NoiseLevelChangePositionSet_Response>
    {
        #region Instance data
        public new const byte Id = 0x37;

        #endregion

        #region Constructors
        public NoiseLevelChangePositionSet_Response()
        {
        }

        #endregion

        #region Properties
        #endregion

        #region Overrides from DeviceResponse

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return NoiseLevelChangePositionSet_Response.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "NoiseLevelChangePositionSet"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// The reply has no fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region OutDataMembers
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// There is nothing to read, so parsing sets Retrieved without touching reader.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region InDataMembers
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // Records Failure, then rethrows.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
}
