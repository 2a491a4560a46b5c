/*
 * Stores a list of DataRegisterPair entries for a gamma curve as device variable 6929, empty by
 * default. The whole list is written or read through a binary stream. Equality rests on the list's
 * own Equals, and parsing reports its outcome in Parsed.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Variable()]
  [System.ComponentModel.Description("RESERVED. For storing a tele camera gamma curve")]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_GammaCorrectionTc : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6929;
    
    /// <summary>
    /// The public property converts this TArray to and from a DataRegisterPair array; the setter
    /// replaces the field with the converted value.
    /// </summary>
    private TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs;
    
    public Var_GammaCorrectionTc() {
      dataRegisterPairs = new TArray<Brimeto.Sally.CameraS.DataRegisterPair>();
    }
    
    public Var_GammaCorrectionTc(TArray<Brimeto.Sally.CameraS.DataRegisterPair> dataRegisterPairs) {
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
    /// Kept equal to the VariableId constant, 6929.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6929;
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
    /// Constant, so any two equal instances share a hash whatever the list holds.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_GammaCorrectionTc p;
      if ((obj == null)) {
        return false;
      }
      // Requires the exact runtime type; derived or unrelated objects go to base.Equals.
      if ((obj.GetType() == typeof(Var_GammaCorrectionTc))) {
        p = ((Var_GammaCorrectionTc)(obj));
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
    /// Trace: (null, null) is true and (null, x) is false; (x, null) reaches Equals and is false;
    /// (x, y) is x.Equals(y).
    /// </summary>
    public static bool operator ==(Var_GammaCorrectionTc a, Var_GammaCorrectionTc b) {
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
    
    public static bool operator !=(Var_GammaCorrectionTc a, Var_GammaCorrectionTc b) {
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
    
    /// <summary>
    /// Reads the list in the form ToBinaryStream writes. Parsed is set to Parsed only after the
    /// read succeeds, and to FailedToParse if it throws, before the exception is rethrown.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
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
