namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Sally.CameraS;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// Obsolete with no message: any use gives a compiler warning, not an error.
  /// </summary>
  [Obsolete]
  [Request]
  public class SetExposure_Request : DeviceRequest<SetExposure_Request>
  {
    public const byte Id = 2;

    private CameraId cameraId;
    private ExposureSetting exposureSettings;

    //! Default constructor
    public SetExposure_Request()
    {
      // Starts with IllegalCameraId and a default ExposureSetting, whose used flag is false.
      cameraId = CameraId.IllegalCameraId;
      exposureSettings = new ExposureSetting();
    }

    //! Custom constructor
    public SetExposure_Request(CameraId cameraId, ExposureSetting exposureSettings)
    {
      this.cameraId = cameraId;
      // Holds the caller's ExposureSetting instance, not a copy.
      this.exposureSettings = exposureSettings;
    }

    #region Public properties
    [Description("")]
    public CameraId CameraId
    {
      get { return cameraId; }
      set { cameraId = value; }
    }

    [Description("")]
    public ExposureSetting ExposureSettings
    {
      get { return exposureSettings; }
      set { exposureSettings = value; }
    }
    #endregion


    #region Device Request Info Implementation
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id
    {
      get { return 2; }
    }

    [Browsable(false)]
    public override String Func_Name
    {
      get { return "SetExposure"; }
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
        // Layout: the camera id enum, then the ExposureSetting fields. SyncTest_Request puts a
        // TU32 pulse count between the same two.
        TrblSerializeRoot.WriteEnum<CameraId>( cameraId, writer );
        // Throws NullReferenceException if ExposureSettings was set to null; the catch rethrows
        // it.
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
        cameraId = TrblSerializeRoot.ReadEnum<CameraId>( reader );
        Globals.UnPack<ExposureSetting>( reader, out exposureSettings );
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // If reading the settings fails, cameraId keeps its newly parsed value.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class SetExposure_Request
}
