/*
 * Keeps two CorrectionCoefficients sets, Ha and Va, as device variable 6932, serialized Ha first
 * and then Va. It carries Obsolete, so the compiler flags every use. Equality checks Ha and then
 * Va, and ParseBinaryStream leaves its result in Parsed.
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
  public class Var_TeleTemperatureCompensation : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6932;
    
    /// <summary>
    /// New default sets come from the parameterless constructor; the two-argument one keeps the
    /// values it is handed.
    /// </summary>
    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha;

    private Brimeto.Sally.InstrumentManager.CorrectionCoefficients va;

    public Var_TeleTemperatureCompensation() {
      ha = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
      va = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
    }
    
    public Var_TeleTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha, Brimeto.Sally.InstrumentManager.CorrectionCoefficients va) {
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
    /// Duplicates VariableId as 6932; changing one means changing the other.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6932;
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
    /// A single shared hash of 0 can never contradict Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_TeleTemperatureCompensation p;
      if ((obj == null)) {
        return false;
      }
      // Anything not exactly this type, subclasses included, is compared by base.Equals instead.
      if ((obj.GetType() == typeof(Var_TeleTemperatureCompensation))) {
        p = ((Var_TeleTemperatureCompensation)(obj));
        // A Ha mismatch returns false without looking at Va.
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
    /// Two nulls are equal and a null left side with a non-null right is not; otherwise Equals
    /// decides and rejects a null right side.
    /// </summary>
    public static bool operator ==(Var_TeleTemperatureCompensation a, Var_TeleTemperatureCompensation b) {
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
    
    public static bool operator !=(Var_TeleTemperatureCompensation a, Var_TeleTemperatureCompensation b) {
      return !((a == b));
    }
    
    /// <summary>
    /// Ha then Va, the same order ParseBinaryStream reads; changing one side alone breaks round
    /// trips.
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
        // Should this read throw, Ha keeps the newly read set, Parsed is marked FailedToParse and
        // the exception is rethrown.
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
