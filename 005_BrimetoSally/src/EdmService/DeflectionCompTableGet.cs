/*
 * Defines the request and response pair that reads the deflection compensation table back from the
 * device. The request carries no payload, and the response carries one TArray of TU32 values. Both
 * classes return function id 0x34 and interface id 0x2C. Each class writes itself with
 * ToBinaryStream and rebuilds itself with ParseBinaryStream. Parsed becomes Retrieved only after
 * every field has been read, and Failure if reading throws.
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
    /// Summary description for DeflectionCompTableGet
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Receive the table with deflection compensation values current stored in EDM.")]
    public class DeflectionCompTableGet_Request : DeviceRequest<DeflectionCompTableGet_Request>
    {
        #region Instance data
        /// <summary>
        /// Hides the base Id with new. Func_Id returns this constant, and the response class
        /// declares the same 0x34.
        /// </summary>
        public new const byte Id = 0x34;


        #endregion

        #region Constructors
        public DeflectionCompTableGet_Request()
        {
        }

        #endregion

        #region Properties
        #endregion

        #region Overrides from DeviceRequest

        /// <summary>
        /// Returns false to match the DefaultValue(false) attribute, so this request is not flagged
        /// as internal.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id
        {
            get { return DeflectionCompTableGet_Request.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "DeflectionCompTableGet"; }
        }

        /// <summary>
        /// The response class below returns the same interface id 0x2C.
        /// </summary>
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
        /// The request has no input fields, so nothing is written and the payload is empty. The
        /// catch only rethrows and keeps the original stack trace.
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
        /// There are no output fields to read, so parsing succeeds at once and sets Parsed to
        /// Retrieved without touching reader.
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
                // Records the failure before rethrowing, so a caller that checks Parsed sees
                // Failure rather than an earlier status.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Reply that holds the table read from the device. Its Id 0x34 pairs it with the request
    /// above.
    /// </summary>
    [Brimeto.Types.Response]
    [System.ComponentModel.Description("Receive the table with deflection compensation values current stored in EDM.")]
    public class DeflectionCompTableGet_Response : DeviceResponse<DeflectionCompTableGet_Response>
    {
        #region Instance data
        public new const byte Id = 0x34;

        /// <summary>
        /// The table itself. The default constructor starts it as an empty TArray, and
        /// ParseBinaryStream replaces it with what was read.
        /// </summary>
        private TArray<TU32> deflTable;

        #endregion

        #region Constructors
        public DeflectionCompTableGet_Response()
        {
            deflTable = new TArray<TU32>();
        }

        /// <summary>
        /// Stores the given TArray as passed, without checking it.
        /// </summary>
        public DeflectionCompTableGet_Response(
            TArray<TU32> deflTable)
        {
            this.deflTable = deflTable;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Description("The table with deflection values for the moment loaded in EDM. The table has 20 values stored for every facet in the octagon\nprism, 8*20=160 values. The 20 first values are for facet1, the following 20 are for facet 2 and so on.")]
        public TU32[] DeflTable
        {
            // Converts between the TArray<TU32> field and a plain TU32[] through TArray's explicit
            // casts. Setting the property replaces the whole table.
            get { return (TU32[])this.deflTable; }
            set { this.deflTable = (TArray<TU32>)value; }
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
            get { return DeflectionCompTableGet_Response.Id; }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Func_Name
        {
            get { return "DeflectionCompTableGet"; }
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
        /// Writes only the table, through TArray's own ToBinaryStream. The byte layout is whatever
        /// TArray&lt;TU32&gt; produces.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                #region OutDataMembers
                //-----------<DeflTable>-----------
                deflTable.ToBinaryStream(writer);
                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the table through Globals.UnPack into deflTable. If that call throws, the catch
        /// below sets Failure and rethrows.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                #region InDataMembers
                //-----------<DeflTable>-----------

                Globals.UnPack(reader, out deflTable);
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
