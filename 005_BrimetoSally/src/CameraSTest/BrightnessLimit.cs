/*
 * Value type holding a signed minimum and maximum brightness, identified on the wire by TypeId
 * through Type_Id. Equality compares both bounds field by field, and the == and != operators route
 * through Equals with their own null handling. The two stream methods write and read the pair as
 * raw data, min first and then max.
 */
namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.IO;
  using System.ComponentModel;
  using Brimeto.Sally;
  using Brimeto.Sally.CameraS;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  //![BrightnessLimit]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [Data]
  public class BrightnessLimit : DeviceValueType
  {
    public const ushort TypeId = 9986;

    private TS32 minBrightness;
    private TS32 maxBrightness;

    //! Default constructor
    public BrightnessLimit()
    {
      minBrightness = new TS32();
      maxBrightness = new TS32();
    }

    //! Custom constructor
    public BrightnessLimit(TS32 minBrightness, TS32 maxBrightness)
    {
      this.minBrightness = minBrightness;
      this.maxBrightness = maxBrightness;
    }

    #region Public properties
    [Description("Information about this image call Info.")]
    public TS32 MinBrightness
    {
      get { return minBrightness; }
      set { minBrightness = value; }
    }

    [Description("")]
    public TS32 MaxBrightness
    {
      get { return maxBrightness; }
      set { maxBrightness = value; }
    }
    #endregion


    /// <summary>
    /// Returns one constant for every instance, so any two objects that Equals treats as equal also
    /// share a hash, but hashed collections get no spread between instances.
    /// </summary>
    public override Int32 GetHashCode()
    {
      // Dummy for FxCop
      return 0;
    }
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      // Requires an exact type match, so an instance of a derived type skips the field check and
      // falls through to the base comparison.
      if (obj.GetType() == typeof(BrightnessLimit))
      {
        BrightnessLimit src = (BrightnessLimit)obj;
        // Compares the bounds one at a time and returns at the first mismatch; true needs both to
        // match.
        if (minBrightness.Equals(src.minBrightness) != true) { return false; }
        if (maxBrightness.Equals(src.maxBrightness) != true) { return false; }

        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator==(BrightnessLimit a, BrightnessLimit b)
    {
      // Both null gives true, a null left side with a non-null right gives false, and otherwise
      // Equals decides, which returns false when the right side is null.
      if ((object)a == null && (object)b == null)
      {
        return true;
      }
      if ((object)a == null)
      {
        return false;
      }
      return a.Equals(b);
    }

    public static bool operator!=(BrightnessLimit a, BrightnessLimit b)
    {
      return !(a == b);
    }

    public override ushort Type_Id 
    {
      get { return TypeId; }
    }


    // ToBinaryStream / ParseBinaryStream -------------------------------

    //! Generate stream from this object (no header, just pure data).
    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        // Min is written before max; ParseBinaryStream reads in the same order, so the two methods
        // must change together.
        minBrightness.ToBinaryStream( writer );
        maxBrightness.ToBinaryStream( writer );
      }
      catch( Exception e )
      {
        throw;
      }
    } // Generate stream from this object (no header, just pure data)


    //! Rebuild this object from a stream (no header, just pure data).
    public override void ParseBinaryStream( BinaryReader reader, Int32 count )
    {
      try
      {
        Globals.UnPack<TS32>( reader, out minBrightness );
        Globals.UnPack<TS32>( reader, out maxBrightness );
        // Set only after both bounds are read without an exception.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Records the failure before rethrowing, because minBrightness may already hold the new
        // value while maxBrightness does not.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class BrightnessLimit
}
