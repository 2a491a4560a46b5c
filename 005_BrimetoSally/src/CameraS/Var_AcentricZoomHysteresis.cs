/*
 * Wraps one TD64 threshold, 0.2 by default, as device variable 6931 that is written to and read
 * from a binary stream. Equality compares the stored value, and parsing records its outcome in
 * Parsed.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Variable()]
  [System.ComponentModel.Description("Threshold for when acentric zooming is updated due to crosshair moving" +
      " away from center. 0 to 0.5 where 0.5 is when the crosshair leaves the frame.")]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_AcentricZoomHysteresis : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6931;

    /// <summary>
    /// Stored as given; neither the setter nor parsing keeps it within the described 0 to 0.5
    /// range.
    /// </summary>
    private Brimeto.Types.TD64 value;

    public Var_AcentricZoomHysteresis() {
      value = new Brimeto.Types.TD64(0.2);
    }

    public Var_AcentricZoomHysteresis(Brimeto.Types.TD64 value) {
      this.value = value;
    }

    [System.ComponentModel.Description(null)]
    public Brimeto.Types.TD64 Value {
      get {
        return value;
      }
      set {
        this.value = value;
      }
    }

    /// <summary>
    /// Must match the VariableId constant; both say 6931.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6931;
      }
    }

    public override ushort Category {
      get {
        return 16;
      }
    }

    public override byte Func_InterfaceId {
      get {
        return 27;
      }
    }

    /// <summary>
    /// A constant hash stays consistent with the value-based Equals even after Value is reassigned.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Only an object of exactly this type is compared by value; subclasses and other types go to
    /// base.Equals.
    /// </summary>
    public override bool Equals(object obj) {
      Var_AcentricZoomHysteresis p;
      if ((obj == null)) {
        return false;
      }
      if ((obj.GetType() == typeof(Var_AcentricZoomHysteresis))) {
        p = ((Var_AcentricZoomHysteresis)(obj));
        if (!(((object)(value)).Equals(((object)(p.value))))) {
          return false;
        }
        return true;
      }
      else {
        return base.Equals(obj);
      }
    }

    /// <summary>
    /// Both null gives true, a null left side gives false, and otherwise a.Equals(b) decides, which
    /// is false for a null b.
    /// </summary>
    public static bool operator ==(Var_AcentricZoomHysteresis a, Var_AcentricZoomHysteresis b) {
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

    public static bool operator !=(Var_AcentricZoomHysteresis a, Var_AcentricZoomHysteresis b) {
      return !((a == b));
    }

    public override void ToBinaryStream(BinaryWriter writer) {
      try {
        ((Brimeto.Types.Devices.DeviceValueType)(value)).ToBinaryStream(writer);
      }
      catch (System.Exception) {
        throw;
      }
    }

    /// <summary>
    /// On failure Parsed becomes FailedToParse before the exception is rethrown, so a caller that
    /// catches it can still read the outcome.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
        Brimeto.Types.Globals.UnPack(reader, out value);
        Parsed = ParsedStatus.Parsed;
      }
      catch (System.Exception) {
        Parsed = ParsedStatus.FailedToParse;
        throw;
      }
    }
  }
}
