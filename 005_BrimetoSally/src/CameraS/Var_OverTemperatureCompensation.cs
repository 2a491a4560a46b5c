/*
 * Holds Ha and Va CorrectionCoefficients under device variable 6935 and moves both through a
 * binary stream, Ha before Va. Marked Obsolete, so any use draws a compiler warning. Two instances
 * are equal only when both sets match, and Parsed tells whether the last parse succeeded.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Obsolete]
  [Variable()]
  [System.ComponentModel.Description("Stores the collimation temperature correction functions coefficients.")]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_OverTemperatureCompensation : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6935;
    
    /// <summary>
    /// Default-constructed in the parameterless constructor; the other constructor assigns Ha and
    /// Va from its arguments as given.
    /// </summary>
    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha;

    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients va;

    public Var_OverTemperatureCompensation() {
      ha = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
      va = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
    }
    
    public Var_OverTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha, Brimeto.Sally.InstrumentManager.CorrectionCoefficients va) {
      this.ha = ha;
      this.va = va;
    }
    
    [System.ComponentModel.Description("Linear model of HA compensation in different instrument temperatures")]
    public Brimeto.Sally.InstrumentManager.CorrectionCoefficients Ha {
      get {
        return ha;
      }
      set {
        this.ha = value;
      }
    }
    
    [System.ComponentModel.Description("Linear model of VA compensation in different instrument temperatures")]
    public Brimeto.Sally.InstrumentManager.CorrectionCoefficients Va {
      get {
        return va;
      }
      set {
        this.va = value;
      }
    }
    
    /// <summary>
    /// Returns 6935, the same number as VariableId; keep them in step.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6935;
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
    /// Returning 0 for every instance keeps the hash in agreement with Equals whatever Ha and Va
    /// hold.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_OverTemperatureCompensation p;
      if ((obj == null)) {
        return false;
      }
      // Only an exact type match is compared member by member; anything else is handed to
      // base.Equals.
      if ((obj.GetType() == typeof(Var_OverTemperatureCompensation))) {
        p = ((Var_OverTemperatureCompensation)(obj));
        // Comparison stops at the first mismatch, Ha before Va, each through its own
        // Equals(object).
        if (!(((object)(ha)).Equals(((object)(p.ha))))) {
          return false;
        }
        if (!(((object)(va)).Equals(((object)(p.va))))) {
          return false;
        }
        return true;
      }
      else {
        return base.Equals(obj);
      }
    }
    
    /// <summary>
    /// (null, null) is true and (null, x) is false; (x, y) is x.Equals(y), which is false when y is
    /// null.
    /// </summary>
    public static bool operator ==(Var_OverTemperatureCompensation a, Var_OverTemperatureCompensation b) {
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
    
    public static bool operator !=(Var_OverTemperatureCompensation a, Var_OverTemperatureCompensation b) {
      return !((a == b));
    }
    
    /// <summary>
    /// The write order, Ha then Va, is the read order in ParseBinaryStream and must stay the same
    /// on both sides.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer) {
      try {
        ha.ToBinaryStream(writer);
        va.ToBinaryStream(writer);
      }
      catch (System.Exception) {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
        Brimeto.Types.Globals.UnPack(reader, out ha);
        // A failure here leaves Ha already replaced by the new read; Parsed is then set to
        // FailedToParse and the exception rethrown.
        Brimeto.Types.Globals.UnPack(reader, out va);
        Parsed = ParsedStatus.Parsed;
      }
      catch (System.Exception) {
        Parsed = ParsedStatus.FailedToParse;
        throw;
      }
    }
  }
}
