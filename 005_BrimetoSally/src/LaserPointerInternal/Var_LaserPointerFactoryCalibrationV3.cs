using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{

    /// <summary>
    /// This type is representing the contents of the EEPROM (Access Controlled Area) holding factory calibration.
    /// </summary>
    [Variable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("The factory calibration values from the GSL EEPROM Revision 2")]
    public class Var_LaserPointerFactoryCalibrationV3 : VariableType  {

        /// <summary>
        /// Variable_Id returns this same number as a literal rather than reading this constant, so
        /// a change here must be made there too.
        /// </summary>
        public const ushort VariableId = 14085;
        /// <summary>Standard constructor</summary>
        public Var_LaserPointerFactoryCalibrationV3() {
            // Every field gets a non-null value here because Equals and ToBinaryStream call
            // members on each field without checking for null.
            coefficients = new LaserPointerCoefficients();
            dcoCurveFit = new DcoCurvefit();
            temperatureSensorOffset = new TU8((byte)0);
            lowPowerSetting = new TU8((byte)0);
            dcoCoefficients = new DcoCoefficients();
            currentGainSetting = new TU8((byte)0);
            calibrationRevision = new TU8((byte)0);
            memoryMapRevision = new TU8((byte)0);
            checksum = new TU8((byte)0);
            gslSerial = new TU32(0);
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="coefficients">The value to set the data member "coefficients" to.</param>
        /// <param name="dcoCurveFit">The value to set the data member "dcoCurveFit" to.</param>
        /// <param name="temperatureSensorOffset">The value to set the data member "temperatureSensorOffset" to.</param>
        /// <param name="lowPowerSetting">The value to set the data member "lowPowerSetting" to.</param>
        /// <param name="dcoCoefficients">The value to set the data member "dcoCoefficients" to.</param>
        /// <param name="currentGainSetting">The value to set the data member "currentGainSetting" to.</param>
        /// <param name="calibrationRevision">The value to set the data member "calibrationRevision" to.</param>
        /// <param name="memoryMapRevision">The value to set the data member "memoryMapRevision" to.</param>
        /// <param name="checksum">The value to set the data member "checksum" to.</param>
        /// <param name="gslSerial">The value to set the data member "gslSerial" to.</param>
        public Var_LaserPointerFactoryCalibrationV3(LaserPointerCoefficients coefficients, DcoCurvefit dcoCurveFit, TU8 temperatureSensorOffset, TU8 lowPowerSetting, DcoCoefficients dcoCoefficients, TU8 currentGainSetting, TU8 calibrationRevision, TU8 memoryMapRevision, TU8 checksum, TU32 gslSerial) {
            // The arguments are stored as given, with no copy and no null check; a null argument
            // surfaces later as an exception in Equals or ToBinaryStream.
            this.coefficients = coefficients;
            this.dcoCurveFit = dcoCurveFit;
            this.temperatureSensorOffset = temperatureSensorOffset;
            this.lowPowerSetting = lowPowerSetting;
            this.dcoCoefficients = dcoCoefficients;
            this.currentGainSetting = currentGainSetting;
            this.calibrationRevision = calibrationRevision;
            this.memoryMapRevision = memoryMapRevision;
            this.checksum = checksum;
            this.gslSerial = gslSerial;
        }

        [Description("The coefficients used for Threshold and Slope")]
        public LaserPointerCoefficients Coefficients { get { return coefficients; } set { coefficients = value; }}
        private LaserPointerCoefficients coefficients;

        [Description(null)]
        public DcoCurvefit DcoCurveFit { get { return dcoCurveFit; } set { dcoCurveFit = value; }}
        private DcoCurvefit dcoCurveFit;

        [Description(null)]
        public TU8 TemperatureSensorOffset { get { return temperatureSensorOffset; } set { temperatureSensorOffset = value; }}
        private TU8 temperatureSensorOffset;

        [Description(null)]
        public TU8 LowPowerSetting { get { return lowPowerSetting; } set { lowPowerSetting = value; }}
        private TU8 lowPowerSetting;

        [Description(null)]
        public DcoCoefficients DcoCoefficients { get { return dcoCoefficients; } set { dcoCoefficients = value; }}
        private DcoCoefficients dcoCoefficients;

        [Description(null)]
        public TU8 CurrentGainSetting { get { return currentGainSetting; } set { currentGainSetting = value; }}
        private TU8 currentGainSetting;

        [Description(null)]
        public TU8 CalibrationRevision { get { return calibrationRevision; } set { calibrationRevision = value; }}
        private TU8 calibrationRevision;

        [Description(null)]
        public TU8 MemoryMapRevision { get { return memoryMapRevision; } set { memoryMapRevision = value; }}
        private TU8 memoryMapRevision;

        [Description(null)]
        public TU8 Checksum { get { return checksum; } set { checksum = value; }}
        private TU8 checksum;

        [Description("Serial number that the calibration is made for")]
        public TU32 GslSerial { get { return gslSerial; } set { gslSerial = value; }}
        private TU32 gslSerial;




        /// <summary>Gets the Variable ID</summary>
        public override ushort Variable_Id { get { return 14085; } }

        /// <summary>Gets the Category of the Variable</summary>
        public override ushort Category { get { return 1; } }

        /// <summary>
        /// Gets the Interface ID for the function interface
        /// </summary>
        public override byte Func_InterfaceId { get { return 55; } }
        //--------------------------------------------------------------------------
        // Get the HashCode of the current type
        //

        /// <summary>Gets the Hash code for this type</summary>
        public override int GetHashCode() {
            // Every instance returns zero, which keeps equal instances hashing equal however the
            // settable fields change afterwards.
            return 0;
        }



        //--------------------------------------------------------------------------
        // Equals compares the current type with another type.
        //

        /// <summary>Checks whether this instance has the same value as a specified object.</summary>
        public override bool Equals(object obj) {
            if (obj == null) {
	            return false;
            }
            // Only an object of exactly this type is compared field by field; a derived type or
            // any other type goes to base.Equals.
            if (obj.GetType() == typeof(Var_LaserPointerFactoryCalibrationV3)) {
                Var_LaserPointerFactoryCalibrationV3 tmp = (Var_LaserPointerFactoryCalibrationV3)obj;

                // Fields are compared in declaration order and the first mismatch ends the check.
                if (!coefficients.Equals(tmp.coefficients)) {
                    return false;
                }
                if (!dcoCurveFit.Equals(tmp.dcoCurveFit)) {
                    return false;
                }
                if (!temperatureSensorOffset.Equals(tmp.temperatureSensorOffset)) {
                    return false;
                }
                if (!lowPowerSetting.Equals(tmp.lowPowerSetting)) {
                    return false;
                }
                if (!dcoCoefficients.Equals(tmp.dcoCoefficients)) {
                    return false;
                }
                if (!currentGainSetting.Equals(tmp.currentGainSetting)) {
                    return false;
                }
                if (!calibrationRevision.Equals(tmp.calibrationRevision)) {
                    return false;
                }
                if (!memoryMapRevision.Equals(tmp.memoryMapRevision)) {
                    return false;
                }
                // Checksum is compared and serialized as a stored byte like any other field;
                // nothing in this class computes it.
                if (!checksum.Equals(tmp.checksum)) {
                    return false;
                }
                if (!gslSerial.Equals(tmp.gslSerial)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        /// <summary>Checks whether the two instances are the same</summary>
        public static bool operator == (Var_LaserPointerFactoryCalibrationV3 a, Var_LaserPointerFactoryCalibrationV3 b) {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
	            return true;

            // If one is null, but not the other, return false.
            if ((object)a == null)
	            return false;

            // Here a is known to be non-null; a null b still reaches Equals, which returns false
            // for it.
            return a.Equals(b);
        }

        /// <summary>Checks whether the instances are not the same</summary>
        public static bool operator != (Var_LaserPointerFactoryCalibrationV3 a, Var_LaserPointerFactoryCalibrationV3 b) {
            return !(a == b);
        }


        //--------------------------------------------------------------------------
        // ToBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // This write order is the binary layout of the record and must match the read
                // order in ParseBinaryStream field for field, or every field after a swapped pair
                // is misread.
                coefficients.ToBinaryStream(writer);
                dcoCurveFit.ToBinaryStream(writer);
                temperatureSensorOffset.ToBinaryStream(writer);
                lowPowerSetting.ToBinaryStream(writer);
                dcoCoefficients.ToBinaryStream(writer);
                currentGainSetting.ToBinaryStream(writer);
                calibrationRevision.ToBinaryStream(writer);
                memoryMapRevision.ToBinaryStream(writer);
                checksum.ToBinaryStream(writer);
                gslSerial.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            // If any read throws, Parsed becomes Error and the exception is passed on; the fields
            // read before the failing one already hold their new values.
            try {
                Globals.UnPack<LaserPointerCoefficients>(reader, out coefficients);
                Globals.UnPack<DcoCurvefit>(reader, out dcoCurveFit);
                Globals.UnPack<TU8>(reader, out temperatureSensorOffset);
                Globals.UnPack<TU8>(reader, out lowPowerSetting);
                Globals.UnPack<DcoCoefficients>(reader, out dcoCoefficients);
                Globals.UnPack<TU8>(reader, out currentGainSetting);
                Globals.UnPack<TU8>(reader, out calibrationRevision);
                Globals.UnPack<TU8>(reader, out memoryMapRevision);
                Globals.UnPack<TU8>(reader, out checksum);
                Globals.UnPack<TU32>(reader, out gslSerial);
                // Parsed is only marked as Parsed once all ten fields, ending with GslSerial, have
                // been read.
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }

}
