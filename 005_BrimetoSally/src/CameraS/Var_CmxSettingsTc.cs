/*
 * Carries a list of DataRegisterPair entries as device variable 6930, starting empty. The whole
 * list moves to or from a binary stream in one call each way. Equality is handed to the list's own
 * Equals.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Variable()]
  [System.ComponentModel.Description("RESERVED. For storing a camera color correction matrix")]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_CmxSettingsTc : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6930;
    
    /// <summary>
    /// Kept as a TArray for serialization, while the public property exposes a plain array through
    /// TArray's conversions.
    /// </summary>
    private TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs;
    
    public Var_CmxSettingsTc() {
      dataRegisterPairs = new TArray<Brimeto.Sally.CameraS.DataRegisterPair>();
    }
    
    public Var_CmxSettingsTc(TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs) {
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
    
    public override ushort Variable_Id {
      get {
        return 6930;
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
    /// Every instance hashes to 0, which keeps hashing consistent with Equals while the list can
    /// still be replaced.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_CmxSettingsTc p;
      if ((obj == null)) {
        return false;
      }
      // An exact type test, so a derived instance is never compared field by field here but handed
      // to base.Equals.
      if ((obj.GetType() == typeof(Var_CmxSettingsTc))) {
        p = ((Var_CmxSettingsTc)(obj));
        // Whether two lists count as equal is decided by TArray.Equals.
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
    /// Null on both sides is equal and null only on the left is unequal; otherwise Equals runs and
    /// rejects a null right side.
    /// </summary>
    public static bool operator ==(Var_CmxSettingsTc a, Var_CmxSettingsTc b) {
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
    
    public static bool operator !=(Var_CmxSettingsTc a, Var_CmxSettingsTc b) {
      return !((a == b));
    }
    
    /// <summary>
    /// The list writes itself; the catch adds nothing and rethrows unchanged.
    /// </summary>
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
        // Replaces the list with one read from the stream in the form ToBinaryStream writes; any
        // exception marks Parsed as FailedToParse and is rethrown.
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
