/*
 * Holds a list of DataRegisterPair entries, empty by default, as device variable 6926, and sends
 * or receives the whole list in one stream call. It is marked Obsolete, so any use draws a
 * compiler warning.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Obsolete]
  [Variable()]
  [System.ComponentModel.Description(null)]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_Wb_AutoAdvanced : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6926;
    
    /// <summary>
    /// Exposed as a plain array by DataRegisterPairs, through TArray's conversions in both
    /// directions.
    /// </summary>
    private TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs;
    
    public Var_Wb_AutoAdvanced() {
      dataRegisterPairs = new TArray<Brimeto.Sally.CameraS.DataRegisterPair>();
    }
    
    public Var_Wb_AutoAdvanced(TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs) {
      this.dataRegisterPairs = dataRegisterPairs;
    }
    
    [System.ComponentModel.Description(null)]
    public Brimeto.Sally.CameraS.DataRegisterPair[] DataRegisterPairs {
      get {
        return ((Brimeto.Sally.CameraS.DataRegisterPair[])(dataRegisterPairs));
      }
      set {
        this.dataRegisterPairs = ((TArray<Brimeto.Sally.CameraS.DataRegisterPair>)(value));
      }
    }
    
    /// <summary>
    /// Duplicates the VariableId constant; change both together.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6926;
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
    /// A shared hash of 0 keeps GetHashCode in agreement with Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_Wb_AutoAdvanced p;
      if ((obj == null)) {
        return false;
      }
      // Exact type match; derived and foreign types are left to base.Equals.
      if ((obj.GetType() == typeof(Var_Wb_AutoAdvanced))) {
        p = ((Var_Wb_AutoAdvanced)(obj));
        // The list's own Equals decides whether the two lists match.
        if (!(dataRegisterPairs.Equals(p.dataRegisterPairs))) {
          return false;
        }
        return true;
      }
      else {
        return base.Equals(obj);
      }
    }
    
    /// <summary>
    /// Both null is equal, and a null left with a non-null right is unequal; otherwise Equals runs
    /// and rejects a null right.
    /// </summary>
    public static bool operator ==(Var_Wb_AutoAdvanced a, Var_Wb_AutoAdvanced b) {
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
    
    public static bool operator !=(Var_Wb_AutoAdvanced a, Var_Wb_AutoAdvanced b) {
      return !((a == b));
    }
    
    public override void ToBinaryStream(BinaryWriter writer) {
      try {
        dataRegisterPairs.ToBinaryStream(writer);
      }
      catch (System.Exception) {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
        // Reads the list back in ToBinaryStream's form; on an exception Parsed is set to
        // FailedToParse and the exception rethrown.
        Brimeto.Types.Globals.UnPack(reader, out dataRegisterPairs);
        Parsed = ParsedStatus.Parsed;
      }
      catch (System.Exception) {
        Parsed = ParsedStatus.FailedToParse;
        throw;
      }
    }
  }
}
