/*
 * Holds one set of CorrectionCoefficients for focus motor position as device variable 6933 and
 * serializes it to and from a binary stream. Equality compares that one member, and parsing sets
 * Parsed to report success or failure.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Variable()]
  [System.ComponentModel.Description("Stores the collimation temperature correction functions coefficients.")]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_FocusTemperatureCompensation : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6933;
    
    /// <summary>
    /// The parameterless constructor gives a default-constructed set; the other constructor stores
    /// its argument as given.
    /// </summary>
    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients motorPosition;

    public Var_FocusTemperatureCompensation() {
      motorPosition = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
    }
    
    public Var_FocusTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients motorPosition) {
      this.motorPosition = motorPosition;
    }
    
    [System.ComponentModel.Description("Linear model of focus motor position compensation in different instrume" +
        "nt temperatures")]
    public Brimeto.Sally.InstrumentManager.CorrectionCoefficients MotorPosition {
      get {
        return motorPosition;
      }
      set {
        this.motorPosition = value;
      }
    }
    
    /// <summary>
    /// Returns 6933, the same as VariableId; keep the two in step.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6933;
      }
    }
    
    public override ushort Category {
      get {
        return 1;
      }
    }
    
    public override byte Func_InterfaceId {
      get {
        return 27;
      }
    }
    
    /// <summary>
    /// A fixed hash of 0 cannot disagree with Equals, however MotorPosition changes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_FocusTemperatureCompensation p;
      if ((obj == null)) {
        return false;
      }
      // Exact type match only; anything else, including subclasses, is judged by base.Equals.
      if ((obj.GetType() == typeof(Var_FocusTemperatureCompensation))) {
        p = ((Var_FocusTemperatureCompensation)(obj));
        // Calls Equals(object) on the coefficients, so their override, if any, decides.
        if (!(((object)(motorPosition)).Equals(((object)(p.motorPosition))))) {
          return false;
        }
        return true;
      }
      else {
        return base.Equals(obj);
      }
    }
    
    /// <summary>
    /// Null equals null, and a null left operand is unequal to anything else; otherwise Equals
    /// decides.
    /// </summary>
    public static bool operator ==(Var_FocusTemperatureCompensation a, Var_FocusTemperatureCompensation b) {
      if (((object)(a) != null) 
                  || ((object)(b) != null)) {
        if (((object)(a) == null)) {
          return false;
        }
        return a.Equals(((object)(b)));
      }
      else {
        return true;
      }
    }
    
    public static bool operator !=(Var_FocusTemperatureCompensation a, Var_FocusTemperatureCompensation b) {
      return !((a == b));
    }
    
    /// <summary>
    /// The coefficients write themselves; the catch only rethrows.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer) {
      try {
        motorPosition.ToBinaryStream(writer);
      }
      catch (System.Exception) {
        throw;
      }
    }
    
    /// <summary>
    /// Reads the coefficients in the form ToBinaryStream writes; a failure sets Parsed to
    /// FailedToParse and then rethrows.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
        Brimeto.Types.Globals.UnPack(reader, out motorPosition);
        Parsed = ParsedStatus.Parsed;
      }
      catch (System.Exception) {
        Parsed = ParsedStatus.FailedToParse;
        throw;
      }
    }
  }
}
