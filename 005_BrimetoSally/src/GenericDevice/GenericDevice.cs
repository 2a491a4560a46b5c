using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.GenericDevice
{
    #region // ------------ DataTypes ------------ //

    /// <summary>
    /// Assembles a 64-bit OneWire address
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public  class OneWireAddress : DeviceValueType
    {
        /// <summary>
        /// Exposed by Type_Id. OneWireData uses the next number, 10754.
        /// </summary>
        public const ushort TypeId = 10753;

        Brimeto.Types.TU32 low;
        Brimeto.Types.TU32 high;
    
        /// <summary>
        /// Both halves start from the TU32 parameterless constructor, so their initial value is
        /// whatever that type sets.
        /// </summary>
        public OneWireAddress()
        {
            low = new Brimeto.Types.TU32();
            high = new Brimeto.Types.TU32();
        }

        /// <summary>
        /// Arguments are in low-then-high order, which matches the wire order.
        /// </summary>
        public OneWireAddress(Brimeto.Types.TU32 low, Brimeto.Types.TU32 high)
        {
            this.low = low;
            this.high = high;
        }

        /// <summary>
        /// The low 32 bits of a onewire id.
        /// </summary>
        [Description("The low 32 bits of a onewire id.")]
        public Brimeto.Types.TU32 Low { get { return this.low; } set { this.low = value; } }

        /// <summary>
        /// The high 32 bits of a onewire id.
        /// </summary>
        [Description("The high 32 bits of a onewire id.")]
        public Brimeto.Types.TU32 High { get { return this.high; } set { this.high = value; } }


        #region public function definitions

        /// <summary>
        /// Returns TypeId so that callers can identify the record through the base type.
        /// </summary>
        public override UInt16 Type_Id { get { return TypeId; } }

        ////Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public override int GetHashCode()
        { return 0; }

        //// Default operator override. Compares this object to another. PLEASE DO NOT CHANGE THIS CODE.
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type check. The halves compare by value, so two separately built addresses
            // with equal words are equal.
            if (obj.GetType() == typeof(OneWireAddress))
            {
                OneWireAddress compareObj = (OneWireAddress)obj;
                if (!this.low.Equals(compareObj.low))
                    return false;
                if (!this.high.Equals(compareObj.high))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator ==(OneWireAddress a, OneWireAddress b)
        {
            // Two null references are equal. A null left side is handled before Equals is called
            // on it.
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                return true;
            if (ReferenceEquals(a, null))
                return false;
            return a.Equals(b);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator !=(OneWireAddress a, OneWireAddress b)
        {
            // Defined through == so that both operators always agree.
            return !(a == b);
        }

        /// <summary>
        /// Writes the used data to a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The low word goes out before the high word. The full id is ((ulong)High << 32) |
                // Low; for example, High 0x00000001 and Low 0x00000002 give 0x0000000100000002.
                low.ToBinaryStream(writer);
                high.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses and fills this instance with data from a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="reader">Stream to parse data from. Stream position will be left after the data parsed for this class.</param>
        /// <param name="count">How many bytes this class consist of.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Read order mirrors the write order, so the first word read becomes Low.
                Brimeto.Types.Globals.UnPack(reader, out low);
                Brimeto.Types.Globals.UnPack(reader, out high);
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                // A failure while reading High leaves Low already replaced.
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region // ------------ Data ------------ //

    /// <summary>
    /// Data identifying the one-wire device.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public  class OneWireData : DeviceValueType
    {
        /// <summary>
        /// Exposed by Type_Id. It directly follows OneWireAddress.TypeId.
        /// </summary>
        public const ushort TypeId = 10754;

        /// <summary>
        /// The declaration order matches the serialization order below; keep the two in step when
        /// adding fields.
        /// </summary>
        Brimeto.Types.TU32 partNumber;
        Brimeto.Types.TU32 serialNumber;
        Brimeto.Types.TStringA hwRevision;
        Brimeto.Types.TStringA manufacturingId;
        Brimeto.Types.TU8 manufacturingDateYear;
        Brimeto.Types.TU8 manufacturingDateMonth;
        Brimeto.Types.TU8 manufacturingDateDay;
        Brimeto.Types.TStringA partName;
        Brimeto.Types.TBool flagProductionPart;
        Brimeto.Types.TBool flagSparePart;
        Brimeto.Types.TU8 formatRevision;
        Brimeto.Types.TU8 hwIncrement;
        Brimeto.Types.TStringA pcbRev;
        Brimeto.Types.TStringA pcbaRev;
        Brimeto.Types.TU8 hwInterface;
    
        public OneWireData()
        {
            // The revision, manufacturing id and part name start as "-". PcbRev, PcbaRev, both
            // flags and HwInterface start from their types' parameterless constructors.
            partNumber = new Brimeto.Types.TU32(0);
            serialNumber = new Brimeto.Types.TU32(0);
            hwRevision = new Brimeto.Types.TStringA("-");
            manufacturingId = new Brimeto.Types.TStringA("-");
            manufacturingDateYear = new Brimeto.Types.TU8((byte)0);
            manufacturingDateMonth = new Brimeto.Types.TU8((byte)0);
            manufacturingDateDay = new Brimeto.Types.TU8((byte)0);
            partName = new Brimeto.Types.TStringA("-");
            flagProductionPart = new Brimeto.Types.TBool();
            flagSparePart = new Brimeto.Types.TBool();
            formatRevision = new Brimeto.Types.TU8((byte)0);
            hwIncrement = new Brimeto.Types.TU8((byte)0);
            pcbRev = new Brimeto.Types.TStringA();
            pcbaRev = new Brimeto.Types.TStringA();
            hwInterface = new Brimeto.Types.TU8();
        }

        /// <summary>
        /// The fifteen arguments are in wire order. Each is stored as given, without checking the
        /// digit counts or lengths stated in the property descriptions.
        /// </summary>
        public OneWireData(Brimeto.Types.TU32 partNumber, Brimeto.Types.TU32 serialNumber, Brimeto.Types.TStringA hwRevision, Brimeto.Types.TStringA manufacturingId, Brimeto.Types.TU8 manufacturingDateYear, Brimeto.Types.TU8 manufacturingDateMonth, Brimeto.Types.TU8 manufacturingDateDay, Brimeto.Types.TStringA partName, Brimeto.Types.TBool flagProductionPart, Brimeto.Types.TBool flagSparePart, Brimeto.Types.TU8 formatRevision, Brimeto.Types.TU8 hwIncrement, Brimeto.Types.TStringA pcbRev, Brimeto.Types.TStringA pcbaRev, Brimeto.Types.TU8 hwInterface)
        {
            this.partNumber = partNumber;
            this.serialNumber = serialNumber;
            this.hwRevision = hwRevision;
            this.manufacturingId = manufacturingId;
            this.manufacturingDateYear = manufacturingDateYear;
            this.manufacturingDateMonth = manufacturingDateMonth;
            this.manufacturingDateDay = manufacturingDateDay;
            this.partName = partName;
            this.flagProductionPart = flagProductionPart;
            this.flagSparePart = flagSparePart;
            this.formatRevision = formatRevision;
            this.hwIncrement = hwIncrement;
            this.pcbRev = pcbRev;
            this.pcbaRev = pcbaRev;
            this.hwInterface = hwInterface;
        }

        /// <summary>
        /// 8 digits
        /// </summary>
        [Description("8 digits")]
        public Brimeto.Types.TU32 PartNumber { get { return this.partNumber; } set { this.partNumber = value; } }

        /// <summary>
        /// 6 digits
        /// </summary>
        [Description("6 digits")]
        public Brimeto.Types.TU32 SerialNumber { get { return this.serialNumber; } set { this.serialNumber = value; } }

        /// <summary>
        /// Only used by FormatRevision==0, 1 character + 2 digits (ex. A00)
        /// </summary>
        [Description("Only used by FormatRevision==0, 1 character + 2 digits (ex. A00)")]
        public Brimeto.Types.TStringA HwRevision { get { return this.hwRevision; } set { this.hwRevision = value; } }

        /// <summary>
        /// 8 characters
        /// </summary>
        [Description("8 characters")]
        public Brimeto.Types.TStringA ManufacturingId { get { return this.manufacturingId; } set { this.manufacturingId = value; } }

        /// <summary>
        /// 2 digits year
        /// </summary>
        [Description("2 digits year")]
        public Brimeto.Types.TU8 ManufacturingDateYear { get { return this.manufacturingDateYear; } set { this.manufacturingDateYear = value; } }

        /// <summary>
        /// 2 digits month
        /// </summary>
        [Description("2 digits month")]
        public Brimeto.Types.TU8 ManufacturingDateMonth { get { return this.manufacturingDateMonth; } set { this.manufacturingDateMonth = value; } }

        /// <summary>
        /// 2 digits day
        /// </summary>
        [Description("2 digits day")]
        public Brimeto.Types.TU8 ManufacturingDateDay { get { return this.manufacturingDateDay; } set { this.manufacturingDateDay = value; } }

        /// <summary>
        /// 5 characters
        /// </summary>
        [Description("5 characters")]
        public Brimeto.Types.TStringA PartName { get { return this.partName; } set { this.partName = value; } }

        /// <summary>
        /// A null description leaves both flags without help text in a property grid.
        /// </summary>
        [Description(null)]
        public Brimeto.Types.TBool FlagProductionPart { get { return this.flagProductionPart; } set { this.flagProductionPart = value; } }

        [Description(null)]
        public Brimeto.Types.TBool FlagSparePart { get { return this.flagSparePart; } set { this.flagSparePart = value; } }

        /// <summary>
        /// Revision of this memory map (4 bits)
        /// </summary>
        [Description("Revision of this memory map (4 bits)")]
        public Brimeto.Types.TU8 FormatRevision { get { return this.formatRevision; } set { this.formatRevision = value; } }

        /// <summary>
        /// Only used by FormatRevision==0, 2 digits
        /// </summary>
        [Description("Only used by FormatRevision==0, 2 digits")]
        public Brimeto.Types.TU8 HwIncrement { get { return this.hwIncrement; } set { this.hwIncrement = value; } }

        /// <summary>
        /// Only used by FormatRevision==1, 1 character + 2 digits (ex. A01)
        /// </summary>
        [Description("Only used by FormatRevision==1, 1 character + 2 digits (ex. A01)")]
        public Brimeto.Types.TStringA PcbRev { get { return this.pcbRev; } set { this.pcbRev = value; } }

        /// <summary>
        /// Only used by FormatRevision==1, 1 character + 2 digits (ex. R04)
        /// </summary>
        [Description("Only used by FormatRevision==1, 1 character + 2 digits (ex. R04)")]
        public Brimeto.Types.TStringA PcbaRev { get { return this.pcbaRev; } set { this.pcbaRev = value; } }

        /// <summary>
        /// The interface controlling the firmware usage of hardware.
        /// </summary>
        [Description("The interface controlling the firmware usage of hardware.")]
        public Brimeto.Types.TU8 HwInterface { get { return this.hwInterface; } set { this.hwInterface = value; } }


        #region public function definitions

        /// <summary>
        /// Returns TypeId so that callers can identify the record through the base type.
        /// </summary>
        public override UInt16 Type_Id { get { return TypeId; } }

        ////Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public override int GetHashCode()
        { return 0; }

        //// Default operator override. Compares this object to another. PLEASE DO NOT CHANGE THIS CODE.
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type match. All fifteen fields must be equal, including the revision-specific
            // ones that the current FormatRevision does not use.
            if (obj.GetType() == typeof(OneWireData))
            {
                OneWireData compareObj = (OneWireData)obj;
                if (!this.partNumber.Equals(compareObj.partNumber))
                    return false;
                if (!this.serialNumber.Equals(compareObj.serialNumber))
                    return false;
                if (!this.hwRevision.Equals(compareObj.hwRevision))
                    return false;
                if (!this.manufacturingId.Equals(compareObj.manufacturingId))
                    return false;
                if (!this.manufacturingDateYear.Equals(compareObj.manufacturingDateYear))
                    return false;
                if (!this.manufacturingDateMonth.Equals(compareObj.manufacturingDateMonth))
                    return false;
                if (!this.manufacturingDateDay.Equals(compareObj.manufacturingDateDay))
                    return false;
                if (!this.partName.Equals(compareObj.partName))
                    return false;
                if (!this.flagProductionPart.Equals(compareObj.flagProductionPart))
                    return false;
                if (!this.flagSparePart.Equals(compareObj.flagSparePart))
                    return false;
                if (!this.formatRevision.Equals(compareObj.formatRevision))
                    return false;
                if (!this.hwIncrement.Equals(compareObj.hwIncrement))
                    return false;
                if (!this.pcbRev.Equals(compareObj.pcbRev))
                    return false;
                if (!this.pcbaRev.Equals(compareObj.pcbaRev))
                    return false;
                if (!this.hwInterface.Equals(compareObj.hwInterface))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator ==(OneWireData a, OneWireData b)
        {
            // Two null references are equal. A null left side is handled before Equals is called
            // on it.
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                return true;
            if (ReferenceEquals(a, null))
                return false;
            return a.Equals(b);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator !=(OneWireData a, OneWireData b)
        {
            // Defined through == so that both operators always agree.
            return !(a == b);
        }

        /// <summary>
        /// Writes the used data to a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // All fifteen fields are always written, whether FormatRevision is 0 or 1.
                // Choosing between HwRevision/HwIncrement and PcbRev/PcbaRev is left to whoever
                // reads the values.
                partNumber.ToBinaryStream(writer);
                serialNumber.ToBinaryStream(writer);
                // TStringA fields sit between fixed-width numbers, so the offset of every later
                // field depends on how TStringA serializes its text.
                hwRevision.ToBinaryStream(writer);
                manufacturingId.ToBinaryStream(writer);
                manufacturingDateYear.ToBinaryStream(writer);
                manufacturingDateMonth.ToBinaryStream(writer);
                manufacturingDateDay.ToBinaryStream(writer);
                partName.ToBinaryStream(writer);
                // The two flags are written as separate TBool values, production first.
                flagProductionPart.ToBinaryStream(writer);
                flagSparePart.ToBinaryStream(writer);
                formatRevision.ToBinaryStream(writer);
                hwIncrement.ToBinaryStream(writer);
                pcbRev.ToBinaryStream(writer);
                pcbaRev.ToBinaryStream(writer);
                hwInterface.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses and fills this instance with data from a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="reader">Stream to parse data from. Stream position will be left after the data parsed for this class.</param>
        /// <param name="count">How many bytes this class consist of.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must stay in the same order as ToBinaryStream. Swapping two TU8 fields such as
                // month and day would still parse without error, but with the values exchanged.
                Brimeto.Types.Globals.UnPack(reader, out partNumber);
                Brimeto.Types.Globals.UnPack(reader, out serialNumber);
                Brimeto.Types.Globals.UnPack(reader, out hwRevision);
                Brimeto.Types.Globals.UnPack(reader, out manufacturingId);
                Brimeto.Types.Globals.UnPack(reader, out manufacturingDateYear);
                Brimeto.Types.Globals.UnPack(reader, out manufacturingDateMonth);
                Brimeto.Types.Globals.UnPack(reader, out manufacturingDateDay);
                Brimeto.Types.Globals.UnPack(reader, out partName);
                Brimeto.Types.Globals.UnPack(reader, out flagProductionPart);
                Brimeto.Types.Globals.UnPack(reader, out flagSparePart);
                Brimeto.Types.Globals.UnPack(reader, out formatRevision);
                Brimeto.Types.Globals.UnPack(reader, out hwIncrement);
                Brimeto.Types.Globals.UnPack(reader, out pcbRev);
                Brimeto.Types.Globals.UnPack(reader, out pcbaRev);
                Brimeto.Types.Globals.UnPack(reader, out hwInterface);
                // Set only after the last field, HwInterface, has been read.
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, so a truncated record
                // leaves a mix of old and new data.
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
