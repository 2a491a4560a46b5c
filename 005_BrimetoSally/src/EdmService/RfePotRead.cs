/*
 * Defines the request and response pair that reads one potentiometer value on the RFE board. The
 * request names the potentiometer with two EdmTest enums and a TBool choosing the stored EEPROM
 * start value or the active one. The response returns a TU16. Both classes use function id 0x32
 * and interface id 0x2C, and a DefaultTimeOut of 1 instead of the 0 used by the table, noise-level
 * and power classes. Enum fields go through TrblSerializeRoot.WriteEnum and ReadEnum, and the
 * other fields go through their own ToBinaryStream or Globals.UnPack. Writing and parsing use the
 * same order, pot, internalPotIndex and eeProm, so they must change together.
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
    /// Summary description for RfePotRead
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Read value for potentiometer on RFE board that control APD voltage.")]
    public class RfePotRead_Request : DeviceRequest<RfePotRead_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id. The response class uses the same 0x32, and RfePotWrite uses the next
        /// id, 0x33.
        /// </summary>
        public new const byte Id = 0x32;

        /// <summary>
        /// Selects which potentiometer device to read. It is written first.
        /// </summary>
        private Brimeto.Sally.EdmTest.RfePotentiometerId pot;
        /// <summary>
        /// Selects the pot inside the chosen device. It is written second.
        /// </summary>
        private Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex;
        /// <summary>
        /// True asks for the stored EEPROM start value, and false asks for the active value. It is
        /// written third.
        /// </summary>
        private TBool eeProm;

        #endregion

        #region Constructors
        /// <summary>
        /// Defaults to reading the active value of pot P0 on TempComp. A new request therefore
        /// sends that selection unless the properties are changed.
        /// </summary>
        public RfePotRead_Request()
        {
            pot = Brimeto.Sally.EdmTest.RfePotentiometerId.TempComp;
            internalPotIndex = Brimeto.Sally.EdmTest.RfeInternalPotentiometerId.P0;
            eeProm = new TBool(false);
        }

        /// <summary>
        /// Stores all three arguments as passed. The enum values are not validated here.
        /// </summary>
        public RfePotRead_Request(
            Brimeto.Sally.EdmTest.RfePotentiometerId pot,
            Brimeto.Sally.EdmTest.RfeInternalPotentiometerId internalPotIndex,
            TBool eeProm)
        {
            this.pot = pot;
            this.internalPotIndex = internalPotIndex;
            this.eeProm = eeProm;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Description("Indicates which MCP4661 to read (TempComp or ApdVolt)")]
        public Brimeto.Sally.EdmTest.RfePotentiometerId Pot
        {
            get { return this.pot; }
            set { this.pot = value; }
        }

        [System.ComponentModel.Description("Indicates which pot in selected MCP4661 to read (P0 or P1)")]
        public Brimeto.Sally.EdmTest.RfeInternalPotentiometerId InternalPotIndex
        {
            get { return this.internalPotIndex; }
            set { this.internalPotIndex = value; }
        }

        [System.ComponentModel.Description("Set to True if you want to read the stored start value for the pot,\nthe value set when the potentiometer is powered up.\nSet to false if you want the now active value of the pot.")]
        public TBool EeProm
        {
            get { return this.eeProm; }
            set { this.eeProm = value; }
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
            get { return RfePotRead_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "RfePotRead"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns 1, unlike the 0 returned by the table, noise-level and power classes. The
        /// response returns the same value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 1; }
        }

        /// <summary>
        /// Writes the two enums through TrblSerializeRoot.WriteEnum, which decides their encoding
        /// width, then eeProm through TBool's own writer. This order is part of the request's
        /// layout.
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
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the two enums through TrblSerializeRoot.ReadEnum and casts each result back to its
        /// enum type, then reads eeProm. The order mirrors ToBinaryStream.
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
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // Marks the parse failed before rethrowing. Fields read before the failure keep
                // their new values.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Reply holding the potentiometer value read. Its Id matches the request's 0x32.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description("Read value for potentiometer on RFE board that control APD voltage.")]
    public class RfePotRead_Response : DeviceResponse<RfePotRead_Response>
    {
        #region Instance data
        public new const byte Id = 0x32;

        /// <summary>
        /// The value read. TU16 rather than a byte-wide type can hold 256, the top of the range
        /// given in its description.
        /// </summary>
        private TU16 value;

        #endregion

        #region Constructors
        /// <summary>
        /// Starts with a fresh TU16 until ParseBinaryStream fills it.
        /// </summary>
        public RfePotRead_Response()
        {
            value = new TU16();
        }

        /// <summary>
        /// Stores the given TU16 as passed.
        /// </summary>
        public RfePotRead_Response(
            TU16 value)
        {
            this.value = value;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Description("A value between 0 and 256")]
        public TU16 Value
        {
            get { return this.value; }
            set { this.value = value; }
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
            get { return RfePotRead_Response.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "RfePotRead"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns the same timeout of 1 as the request.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 1; }
        }

        /// <summary>
        /// Writes the single TU16 through its own ToBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region OutDataMembers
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
        /// Reads the value through Globals.UnPack. Parsed becomes Retrieved only after that read
        /// returns.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region InDataMembers
                //-----------<Value>-----------

                Globals.UnPack(reader, out value);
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
