/*
 * Request that sends the wanted pre-amplifier pump laser power. It also carries a flag saying
 * whether the value should be stored in static memory. It uses function id 0x38 and interface id
 * 0x2C. ToBinaryStream writes storeStatic before power, and ParseBinaryStream reads them back in
 * that same order, so the two methods must change together. No response class is declared
 * alongside it.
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
    /// Summary description for PreAmpWantedPowerSet
    /// </summary>
    [Request]
    [System.ComponentModel.Description("The pump laser supervisor process will adjust current according to temperature and try to\nkeep a constant power in the pre amplifier pump laser.\nThe wanted power is set with this request.")]
    public class PreAmpWantedPowerSet_Request : DeviceRequest<PreAmpWantedPowerSet_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id with the function id 0x38.
        /// </summary>
        public new const byte Id = 0x38;

        /// <summary>
        /// The store-to-static-memory flag. It is the first field on the wire.
        /// </summary>
        private TBool storeStatic;
        /// <summary>
        /// The wanted power, in mW according to its description. It is the second field on the
        /// wire.
        /// </summary>
        private TU32 power;

        #endregion

        #region Constructors
        /// <summary>
        /// Gives both fields fresh instances, so a request sent without setting them writes the
        /// default TBool and TU32 values.
        /// </summary>
        public PreAmpWantedPowerSet_Request()
        {
            storeStatic = new TBool();
            power = new TU32();
        }

        /// <summary>
        /// Stores both arguments as passed, without checks.
        /// </summary>
        public PreAmpWantedPowerSet_Request(
            TBool storeStatic,
            TU32 power)
        {
            this.storeStatic = storeStatic;
            this.power = power;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Description("True if the power value should be stored in static memory.")]
        public TBool StoreStatic
        {
            get { return this.storeStatic; }
            set { this.storeStatic = value; }
        }

        [System.ComponentModel.Description("Wanted power in the unit (mW).")]
        public TU32 Power
        {
            get { return this.power; }
            set { this.power = value; }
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
            get { return PreAmpWantedPowerSet_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "PreAmpWantedPowerSet"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns 0, like the other requests that use interface id 0x2C other than RfePotRead and
        /// RfePotWrite.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes storeStatic, then power, each through its own ToBinaryStream. Swapping these
        /// lines would break any reader that expects the flag first.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region InDataMembers
                //-----------<StoreStatic>-----------
                this.storeStatic.ToBinaryStream(writer);

                //-----------<Power>-----------
                this.power.ToBinaryStream(writer);
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads storeStatic and then power through Globals.UnPack, mirroring the write order.
        /// Parsed becomes Retrieved only after both reads succeed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region OutDataMembers
                //-----------<StoreStatic>-----------

                Globals.UnPack(reader, out storeStatic);

                //-----------<Power>-----------

                Globals.UnPack(reader, out power);
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // If either read throws, Parsed becomes Failure, even when the first field was
                // already read.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
}
