using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.FanControlService
{
    #region // ------------ DataTypes ------------ //

    /// <summary>
    /// Payload shared by the start request and the stored fan variable. It holds the start
    /// threshold, the stop threshold and the minimum run time, and it serializes them in that
    /// order.
    /// </summary>
    [Data]
    [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
    public  class TemperatureProperties : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id. Var_FanProperties uses the same number as its VariableId, but there
        /// it is a variable identifier rather than a type identifier.
        /// </summary>
        public const ushort TypeId = 14337;

        Brimeto.Types.TD64 onTemperature;
        Brimeto.Types.TD64 offTemperature;
        Brimeto.Types.TS32 hysteresisTime;
    
        /// <summary>
        /// A default instance has both thresholds at 0.0 and a minimum run time of 0. It serves as
        /// a placeholder until real values are set or parsed.
        /// </summary>
        public TemperatureProperties()
        {
            onTemperature = new Brimeto.Types.TD64(0.000000);
            offTemperature = new Brimeto.Types.TD64(0.000000);
            hysteresisTime = new Brimeto.Types.TS32(0);
        }

        /// <summary>
        /// The three values are stored as given, with no range check and no check on how the two
        /// thresholds relate to each other.
        /// </summary>
        public TemperatureProperties(Brimeto.Types.TD64 onTemperature, Brimeto.Types.TD64 offTemperature, Brimeto.Types.TS32 hysteresisTime)
        {
            this.onTemperature = onTemperature;
            this.offTemperature = offTemperature;
            this.hysteresisTime = hysteresisTime;
        }

        /// <summary>
        /// Temperature in degrees Celsius when the fan should start.
        /// </summary>
        [System.ComponentModel.Description("Temperature in degrees Celsius when the fan should start.")]
        public Brimeto.Types.TD64 OnTemperature { get { return this.onTemperature; } set { this.onTemperature = value; } }

        /// <summary>
        /// Temperature in degrees Celsius when the fan should stop.
        /// </summary>
        [System.ComponentModel.Description("Temperature in degrees Celsius when the fan should stop.")]
        public Brimeto.Types.TD64 OffTemperature { get { return this.offTemperature; } set { this.offTemperature = value; } }

        /// <summary>
        /// The minimum time in minutes for how long the fan should run when started.
        /// </summary>
        [System.ComponentModel.Description("The minimum time in minutes for how long the fan should run when started.")]
        public Brimeto.Types.TS32 HysteresisTime { get { return this.hysteresisTime; } set { this.hysteresisTime = value; } }


        #region public function definitions

        /// <summary>
        /// Returns the TypeId constant, so code holding only a DeviceValueType can still identify
        /// this type.
        /// </summary>
        public override UInt16 Type_Id { get { return TypeId; } }

        ////Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public override int GetHashCode()
        { return 0; }

        //// Default operator override. Compares this object to another. PLEASE DO NOT CHANGE THIS CODE.
        public override bool Equals(object obj)
        {
            // A null argument is never equal. This is what makes operator == return false for a
            // non-null left side and a null right side.
            if (obj == null)
                return false;
            // Requires the exact runtime type. A subclass instance or any other type falls through
            // to base.Equals and is not compared field by field.
            if (obj.GetType() == typeof(TemperatureProperties))
            {
                TemperatureProperties compareObj = (TemperatureProperties)obj;
                // Compares the fields by value in wire order and stops at the first difference.
                if (!this.onTemperature.Equals(compareObj.onTemperature))
                    return false;
                if (!this.offTemperature.Equals(compareObj.offTemperature))
                    return false;
                if (!this.hysteresisTime.Equals(compareObj.hysteresisTime))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator ==(TemperatureProperties a, TemperatureProperties b)
        {
            // Two null references are equal. This case is handled here because calling Equals on a
            // null left side would throw.
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
                return true;
            // A null left side is never equal to a non-null right side. The opposite case is
            // caught by the null check in Equals.
            if (ReferenceEquals(a, null))
                return false;
            return a.Equals(b);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator !=(TemperatureProperties a, TemperatureProperties b)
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
            // The field order here is the wire layout and must match the UnPack order in
            // ParseBinaryStream. Reordering either side shifts every later field.
            try
            {
                onTemperature.ToBinaryStream(writer);
                offTemperature.ToBinaryStream(writer);
                hysteresisTime.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. Writing leaves Parsed untouched, and any
                // bytes written before the failure stay in the stream.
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
            // Reads the fields in the same order that ToBinaryStream writes them.
            try
            {
                Brimeto.Types.Globals.UnPack(reader, out onTemperature);
                Brimeto.Types.Globals.UnPack(reader, out offTemperature);
                Brimeto.Types.Globals.UnPack(reader, out hysteresisTime);
                // Set only after all three fields have been read.
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                // Marks the failure before rethrowing. Fields unpacked before the failing one keep
                // their new values, so the instance may be partly overwritten.
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region // ------------ Functions ------------ //

    /// <summary>
    /// Request carrying a full TemperatureProperties. It pairs with StartFanController_Response
    /// through the shared Id and interface id 56.
    /// </summary>
    [Request]
    [System.ComponentModel.Description("Start the fan controller with the given properties.")]
    public class StartFanController_Request : DeviceRequest<StartFanController_Request>
    {
        /// <summary>
        /// Function id within interface 56. The matching response uses the same value, and
        /// StopFanController uses 2.
        /// </summary>
        public const byte Id = 1;

        private TemperatureProperties temperatureProperties;

        public StartFanController_Request()
            : base()
        { 
            // The default request carries the zero placeholder properties rather than null, so
            // ToBinaryStream has an instance to write.
            this.temperatureProperties = new TemperatureProperties();
        }

        public StartFanController_Request(TemperatureProperties temperatureProperties) : base()
        {
            // Keeps the caller's instance, so later changes made through other references also
            // change this request. Passing null makes ToBinaryStream throw a
            // NullReferenceException.
            this.temperatureProperties = temperatureProperties;
        }

        /// <summary>
        /// Properties to start the fan controller with.
        /// </summary>
        [System.ComponentModel.Description("Properties to start the fan controller with.")]
        public TemperatureProperties TemperatureProperties { get { return temperatureProperties; } set { this.temperatureProperties = value; }      }

        #region public function definitions
        /// <summary>
        /// DefaultValue matches the constant getter, so property grids show the value as unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Hidden from property grids. The routing values below are fixed per class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name
        {
            get
            {
                // The same name is used by StartFanController_Response; keep both strings in step.
                return "StartFanController";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                // Interface id 56 is shared by every request, response and variable in this
                // service.
                return 56;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // A new TU16 is created on every read of this property.
                return new Brimeto.Types.TU16(0);
            }
        }

        /// <summary>
        /// Writes the used data to a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the nested properties, so the wire layout is exactly that
                // of TemperatureProperties.
                temperatureProperties.ToBinaryStream(writer);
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
                // UnPack reassigns the field through out. A TemperatureProperties reference
                // obtained from the property before parsing is therefore not guaranteed to be the
                // one held afterwards.
                Brimeto.Types.Globals.UnPack(reader, out temperatureProperties);
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Start the fan controller with the given properties.
    /// </summary>
    [Response]
    [System.ComponentModel.Description("Start the fan controller with the given properties.")]
    public class StartFanController_Response : DeviceResponse<StartFanController_Response>
    {
        /// <summary>
        /// Matches StartFanController_Request.Id so that a reply can be paired with its request.
        /// </summary>
        public const byte Id = 1;

        public StartFanController_Response()
            : base()
        {
        }

        #region public function definitions
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "StartFanController";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 56;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return new Brimeto.Types.TU16(0);
            }
        }

        /// <summary>
        /// Writes the used data to a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The response carries no payload, so nothing is written.
            try
            {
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
                // Nothing is read. Parsed is always Succeeded and the stream position stays where
                // it was, whatever count says.
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }

    [Request]
    [System.ComponentModel.Description("Stop the fan controller.")]
    public class StopFanController_Request : DeviceRequest<StopFanController_Request>
    {
        /// <summary>
        /// Stop uses function id 2 in interface 56 and carries no payload in either direction.
        /// </summary>
        public const byte Id = 2;

        public StopFanController_Request()
            : base()
        {
        }

        #region public function definitions
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "StopFanController";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 56;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return new Brimeto.Types.TU16(0);
            }
        }

        /// <summary>
        /// Writes the used data to a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The payload is empty; the request is identified by its ids alone.
            try
            {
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
                // Succeeds without reading, leaving the stream where it was.
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Stop the fan controller.
    /// </summary>
    [Response]
    [System.ComponentModel.Description("Stop the fan controller.")]
    public class StopFanController_Response : DeviceResponse<StopFanController_Response>
    {
        /// <summary>
        /// Matches StopFanController_Request.Id.
        /// </summary>
        public const byte Id = 2;

        public StopFanController_Response()
            : base()
        {
        }

        #region public function definitions
        [System.ComponentModel.DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_Id
        {
            get
            {
                return Id;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override String Func_Name
        {
            get
            {
                return "StopFanController";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 56;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return new Brimeto.Types.TU16(0);
            }
        }

        /// <summary>
        /// Writes the used data to a binary data stream. MSB first, and unaligned bits are padded LSB.
        /// </summary>
        /// <param name="writer">Binary stream to write to.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No payload to write.
            try
            {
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
                // No bytes are consumed from the stream.
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }

    #endregion

    #region // ------------ Variables ------------ //

    /// <summary>
    /// Stored device setting made of the temperature properties followed by an enabled flag, in
    /// that wire order.
    /// </summary>
    [Variable]
    [System.ComponentModel.Description("Decides if and when the fan should run.")]
    [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
    public class Var_FanProperties : VariableType
    {
        /// <summary>
        /// Same number as TemperatureProperties.TypeId, but used through Variable_Id.
        /// </summary>
        public const ushort VariableId = 14337;

        private TemperatureProperties temperatureProperties;
        private Brimeto.Types.TBool enabled;

        public Var_FanProperties()
            : base()
        {
            // Defaults to the zero thresholds with the controller disabled.
            this.temperatureProperties = new TemperatureProperties();
            this.enabled = new Brimeto.Types.TBool(false);
        }

        public Var_FanProperties(TemperatureProperties temperatureProperties, Brimeto.Types.TBool enabled) : base()
        {
            // Both references are stored as given. A TemperatureProperties shared between this
            // variable and a request shows edits made through either one.
            this.temperatureProperties = temperatureProperties;
            this.enabled = enabled;
        }

        /// <summary>
        /// Decides when the fan should run.
        /// </summary>
        [System.ComponentModel.Description("Decides when the fan should run.")]
        public TemperatureProperties TemperatureProperties { get { return this.temperatureProperties; } set { this.temperatureProperties = value; } }

        /// <summary>
        /// Decides if the fan controller should be enabled.
        /// </summary>
        [System.ComponentModel.Description("Decides if the fan controller should be enabled.")]
        public Brimeto.Types.TBool Enabled { get { return this.enabled; } set { this.enabled = value; } }

        #region public function definitions
        public override UInt16 Variable_Id
        {
            get
            {
                return VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// Ties the variable to the same interface 56 as the start and stop functions.
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get { return 56; }
        }

        ////Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public override int GetHashCode()
        {
            // The constant hash keeps equal instances hashing alike even though every field is
            // settable.
            return 0;
        }

        //// Default operator override. Compares this object to another. PLEASE DO NOT CHANGE THIS CODE.
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type match only. The nested properties compare through
            // TemperatureProperties.Equals, so their thresholds are compared by value.
            if (obj.GetType() == typeof(Var_FanProperties))
            {
                Var_FanProperties compareObj = (Var_FanProperties)obj;
                // A null temperatureProperties on this side throws here instead of returning
                // false.
                if (!this.temperatureProperties.Equals(compareObj.temperatureProperties))
                    return false;
                if (!this.enabled.Equals(compareObj.enabled))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        //// Default operator override. PLEASE DO NOT CHANGE THIS CODE.
        public static bool operator ==(Var_FanProperties a, Var_FanProperties b)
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
        public static bool operator !=(Var_FanProperties a, Var_FanProperties b)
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
                // The nested properties are written first, then the flag. ParseBinaryStream reads
                // them in the same order.
                temperatureProperties.ToBinaryStream(writer);
                enabled.ToBinaryStream(writer);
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
                Brimeto.Types.Globals.UnPack(reader, out temperatureProperties);
                Brimeto.Types.Globals.UnPack(reader, out enabled);
                this.Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
                // A failure after the properties were read leaves them replaced, while enabled
                // keeps its previous value.
                this.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
