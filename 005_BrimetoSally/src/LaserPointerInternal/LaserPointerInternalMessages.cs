/*
 * Defines the messages for one device interface, id 55: an AckFlash request and response pair with
 * function id 3, and four variable types with ids 14081 to 14084, all in category 1. Each class
 * writes its fields to a BinaryWriter in ToBinaryStream and reads them back in the same order in
 * ParseBinaryStream, so the order of statements in those two methods is the wire layout. Parsing
 * sets the inherited Parsed status to OK only after every field has been read, and to ERROR before
 * rethrowing any failure. The variable types compare by value, field by field, and their == and !=
 * operators route through Equals.
 */
namespace Brimeto.Sally.LaserPointerInternal
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Temporarily flash 1Hz 50% duty cycle, then back to SetLaserPointer setting. No of periods are adjustable by user (used to show a stored measurment)
    /// </summary>
    [Description("Temporarily flash 1Hz 50% duty cycle, then back to SetLaserPointer setting. No of periods are adjustable by user (used to show a stored measurment)")]
    [RequestAttribute()]
    public  class AckFlash_Request :
        DeviceRequest<AckFlash_Request>
    {
        /// <summary>
        /// Unique function id for request
        /// </summary>
        public const byte Id = 3;

        /// <summary>
        /// Period count and the only payload field of the request. It starts at 1 and is sent with
        /// whatever value it holds when ToBinaryStream runs.
        /// </summary>
        private TU8 periods;

        /// <summary>
        /// The default request flashes for a single period.
        /// </summary>
        public AckFlash_Request()
        {
            this.periods = new TU8(1);
        }
        /// <summary>
        /// Stores the period count exactly as given; nothing in this class limits its range.
        /// </summary>
        public AckFlash_Request(TU8 periods)
        {
            this.periods = periods;
        }

        /// <summary>
        /// Nr of periods to flash, 5 is max.
        /// </summary>
        [Description("Nr of periods to flash, 5 is max.")]
        public TU8 Periods
        {
            get { return this.periods; }
            set { this.periods = value; }
        }

        ///<summary>
        ///Returns true if the function is marked with Description attribute Internal.
        ///</summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Fixed at false for this function, which matches the DefaultValue(false) attribute,
            // so a designer treats the value as unchanged.
            get { return false; }
        }

        /// <summary>
        /// Browsable(false) hides this and the other identity properties marked the same way from a
        /// PropertyGrid, leaving Periods and IsInternal visible.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Must stay equal to the Id constant above. The two are separate literals, so changing
            // one without the other makes them disagree.
            get { return 3; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "AckFlash"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Interface id 55 is returned by every class in this document, and the response
            // reports the same value as the request.
            get { return 55; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // The literal 1 is returned as a TU16, and the response uses the same default timeout.
            get { return 1; }

        }

        /// <summary>
        /// Writes the period count and nothing else, so the request payload is exactly the
        /// serialized form of one TU8.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.periods.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace; the catch adds no
                // handling of its own.
                throw;
            }
        }

        /// <summary>
        /// The count argument is not used. Exactly one TU8 is read, however many bytes the caller
        /// reports as available.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the value that ToBinaryStream writes, which keeps the request symmetric:
                // writing and then parsing gives back the same period count.
                Globals.UnPack(reader, out this.periods);

                // Set only after the read returns, so OK means the whole payload was read without
                // an exception.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Any exception from UnPack marks the message as ERROR before it propagates, so
                // callers can inspect Parsed even after catching the failure.
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
    }
    /// <summary>
    /// Temporarily flash 1Hz 50% duty cycle, then back to SetLaserPointer setting. No of periods are adjustable by user (used to show a stored measurment)
    /// </summary>
    [Description("Temporarily flash 1Hz 50% duty cycle, then back to SetLaserPointer setting. No of periods are adjustable by user (used to show a stored measurment)")]
    [ResponseAttribute()]
    public  class AckFlash_Response :
        DeviceResponse<AckFlash_Response>
    {
        /// <summary>
        /// Unique function id for response
        /// </summary>
        public const byte Id = 3;


        /// <summary>
        /// The response carries no fields. Its function id, name, interface id and timeout repeat
        /// the request's values.
        /// </summary>
        public AckFlash_Response()
        {
        }


        ///<summary>
        ///Returns true if the function is marked with Description attribute Internal.
        ///</summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 3; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "AckFlash"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 55; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 1; }

        }

        /// <summary>
        /// Writes nothing, so the response body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads nothing and ignores count, so any payload bytes stay unread in the reader. The
        /// status becomes OK as soon as this method is called.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
    }
}
namespace Brimeto.Sally.LaserPointerInternal
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// The factory calibration values from the GSL EEPROM
    /// </summary>
    [Description("The factory calibration values from the GSL EEPROM")]
    [Obsolete()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [VariableAttribute()]
    public class Var_LaserPointerFactoryCalibration :
        VariableType
    {
        /// <summary>
        /// Unique variable id
        /// </summary>
        public const ushort VariableId = 14081;
        /// <summary>
        /// The class is marked Obsolete, so any code that uses it gets a compiler warning; the V2
        /// class below uses id 14084 and an extended layout. These six fields are written and read
        /// in declaration order.
        /// </summary>
        private LaserPointerCoefficients coefficients;
        private TU8 temperatureSensorOffset;
        private TU8 calibrationRevision;
        private TU8 memoryMapRevision;
        private TU8 checksum;
        private TU32 gslSerial;

        /// <summary>
        /// Numeric fields start at zero, and the coefficients start as a new default instance.
        /// </summary>
        public Var_LaserPointerFactoryCalibration()
        {
            this.coefficients = new LaserPointerCoefficients();
            this.temperatureSensorOffset = new TU8(0);
            this.calibrationRevision = new TU8(0);
            this.memoryMapRevision = new TU8(0);
            this.checksum = new TU8(0);
            this.gslSerial = new TU32(0);
        }

        /// <summary>
        /// Arguments arrive in the same order that ToBinaryStream writes the fields.
        /// </summary>
        public Var_LaserPointerFactoryCalibration(LaserPointerCoefficients coefficients, TU8 temperatureSensorOffset, TU8 calibrationRevision, TU8 memoryMapRevision, TU8 checksum, TU32 gslSerial)
        {
            this.coefficients = coefficients;

            this.temperatureSensorOffset = temperatureSensorOffset;

            this.calibrationRevision = calibrationRevision;

            this.memoryMapRevision = memoryMapRevision;

            this.checksum = checksum;

            this.gslSerial = gslSerial;
        }

        /// <summary>
        /// The coefficients used for Threshold and Slope
        /// </summary>
        [Description("The coefficients used for Threshold and Slope")]
        public LaserPointerCoefficients Coefficients
        {
            get { return this.coefficients; }
            set { this.coefficients = value; }
        }

        /// <summary>
        /// Temperature sensor offset for the GSL board
        /// </summary>
        [Description("Temperature sensor offset for the GSL board")]
        public TU8 TemperatureSensorOffset
        {
            get { return this.temperatureSensorOffset; }
            set { this.temperatureSensorOffset = value; }
        }

        /// <summary>
        /// Revision for GSL Calibration
        /// </summary>
        [Description("Revision for GSL Calibration")]
        public TU8 CalibrationRevision
        {
            get { return this.calibrationRevision; }
            set { this.calibrationRevision = value; }
        }

        /// <summary>
        /// Revision for the memory map
        /// </summary>
        [Description("Revision for the memory map")]
        public TU8 MemoryMapRevision
        {
            get { return this.memoryMapRevision; }
            set { this.memoryMapRevision = value; }
        }

        /// <summary>
        /// Checksum value for the values stored in EEPROM on the GSL
        /// </summary>
        [Description("Checksum value for the values stored in EEPROM on the GSL")]
        public TU8 Checksum
        {
            get { return this.checksum; }
            set { this.checksum = value; }
        }

        /// <summary>
        /// Serial number that the calibration is made for
        /// </summary>
        [Description("Serial number that the calibration is made for")]
        public TU32 GslSerial
        {
            get { return this.gslSerial; }
            set { this.gslSerial = value; }
        }

        /// <summary>
        /// Duplicates the VariableId constant, so both must change together.
        /// </summary>
        public override ushort Variable_Id
        {
            get { return 14081; }
        }

        /// <summary>
        /// All four variable types in this document return category 1.
        /// </summary>
        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 55; }
        }

        /// <summary>
        /// Returns a constant, so every instance shares one hash code. This stays consistent with
        /// the value-based Equals even when fields are changed after an instance is put into a
        /// hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares the six fields in wire order and returns false at the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }            
            // Requires an exact type match. An instance of a derived type fails this test and
            // falls through to base.Equals, so it is never compared by value here.
            if(obj.GetType() == typeof(Var_LaserPointerFactoryCalibration))
            {
                Var_LaserPointerFactoryCalibration x = (Var_LaserPointerFactoryCalibration)obj;
                if(!this.coefficients.Equals(x.coefficients))
                {
                    return false;
                }
                if(!this.temperatureSensorOffset.Equals(x.temperatureSensorOffset))
                {
                    return false;
                }
                if(!this.calibrationRevision.Equals(x.calibrationRevision))
                {
                    return false;
                }
                if(!this.memoryMapRevision.Equals(x.memoryMapRevision))
                {
                    return false;
                }
                if(!this.checksum.Equals(x.checksum))
                {
                    return false;
                }
                if(!this.gslSerial.Equals(x.gslSerial))
                {
                    return false;
                }
                return true;
            }
            // Objects of any other type are compared with the base class's equality.
            return base.Equals(obj);
        }

        /// <summary>
        /// Example: with both a and b null, the first test returns true. With a non-null and b
        /// null, control reaches a.Equals(b), which returns false at its null check.
        /// </summary>
        public static bool operator ==(Var_LaserPointerFactoryCalibration a, Var_LaserPointerFactoryCalibration b)
        {
            // If both are null, or both are same instance, return true.
            if(((object)a) == null && ((object)b) == null)
            {
                return true;
            }
            // If one is null, but not both, return false.
            if(((object)a) == null)
            {
                return false;
            }
            // Equals also covers the case where only b is null, so no separate test is needed for
            // it.
            return a.Equals(b);
        }

        public static bool operator !=(Var_LaserPointerFactoryCalibration a, Var_LaserPointerFactoryCalibration b)
        {
            // Defined through ==, so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Wire layout: coefficients, temperature sensor offset, calibration revision, memory map
        /// revision, checksum, then serial.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.coefficients.ToBinaryStream(writer);
                this.temperatureSensorOffset.ToBinaryStream(writer);
                this.calibrationRevision.ToBinaryStream(writer);
                this.memoryMapRevision.ToBinaryStream(writer);
                this.checksum.ToBinaryStream(writer);
                this.gslSerial.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the six fields in the order ToBinaryStream writes them. The count argument does
        /// not bound the read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack writes straight into the field through its out parameter, so the
                // object is updated in place while reading.
                Globals.UnPack(reader, out this.coefficients);

                Globals.UnPack(reader, out this.temperatureSensorOffset);

                Globals.UnPack(reader, out this.calibrationRevision);

                Globals.UnPack(reader, out this.memoryMapRevision);

                Globals.UnPack(reader, out this.checksum);

                Globals.UnPack(reader, out this.gslSerial);

                // If a later field fails, the fields unpacked before it keep their new values, the
                // rest keep their old ones, and Parsed becomes ERROR.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Limitation in mA for GSL
    /// </summary>
    [Description("Limitation in mA for GSL")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [VariableAttribute()]
    public class Var_LaserPointerCurrentLimit :
        VariableType
    {
        /// <summary>
        /// Unique variable id
        /// </summary>
        public const ushort VariableId = 14082;
        /// <summary>
        /// Current limit in milliamperes and the only field of this variable.
        /// </summary>
        private TS32 maximumMilliampere;

        public Var_LaserPointerCurrentLimit()
        {
            // Defaults to 350 mA when no value is supplied.
            this.maximumMilliampere = new TS32(350);
        }

        public Var_LaserPointerCurrentLimit(TS32 maximumMilliampere)
        {
            this.maximumMilliampere = maximumMilliampere;
        }

        /// <summary>
        /// Maximum value for the current (mA)
        /// </summary>
        [Description("Maximum value for the current (mA)")]
        public TS32 MaximumMilliampere
        {
            get { return this.maximumMilliampere; }
            set { this.maximumMilliampere = value; }
        }

        /// <summary>
        /// Duplicates VariableId 14082; keep the two in step.
        /// </summary>
        public override ushort Variable_Id
        {
            get { return 14082; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 55; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }            
            // The same exact-type rule as the other variables applies: only instances of exactly
            // Var_LaserPointerCurrentLimit are compared by value.
            if(obj.GetType() == typeof(Var_LaserPointerCurrentLimit))
            {
                Var_LaserPointerCurrentLimit x = (Var_LaserPointerCurrentLimit)obj;
                if(!this.maximumMilliampere.Equals(x.maximumMilliampere))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The null handling matches the other variable types. Two nulls are equal, and a null left
        /// side with a non-null right side is not.
        /// </summary>
        public static bool operator ==(Var_LaserPointerCurrentLimit a, Var_LaserPointerCurrentLimit b)
        {
            // If both are null, or both are same instance, return true.
            if(((object)a) == null && ((object)b) == null)
            {
                return true;
            }
            // If one is null, but not both, return false.
            if(((object)a) == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(Var_LaserPointerCurrentLimit a, Var_LaserPointerCurrentLimit b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The whole payload is the single limit value.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.maximumMilliampere.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// As in the other types, count is ignored and exactly one value is read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.maximumMilliampere);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
    }

    /// <summary>
    /// Scale factor for the power going out from the fiber.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Scale factor for the power going out from the fiber.")]
    [VariableAttribute()]
    public class Var_LaserPointerFiberPower :
        VariableType
    {
        /// <summary>
        /// Unique variable id
        /// </summary>
        public const ushort VariableId = 14083;
        /// <summary>
        /// Multiplier for output power and the only field of this variable.
        /// </summary>
        private TD64 scaleFactor;

        public Var_LaserPointerFiberPower()
        {
            // A value of 1.0 leaves the power unscaled, which is the documented default.
            this.scaleFactor = new TD64(1.0);
        }

        public Var_LaserPointerFiberPower(TD64 scaleFactor)
        {
            this.scaleFactor = scaleFactor;
        }

        /// <summary>
        /// Scaling factor for power going out the fiber, default is no scaling
        /// </summary>
        [Description("Scaling factor for power going out the fiber, default is no scaling")]
        public TD64 ScaleFactor
        {
            get { return this.scaleFactor; }
            set { this.scaleFactor = value; }
        }

        /// <summary>
        /// Id 14083, between the calibration variables 14081 and 14084.
        /// </summary>
        public override ushort Variable_Id
        {
            get { return 14083; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 55; }
        }

        /// <summary>
        /// Returns a constant hash for the same reason as the other variable types, keeping it
        /// consistent with the value-based Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }            
            // Compares only the scale factor. Whether two doubles count as equal is decided by
            // TD64.Equals.
            if(obj.GetType() == typeof(Var_LaserPointerFiberPower))
            {
                Var_LaserPointerFiberPower x = (Var_LaserPointerFiberPower)obj;
                if(!this.scaleFactor.Equals(x.scaleFactor))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(Var_LaserPointerFiberPower a, Var_LaserPointerFiberPower b)
        {
            // If both are null, or both are same instance, return true.
            if(((object)a) == null && ((object)b) == null)
            {
                return true;
            }
            // If one is null, but not both, return false.
            if(((object)a) == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(Var_LaserPointerFiberPower a, Var_LaserPointerFiberPower b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The payload is the single scale factor.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.scaleFactor.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one value and ignores count. The status stays ERROR if that read throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.scaleFactor);

                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
    }
    /// <summary>
    /// The factory calibration values from the GSL EEPROM
    /// </summary>
    [VariableAttribute()]
    [Description("The factory calibration values from the GSL EEPROM")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_LaserPointerFactoryCalibrationV2 :
        VariableType
    {
        /// <summary>
        /// Unique variable id
        /// </summary>
        public const ushort VariableId = 14084;
        /// <summary>
        /// Compared with the obsolete layout, V2 inserts dcoCurveFit after coefficients, and
        /// lowPowerSetting and dcoCoefficients after temperatureSensorOffset. A payload for id
        /// 14081 therefore cannot be read as this type field for field, although both end with the
        /// revisions, checksum and serial.
        /// </summary>
        private LaserPointerCoefficients coefficients;
        private DcoCurvefit dcoCurveFit;
        private TU8 temperatureSensorOffset;
        private TU8 lowPowerSetting;
        private DcoCoefficients dcoCoefficients;
        private TU8 calibrationRevision;
        private TU8 memoryMapRevision;
        private TU8 checksum;
        private TU32 gslSerial;

        public Var_LaserPointerFactoryCalibrationV2()
        {
            this.coefficients = new LaserPointerCoefficients();
            this.dcoCurveFit = new DcoCurvefit();
            this.temperatureSensorOffset = new TU8(0);
            // Uses the parameterless TU8 constructor instead of an explicit 0 like the other
            // fields, so its starting value is whatever that constructor gives.
            this.lowPowerSetting = new TU8();
            this.dcoCoefficients = new DcoCoefficients();
            this.calibrationRevision = new TU8(0);
            this.memoryMapRevision = new TU8(0);
            this.checksum = new TU8(0);
            this.gslSerial = new TU32(0);
        }

        /// <summary>
        /// Parameters follow the wire order used by ToBinaryStream, which differs from the obsolete
        /// class's constructor in the three inserted fields.
        /// </summary>
        public Var_LaserPointerFactoryCalibrationV2(LaserPointerCoefficients coefficients, DcoCurvefit dcoCurveFit, TU8 temperatureSensorOffset, TU8 lowPowerSetting, DcoCoefficients dcoCoefficients, TU8 calibrationRevision, TU8 memoryMapRevision, TU8 checksum, TU32 gslSerial)
        {
            this.coefficients = coefficients;

            this.dcoCurveFit = dcoCurveFit;

            this.temperatureSensorOffset = temperatureSensorOffset;

            this.lowPowerSetting = lowPowerSetting;

            this.dcoCoefficients = dcoCoefficients;

            this.calibrationRevision = calibrationRevision;

            this.memoryMapRevision = memoryMapRevision;

            this.checksum = checksum;

            this.gslSerial = gslSerial;
        }

        /// <summary>
        /// The coefficients used for Threshold and Slope
        /// </summary>
        [Description("The coefficients used for Threshold and Slope")]
        public LaserPointerCoefficients Coefficients
        {
            get { return this.coefficients; }
            set { this.coefficients = value; }
        }

        [Description(null)]
        public DcoCurvefit DcoCurveFit
        {
            get { return this.dcoCurveFit; }
            set { this.dcoCurveFit = value; }
        }

        [Description(null)]
        public TU8 TemperatureSensorOffset
        {
            get { return this.temperatureSensorOffset; }
            set { this.temperatureSensorOffset = value; }
        }

        [Description(null)]
        public TU8 LowPowerSetting
        {
            get { return this.lowPowerSetting; }
            set { this.lowPowerSetting = value; }
        }

        [Description(null)]
        public DcoCoefficients DcoCoefficients
        {
            get { return this.dcoCoefficients; }
            set { this.dcoCoefficients = value; }
        }

        [Description(null)]
        public TU8 CalibrationRevision
        {
            get { return this.calibrationRevision; }
            set { this.calibrationRevision = value; }
        }

        [Description(null)]
        public TU8 MemoryMapRevision
        {
            get { return this.memoryMapRevision; }
            set { this.memoryMapRevision = value; }
        }

        [Description(null)]
        public TU8 Checksum
        {
            get { return this.checksum; }
            set { this.checksum = value; }
        }

        /// <summary>
        /// Serial number that the calibration is made for
        /// </summary>
        [Description("Serial number that the calibration is made for")]
        public TU32 GslSerial
        {
            get { return this.gslSerial; }
            set { this.gslSerial = value; }
        }

        /// <summary>
        /// Id 14084 separates this layout from the 14081 one. The two are told apart by id, because
        /// their contents begin the same way.
        /// </summary>
        public override ushort Variable_Id
        {
            get { return 14084; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 55; }
        }

        /// <summary>
        /// A constant hash, as in the other variable types, so equal instances always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares all nine fields in wire order and stops at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }            
            // An exact type match is required here too. Neither the obsolete calibration class nor
            // a derived type is compared by value.
            if(obj.GetType() == typeof(Var_LaserPointerFactoryCalibrationV2))
            {
                Var_LaserPointerFactoryCalibrationV2 x = (Var_LaserPointerFactoryCalibrationV2)obj;
                if(!this.coefficients.Equals(x.coefficients))
                {
                    return false;
                }
                if(!this.dcoCurveFit.Equals(x.dcoCurveFit))
                {
                    return false;
                }
                if(!this.temperatureSensorOffset.Equals(x.temperatureSensorOffset))
                {
                    return false;
                }
                if(!this.lowPowerSetting.Equals(x.lowPowerSetting))
                {
                    return false;
                }
                if(!this.dcoCoefficients.Equals(x.dcoCoefficients))
                {
                    return false;
                }
                if(!this.calibrationRevision.Equals(x.calibrationRevision))
                {
                    return false;
                }
                if(!this.memoryMapRevision.Equals(x.memoryMapRevision))
                {
                    return false;
                }
                if(!this.checksum.Equals(x.checksum))
                {
                    return false;
                }
                if(!this.gslSerial.Equals(x.gslSerial))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Follows the same null rules as the other operators, so V2 instances can be compared with
        /// == even when either side may be null.
        /// </summary>
        public static bool operator ==(Var_LaserPointerFactoryCalibrationV2 a, Var_LaserPointerFactoryCalibrationV2 b)
        {
            // If both are null, or both are same instance, return true.
            if(((object)a) == null && ((object)b) == null)
            {
                return true;
            }
            // If one is null, but not both, return false.
            if(((object)a) == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(Var_LaserPointerFactoryCalibrationV2 a, Var_LaserPointerFactoryCalibrationV2 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout: coefficients, curve fit, temperature sensor offset, low power setting, DCO
        /// coefficients, calibration revision, memory map revision, checksum, then serial.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.coefficients.ToBinaryStream(writer);
                this.dcoCurveFit.ToBinaryStream(writer);
                this.temperatureSensorOffset.ToBinaryStream(writer);
                // This field and the DCO coefficients below sit between the temperature offset and
                // the revisions, so their position is part of the layout.
                this.lowPowerSetting.ToBinaryStream(writer);
                this.dcoCoefficients.ToBinaryStream(writer);
                this.calibrationRevision.ToBinaryStream(writer);
                this.memoryMapRevision.ToBinaryStream(writer);
                this.checksum.ToBinaryStream(writer);
                this.gslSerial.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream field for field. Inserting a field in one method but not the
        /// other shifts every later field by that field's size.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.coefficients);

                Globals.UnPack(reader, out this.dcoCurveFit);

                Globals.UnPack(reader, out this.temperatureSensorOffset);

                Globals.UnPack(reader, out this.lowPowerSetting);

                Globals.UnPack(reader, out this.dcoCoefficients);

                Globals.UnPack(reader, out this.calibrationRevision);

                Globals.UnPack(reader, out this.memoryMapRevision);

                Globals.UnPack(reader, out this.checksum);

                Globals.UnPack(reader, out this.gslSerial);

                // OK is set only after the serial, the last field, has been read.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ERROR;
                throw;
            }
        }
    }
}
