/*
 * Pairs two CorrectionCoefficients sets, Ha and Va, as device variable 6934 and serializes them Ha
 * first, then Va. The class is marked Obsolete, so the compiler warns wherever it is used.
 * Equality requires both sets to match, and parsing records success or failure in Parsed.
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
  public class Var_MeasTemperatureCompensation : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6934;
    
    /// <summary>
    /// Both fields start as default-constructed sets; the two-argument constructor stores its
    /// arguments as given.
    /// </summary>
    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha;

    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients va;

    public Var_MeasTemperatureCompensation() {
      ha = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
      va = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
    }
    
    public Var_MeasTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha, Brimeto.Sally.InstrumentManager.CorrectionCoefficients va) {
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
    /// Same number as the VariableId constant; they must change together.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6934;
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
    /// Every instance shares hash 0, so equal objects always share a hash as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_MeasTemperatureCompensation p;
      if ((obj == null)) {
        return false;
      }
      // Exact type test; subclasses and other types fall back to base.Equals.
      if ((obj.GetType() == typeof(Var_MeasTemperatureCompensation))) {
        p = ((Var_MeasTemperatureCompensation)(obj));
        // Ha is checked first and a mismatch returns at once; Va is compared only when Ha matches.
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
    /// Null against null is equal and null on the left alone is unequal; every other case goes to
    /// Equals, which returns false for a null right side.
    /// </summary>
    public static bool operator ==(Var_MeasTemperatureCompensation a, Var_MeasTemperatureCompensation b) {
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
    
    public static bool operator !=(Var_MeasTemperatureCompensation a, Var_MeasTemperatureCompensation b) {
      return !((a == b));
    }
    
    /// <summary>
    /// Ha is written before Va; ParseBinaryStream reads them in the same order, so swapping either
    /// side breaks round trips.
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
        // If reading Va throws, Ha already holds the newly read set, while Parsed becomes
        // FailedToParse and the exception is rethrown.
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
