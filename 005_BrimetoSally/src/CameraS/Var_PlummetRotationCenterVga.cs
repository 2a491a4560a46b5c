/*
 * Records where the instrument's rotation axis meets the sensor, as a column and a row in VGA
 * pixels under device variable 6928, defaulting to the image center. Both values travel through a
 * binary stream, column first, and equality requires both to match.
 */
namespace Brimeto.Sally.CameraS {

  using System;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Variable()]
  [System.ComponentModel.Description("The intersection between the rotationaxis of the instrument and the " +
      "sensor plane expressed in VGA coordinates. (Center would be 640/2, 480/2 for an" +
      " ideal instrument)")]
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public class Var_PlummetRotationCenterVga : Brimeto.Types.Devices.VariableType {
    
    public const ushort VariableId = 6928;
    
    /// <summary>
    /// The default of 320 is 640/2, the horizontal center of a 640-pixel-wide VGA frame.
    /// </summary>
    private Brimeto.Types.TU16 column;

    /// <summary>
    /// The default of 240 is 480/2, the vertical center of a 480-pixel-high frame.
    /// </summary>
    private Brimeto.Types.TU16 row;

    public Var_PlummetRotationCenterVga() {
      column = new Brimeto.Types.TU16(320);
      row = new Brimeto.Types.TU16(240);
    }
    
    /// <summary>
    /// Stores both values as given, so keeping them within the 640 by 480 frame is up to the
    /// caller.
    /// </summary>
    public Var_PlummetRotationCenterVga(Brimeto.Types.TU16 column, Brimeto.Types.TU16 row) {
      this.column = column;
      this.row = row;
    }
    
    [System.ComponentModel.Description("Ideal value would be 640/2")]
    public Brimeto.Types.TU16 Column {
      get {
        return column;
      }
      set {
        this.column = value;
      }
    }
    
    [System.ComponentModel.Description("Ideal value would be 480/2")]
    public Brimeto.Types.TU16 Row {
      get {
        return row;
      }
      set {
        this.row = value;
      }
    }
    
    /// <summary>
    /// Matches the VariableId constant, 6928.
    /// </summary>
    public override ushort Variable_Id {
      get {
        return 6928;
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
    /// Returns 0 for every instance, which stays consistent with Equals even as Column and Row are
    /// reassigned.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Var_PlummetRotationCenterVga p;
      if ((obj == null)) {
        return false;
      }
      // Only the exact type is compared coordinate by coordinate, column before row; other objects
      // go to base.Equals.
      if ((obj.GetType() == typeof(Var_PlummetRotationCenterVga))) {
        p = ((Var_PlummetRotationCenterVga)(obj));
        if (!(((object)(column)).Equals(((object)(p.column))))) {
          return false;
        }
        if (!(((object)(row)).Equals(((object)(p.row))))) {
          return false;
        }
        return true;
      }
      else {
        return base.Equals(obj);
      }
    }
    
    /// <summary>
    /// (null, null) is true and (null, x) is false; (x, anything) is x.Equals, which is false for
    /// null.
    /// </summary>
    public static bool operator ==(Var_PlummetRotationCenterVga a, Var_PlummetRotationCenterVga b) {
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
    
    public static bool operator !=(Var_PlummetRotationCenterVga a, Var_PlummetRotationCenterVga b) {
      return !((a == b));
    }
    
    /// <summary>
    /// Column is written before row, each in its DeviceValueType form; ParseBinaryStream must read
    /// in the same order.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer) {
      try {
        ((Brimeto.Types.Devices.DeviceValueType)(column)).ToBinaryStream(writer);
        ((Brimeto.Types.Devices.DeviceValueType)(row)).ToBinaryStream(writer);
      }
      catch (System.Exception) {
        throw;
      }
    }
    
    public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
        Brimeto.Types.Globals.UnPack(reader, out column);
        // If the row read fails, column already holds the new value; Parsed is set to
        // FailedToParse and the exception rethrown.
        Brimeto.Types.Globals.UnPack(reader, out row);
        Parsed = ParsedStatus.Parsed;
      }
      catch (System.Exception) {
        Parsed = ParsedStatus.FailedToParse;
        throw;
      }
    }
  }
}
