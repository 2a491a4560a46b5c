/*
 * Value type bounding exposure: a gain range held as TS32 values and an exposure-time range held
 * as TD64 values, identified on the wire by TypeId. Equality checks all four fields in declaration
 * order, and the operators wrap Equals with null handling. Serialization writes and reads each
 * range max first, then min, gain before time. Any change to that order has to be made in both
 * stream methods to keep the payload readable.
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

  //![ExposureLimit]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [Data]
  public class ExposureLimit : DeviceValueType
  {
    public const ushort TypeId = 9987;

    /// <summary>
    /// Declaration order, max before min, is also the wire order used by both stream methods.
    /// </summary>
    private TS32 maxGain;
    private TS32 minGain;
    private TD64 maxTime;
    private TD64 minTime;

    //! Default constructor
    public ExposureLimit()
    {
      maxGain = new TS32();
      minGain = new TS32();
      maxTime = new TD64();
      minTime = new TD64();
    }

    //! Custom constructor
    public ExposureLimit(TS32 maxGain, TS32 minGain, TD64 maxTime, TD64 minTime)
    {
      this.maxGain = maxGain;
      this.minGain = minGain;
      this.maxTime = maxTime;
      this.minTime = minTime;
    }

    #region Public properties
    [Description("Max supported gain value.")]
    public TS32 MaxGain
    {
      get { return maxGain; }
      set { maxGain = value; }
    }

    [Description("Min supported gain value.")]
    public TS32 MinGain
    {
      get { return minGain; }
      set { minGain = value; }
    }

    [Description("Max supported exposure time.")]
    public TD64 MaxTime
    {
      get { return maxTime; }
      set { maxTime = value; }
    }

    [Description("Min supported exposure time.")]
    public TD64 MinTime
    {
      get { return minTime; }
      set { minTime = value; }
    }
    #endregion


    /// <summary>
    /// Every instance hashes to the same constant, which stays consistent with Equals but gives
    /// hashed collections no spread.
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

      // Only an exact ExposureLimit gets the field comparison; any other type is passed to the
      // base comparison.
      if (obj.GetType() == typeof(ExposureLimit))
      {
        ExposureLimit src = (ExposureLimit)obj;
        // Stops at the first differing field; for example, equal gains with a different maxTime
        // return false at the third check.
        if (maxGain.Equals(src.maxGain) != true) { return false; }
        if (minGain.Equals(src.minGain) != true) { return false; }
        if (maxTime.Equals(src.maxTime) != true) { return false; }
        if (minTime.Equals(src.minTime) != true) { return false; }

        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator==(ExposureLimit a, ExposureLimit b)
    {
      if ((object)a == null && (object)b == null)
      {
        return true;
      }
      // A null left side is equal only to a null right side, which was handled just above.
      if ((object)a == null)
      {
        return false;
      }
      return a.Equals(b);
    }

    public static bool operator!=(ExposureLimit a, ExposureLimit b)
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
        // Writes maxGain, minGain, maxTime, minTime; a reader that expected min first would swap
        // each pair of bounds.
        maxGain.ToBinaryStream( writer );
        minGain.ToBinaryStream( writer );
        maxTime.ToBinaryStream( writer );
        minTime.ToBinaryStream( writer );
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
        Globals.UnPack<TS32>( reader, out maxGain );
        Globals.UnPack<TS32>( reader, out minGain );
        Globals.UnPack<TD64>( reader, out maxTime );
        Globals.UnPack<TD64>( reader, out minTime );
        // Set only after all four values are read without an exception.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Records the failure before rethrowing, since earlier fields may already hold newly read
        // values.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class ExposureLimit
}
