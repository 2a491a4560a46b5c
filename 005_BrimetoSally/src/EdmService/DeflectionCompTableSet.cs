/*
 * Defines the request and response pair that writes entries into the deflection compensation
 * table. The request sends a TArray of EdmTest.AdrData address/data entries, and the response
 * carries no data. Both classes use function id 0x35, next to the getter's 0x34, and interface id
 * 0x2C. The request writes its array in ToBinaryStream, and ParseBinaryStream reads it back at the
 * same place in the stream. The response only records through Parsed whether parsing succeeded.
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
    /// Summary description for DeflectionCompTableSet
    /// </summary>
    [Request]
    [System.ComponentModel.Description("A list with values to add/change in the deflection compensation for prism facet.\nIt's an octagon prism that need 20 compensation values per facet, which given us a table of 8*20=160 values.\nSince it shall be necessary to a add/change any value in the table the input to the request shall be par\nof numbers with address/data. Addres range will of cource be 0 -159.")]
    public class DeflectionCompTableSet_Request : DeviceRequest<DeflectionCompTableSet_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id. The response class declares the same 0x35, so the pair share one
        /// function id.
        /// </summary>
        public new const byte Id = 0x35;

        /// <summary>
        /// The entries to send. They start empty in the default constructor, so a request sent
        /// without setting Value writes an empty TArray.
        /// </summary>
        private TArray<Brimeto.Sally.EdmTest.AdrData> value;

        #endregion

        #region Constructors
        public DeflectionCompTableSet_Request()
        {
            value = new TArray<Brimeto.Sally.EdmTest.AdrData>();
        }

        /// <summary>
        /// Keeps the passed array as given. No range check on the addresses is made here, so the 0
        /// to 159 range is left to whoever builds the entries.
        /// </summary>
        public DeflectionCompTableSet_Request(
            TArray<Brimeto.Sally.EdmTest.AdrData> value)
        {
            this.value = value;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Description("Par of numbers address/data to add/change in deflection compensation table used by SRX-board FPGA.")]
        public Brimeto.Sally.EdmTest.AdrData[] Value
        {
            // Converts between the TArray field and a plain AdrData[] through TArray's explicit
            // casts. Assigning Value replaces the whole list rather than merging entries into it.
            get { return (Brimeto.Sally.EdmTest.AdrData[])this.value; }
            set { this.value = (TArray<Brimeto.Sally.EdmTest.AdrData>)value; }
        }
        #endregion

        #region Overrides from DeviceRequest

        /// <summary>
        /// Returns false to match its DefaultValue attribute, so this request is not marked
        /// internal.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return DeflectionCompTableSet_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "DeflectionCompTableSet"; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 0x2C; }
        }

        /// <summary>
        /// Returns 0, the same default timeout as the table getter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes the entry array through its own ToBinaryStream. Each entry's byte layout comes
        /// from the AdrData type.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region InDataMembers
                //-----------<Value>-----------
                value.ToBinaryStream(writer);
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the array back from the position where ToBinaryStream wrote it, so a serialized
        /// request can be rebuilt here. Parsed becomes Retrieved only after that read returns.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region OutDataMembers
                //-----------<Value>-----------

                Globals.UnPack(reader, out value);
                #endregion

                base.Parsed = ParsedStatus.Retrieved;
            }
            catch (Exception)
            {
                // Sets Failure before rethrowing, so Parsed does not keep an earlier status after
                // a failed read.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Empty acknowledgement of the set request. It shares Id 0x35 and has no fields.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description("A list with values to add/change in the deflection compensation for prism facet.\nIt's an octagon prism that need 20 compensation values per facet, which given us a table of 8*20=160 values.\nSince it shall be necessary to a add/change any value in the table the input to the request shall be par\nof numbers with address/data. Addres range will of cource be 0 -159.")]
    public class DeflectionCompTableSet_Response : DeviceResponse<DeflectionCompTableSet_Response>
    {
        #region Instance data
        public new const byte Id = 0x35;

        #endregion

        #region Constructors
        public DeflectionCompTableSet_Response()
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
            get { return DeflectionCompTableSet_Response.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "DeflectionCompTableSet"; }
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
        /// The reply has no output fields, so its payload is empty.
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
        /// There is nothing to read, so parsing this reply sets Retrieved without consuming any
        /// bytes from reader.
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
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
}
