/*
 * Keeps a list of DataRegisterPair entries, empty at first, as device variable 6927, written and
 * read as a whole through a binary stream. Marked Obsolete, so the compiler warns at each use.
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
  public class Var_Wb_ManualBulb : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6927;
    
    /// <summary>
    /// The DataRegisterPairs property converts this TArray to a plain array on get and back on set.
    /// </summary>
    private TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs;
    
    public Var_Wb_ManualBulb() {
      dataRegisterPairs = new TArray<Brimeto.Sally.CameraS.DataRegisterPair>();
    }
    
    public Var_Wb_ManualBulb(TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs) {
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
    /// Returns 6927, the VariableId constant's value; keep the two identical.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6927;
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
    /// Every instance hashes to 0, so hashing never disagrees with Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_Wb_ManualBulb p;
      if ((obj == null)) {
        return false;
      }
      // Only this exact type is compared by list; anything else goes to base.Equals.
      if ((obj.GetType() == typeof(Var_Wb_ManualBulb))) {
        p = ((Var_Wb_ManualBulb)(obj));
        // List equality is whatever TArray.Equals decides.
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
    /// (null, null) is true and (null, x) is false; otherwise a.Equals(b) decides, false for a null
    /// b.
    /// </summary>
    public static bool operator ==(Var_Wb_ManualBulb a, Var_Wb_ManualBulb b) {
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
    
    public static bool operator !=(Var_Wb_ManualBulb a, Var_Wb_ManualBulb b) {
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
        // Replaces the list with one read in ToBinaryStream's form; if that throws, Parsed becomes
        // FailedToParse and the exception is rethrown.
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
