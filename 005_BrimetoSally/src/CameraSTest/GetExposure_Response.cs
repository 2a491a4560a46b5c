namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// The body is one ExposureSetting, the same layout SetExposure_Request sends after its camera
  /// id.
  /// </summary>
  [Obsolete]
  [Response]
  public class GetExposure_Response : DeviceResponse<GetExposure_Response>
  {
    public const byte Id = 3;

    private ExposureSetting exposureSettings;

    //! Default constructor
    public GetExposure_Response()
    {
      // Non-null by default, so ToBinaryStream works on a freshly built reply.
      exposureSettings = new ExposureSetting();
    }

    //! Custom constructor
    public GetExposure_Response(ExposureSetting exposureSettings)
    {
      // Keeps the given instance. A null argument makes ToBinaryStream throw.
      this.exposureSettings = exposureSettings;
    }

    #region Public properties
    [Description("")]
    public ExposureSetting ExposureSettings
    {
      get { return exposureSettings; }
      set { exposureSettings = value; }
    }
    #endregion


    #region Device Response Info Implementation
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id
    {
      get { return 3; }
    }

    [Browsable(false)]
    public override String Func_Name
    {
      get { return "GetExposure"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId
    {
      get { return (39); }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return (ushort)0/*0Sec*/; }
    }
    #endregion

    // Serialize / Parse methods -------------------------------------------

    //! Generate stream from this object (no header, just pure data).
    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        exposureSettings.ToBinaryStream( writer );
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
        // As an out argument, exposureSettings is reassigned by UnPack; the previous instance is
        // not read or filled.
        Globals.UnPack<ExposureSetting>( reader, out exposureSettings );
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Set before the rethrow, so Parsed records the failure even when the exception is caught
        // further up.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class GetExposure_Response
}
