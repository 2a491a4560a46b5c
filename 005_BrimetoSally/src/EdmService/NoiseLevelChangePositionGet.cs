/*
 * Defines the request and response pair that reads the chunk position at which the device switches
 * from high to low noise detection level. The request carries no payload, and the response carries
 * a single TU32. Both classes use function id 0x36 and interface id 0x2C. ToBinaryStream and
 * ParseBinaryStream handle the one field in matching order. Parsed ends as Retrieved after a full
 * read, or Failure when a read throws.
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
    /// Summary description for NoiseLevelChangePositionGet
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Get the chunk position Dafne now using to change from High to low Noise detection level,")]
    public class NoiseLevelChangePositionGet_Request : DeviceRequest<NoiseLevelChangePositionGet_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id. The response class uses the same 0x36.
        /// </summary>
        public new const byte Id = 0x36;


        #endregion

        #region Constructors
        public NoiseLevelChangePositionGet_Request()
        {
        }

        #endregion

        #region Properties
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
            get { return NoiseLevelChangePositionGet_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "NoiseLevelChangePositionGet"; }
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
        /// The request has no input fields, so nothing is written. The catch only rethrows.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region InDataMembers
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// There are no fields to read, so parsing marks the request Retrieved at once.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region OutDataMembers
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // Sets Failure before the exception propagates.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Reply carrying the chunk position currently in use. Its Id matches the request's 0x36.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description("Get the chunk position Dafne now using to change from High to low Noise detection level,")]
    public class NoiseLevelChangePositionGet_Response : DeviceResponse<NoiseLevelChangePositionGet_Response>
    {
        #region Instance data
        public new const byte Id = 0x36;

        /// <summary>
        /// The position read from the device. It gets a fresh TU32 in the default constructor and
        /// is replaced by ParseBinaryStream.
        /// </summary>
        private TU32 chunkPosition;

        #endregion

        #region Constructors
        public NoiseLevelChangePositionGet_Response()
        {
            chunkPosition = new TU32();
        }

        /// <summary>
        /// Stores the given TU32 as passed.
        /// </summary>
        public NoiseLevelChangePositionGet_Response(
            TU32 chunkPosition)
        {
            this.chunkPosition = chunkPosition;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The Description is null, so tools that read this attribute get no text for the property.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public TU32 ChunkPosition
        {
            get { return this.chunkPosition; }
            set { this.chunkPosition = value; }
        }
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
            get { return NoiseLevelChangePositionGet_Response.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "NoiseLevelChangePositionGet"; }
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
        /// Writes the single TU32 through its own ToBinaryStream. The width and byte order are
        /// whatever TU32 writes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region OutDataMembers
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
        /// Reads the position through Globals.UnPack into chunkPosition. Parsed becomes Retrieved
        /// only after that call returns.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region InDataMembers
                //-----------<ChunkPosition>-----------

                Globals.UnPack(reader, out chunkPosition);
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // Marks the parse failed, then rethrows the original exception.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
}
