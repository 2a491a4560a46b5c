/*
 * Exposure configuration made of a used flag, an exposure time and a gain as TD32 values, and a
 * nested WhiteBalance object. It travels as nested payload inside the SetExposure, GetExposure and
 * SyncTest messages, which call its stream methods directly. Equality compares the four fields in
 * order, with the nested object deciding its own equality. Both stream methods handle the fields
 * in declaration order, with the white balance last.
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

  //![ExposureSetting]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [Data]
  public class ExposureSetting : DeviceValueType
  {
    public const ushort TypeId = 9985;

    private TBool used;
    private TD32 exposureTime;
    private TD32 gain;
    private WhiteBalance whiteBalance;

    //! Default constructor
    public ExposureSetting()
    {
      // Defaults to not used, with default-constructed time, gain and white balance.
      used = new TBool(false);
      exposureTime = new TD32();
      gain = new TD32();
      whiteBalance = new WhiteBalance();
    }

    //! Custom constructor
    public ExposureSetting(TBool used, TD32 exposureTime, TD32 gain, WhiteBalance whiteBalance)
    {
      this.used = used;
      this.exposureTime = exposureTime;
      this.gain = gain;
      this.whiteBalance = whiteBalance;
    }

    #region Public properties
    [Description("")]
    public TBool Used
    {
      get { return used; }
      set { used = value; }
    }

    [Description("")]
    public TD32 ExposureTime
    {
      get { return exposureTime; }
      set { exposureTime = value; }
    }

    [Description("")]
    public TD32 Gain
    {
      get { return gain; }
      set { gain = value; }
    }

    [Description("")]
    public WhiteBalance WhiteBalance
    {
      get { return whiteBalance; }
      set { whiteBalance = value; }
    }
    #endregion


    /// <summary>
    /// One constant hash for all instances keeps it consistent with Equals without mixing in the
    /// nested WhiteBalance.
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

      // Only an exact ExposureSetting gets the field comparison; other types go to the base
      // comparison.
      if (obj.GetType() == typeof(ExposureSetting))
      {
        ExposureSetting src = (ExposureSetting)obj;
        if (used.Equals(src.used) != true) { return false; }
        if (exposureTime.Equals(src.exposureTime) != true) { return false; }
        if (gain.Equals(src.gain) != true) { return false; }
        // Delegates to WhiteBalance.Equals, so the nested type's own rule decides whether the
        // white-balance parts match.
        if (whiteBalance.Equals(src.whiteBalance) != true) { return false; }

        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator==(ExposureSetting a, ExposureSetting b)
    {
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

    public static bool operator!=(ExposureSetting a, ExposureSetting b)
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
        // Wire order is used, time, gain, then the nested white balance, whose own ToBinaryStream
        // sets the length of the tail of this payload.
        used.ToBinaryStream( writer );
        exposureTime.ToBinaryStream( writer );
        gain.ToBinaryStream( writer );
        whiteBalance.ToBinaryStream( writer );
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
        Globals.UnPack<TBool>( reader, out used );
        Globals.UnPack<TD32>( reader, out exposureTime );
        Globals.UnPack<TD32>( reader, out gain );
        // Reads the nested object last, mirroring the writer; moving it would shift every field
        // read after it.
        Globals.UnPack<WhiteBalance>( reader, out whiteBalance );
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Records the failure before rethrowing, as some fields may already be overwritten by this
        // parse.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class ExposureSetting
}
