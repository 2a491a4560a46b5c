/*
 * Defines the request and response pair that sets or stores one potentiometer value on the RFE
 * board. The request names the potentiometer with the same two enums and TBool used by RfePotRead,
 * followed by a TU16 value. The response has no fields. Both classes use function id 0x33 and
 * interface id 0x2C, with a DefaultTimeOut of 1. The request's field order is pot,
 * internalPotIndex, eeProm, value, and ToBinaryStream and ParseBinaryStream must keep that order
 * in step. The first three fields match RfePotRead's request layout, with value added at the end.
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
    /// Summary description for RfePotWrite
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Set or store a value to a certain potentiometer.\nSet a value that will be a new position for the wiper of the potetiometer.\nOr store a value that will be a new start position for the wiper when the pot is powered up.")]
    public class RfePotWrite_Request : DeviceRequest<RfePotWrite_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id. The response uses the same 0x33, next to RfePotRead's 0x32.
        /// </summary>
        public new const byte Id = 0x33;

        /// <summary>
        /// Selects which potentiometer device to write. It is the first field on the wire.
        /// </summary>
        private Brimeto.Sally.EdmTest.RfePotentiometerId pot;
        /// <summary>
        /// Selects the pot inside the chosen device. It is the second field on the wire.
        /// </summary>
        private Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex;
        /// <summary>
        /// True stores a power-up start value in EEPROM, and false changes the active wiper
        /// position. It is the third field on the wire.
        /// </summary>
        private TBool eeProm;
        /// <summary>
        /// The wiper value to set or store. It is the last field on the wire.
        /// </summary>
        private TU16 value;

        #endregion

        #region Constructors
        /// <summary>
        /// Defaults to TempComp, P0, a non-EEPROM write and a fresh TU16. A request sent without
        /// changes therefore sets the active value of that pot to the TU16 default.
        /// </summary>
        public RfePotWrite_Request()
        {
            pot = Brimeto.Sally.EdmTest.RfePotentiometerId.TempComp;
            internalPotIndex = Brimeto.Sally.EdmTest.RfeInternalPotentiometerId.P0;
            eeProm = new TBool(false);
            value = new TU16();
        }

        /// <summary>
        /// Stores all four arguments as passed. No range check is made on value.
        /// </summary>
        public RfePotWrite_Request(
            Brimeto.Sally.EdmTest.RfePotentiometerId pot,
            Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex,
            TBool eeProm,
            TU16 value)
        {
            this.pot = pot;
            this.internalPotIndex = internalPotIndex;
            this.eeProm = eeProm;
            this.value = value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The Description is null, so tools that read this attribute get no text for Pot.
        /// </summary>
        [System.ComponentModel.Description(null)]
        public Brimeto.Sally.EdmTest.RfePotentiometerId Pot
        {
            get { return this.pot; }
            set { this.pot = value; }
        }

        [System.ComponentModel.Description("Indicates which pot in selected MCP4661 to write (P0 or P1)")]
        public Brimeto.Sally.EdmTest.RfeInternalPotentiometerId InternalPotIndex
        {
            get { return this.internalPotIndex; }
            set { this.internalPotIndex = value; }
        }

        [System.ComponentModel.Description("Set to True if you want to store a start value for the pot in EEProm,\nThe value stored is used when the potentiometer is powered up.\nSet to false if you want to set a new active value of the pot.")]
        public TBool EeProm
        {
            get { return this.eeProm; }
            set { this.eeProm = value; }
        }

        [System.ComponentModel.Description("A value between 0 and 256")]
        public TU16 Value
        {
            get { return this.value; }
            set { this.value = value; }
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
            get { return RfePotWrite_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "RfePotWrite"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns 1, the same as the RfePotRead classes and unlike the 0 of the other classes that
        /// use interface id 0x2C.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 1; }
        }

        /// <summary>
        /// Writes both enums through TrblSerializeRoot.WriteEnum, then eeProm and value through
        /// their own writers. Moving value ahead of eeProm would change the layout the device
        /// receives.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region InDataMembers
                //-----------<Pot>-----------

                TrblSerializeRoot.WriteEnum<Brimeto.Sally.EdmTest.RfePotentiometerId>(pot, writer);

                //-----------<InternalPotIndex>-----------

                TrblSerializeRoot.WriteEnum<Brimeto.Sally.EdmTest.RfeInternalPotentiometerId>(internalPotIndex, writer);

                //-----------<EeProm>-----------

                this.eeProm.ToBinaryStream(writer);

                //-----------<Value>-----------
                this.value.ToBinaryStream(writer);
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields back in the written order, casting each ReadEnum result to its enum
        /// type. It then unpacks eeProm and value, and only after all four reads sets Retrieved.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region OutDataMembers
                //-----------<Pot>-----------

                pot = (Brimeto.Sally.EdmTest.RfePotentiometerId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.RfePotentiometerId>(reader);

                //-----------<InternalPotIndex>-----------

                internalPotIndex = (Brimeto.Sally.EdmTest.RfeInternalPotentiometerId)TrblSerializeRoot.ReadEnum<Brimeto.Sally.EdmTest.RfeInternalPotentiometerId>(reader);

                //-----------<EeProm>-----------

                Globals.UnPack(reader, out eeProm);

                //-----------<Value>-----------

                Globals.UnPack(reader, out value);
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // If any of the four reads throws, Parsed becomes Failure. Fields read before the
                // failure keep their new values.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Empty acknowledgement of the write, sharing Id 0x33.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description("Set or store a value to a certain potentiometer.\nSet a value that will be a new position for the wiper of the potetiometer.\nOr store a value that will be a new start position for the wiper when the pot is powered up.")]
    public class RfePotWrite_Response : DeviceResponse<RfePotWrite_Response>
    {
        #region Instance data
        public new const byte Id = 0x33;

        #endregion

        #region Constructors
        public RfePotWrite_Response()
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
            get { return RfePotWrite_Response.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "RfePotWrite"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns a timeout of 1, matching the request.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 1; }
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
        /// There is nothing to read, so parsing sets Retrieved without consuming bytes.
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
