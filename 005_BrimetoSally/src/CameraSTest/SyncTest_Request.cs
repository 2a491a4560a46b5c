/*
 * Request for interface 39, function 1, asking a camera to attempt a number of sync pulses under a
 * given exposure setting; SyncTest_Response returns the count that succeeded. Fields are set
 * through the constructor or properties. They are written as raw payload in the order camera,
 * pulse count, exposure setting, and read back in the same order. The class is marked Obsolete, so
 * the compiler warns at every use.
 */
namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Sally.CameraS;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Obsolete]
  [Request]
  public class SyncTest_Request : DeviceRequest<SyncTest_Request>
  {
    /// <summary>
    /// Kept equal to the value Func_Id returns.
    /// </summary>
    public const byte Id = 1;

    private CameraId cameraId;
    private TU32 numberOfSyncPulsesToTry;
    private ExposureSetting exposureSettings;

    //! Default constructor
    public SyncTest_Request()
    {
      // The default request keeps the camera at IllegalCameraId until CameraId is set.
      cameraId = CameraId.IllegalCameraId;
      // Asks for 10 pulses unless the caller chooses another count.
      numberOfSyncPulsesToTry = new TU32( 10 );
      exposureSettings = new ExposureSetting();
    }

    //! Custom constructor
    public SyncTest_Request(CameraId cameraId, TU32 numberOfSyncPulsesToTry, ExposureSetting exposureSettings)
    {
      this.cameraId = cameraId;
      this.numberOfSyncPulsesToTry = numberOfSyncPulsesToTry;
      this.exposureSettings = exposureSettings;
    }

    #region Public properties
    [Description("")]
    public CameraId CameraId
    {
      get { return cameraId; }
      set { cameraId = value; }
    }

    [Description("Ask camera to retrieve a number of syncpulses")]
    public TU32 NumberOfSyncPulsesToTry
    {
      get { return numberOfSyncPulsesToTry; }
      set { numberOfSyncPulsesToTry = value; }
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
      get { return 1; }
    }

    [Browsable(false)]
    public override String Func_Name
    {
      get { return "SyncTest"; }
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
        // The camera enum goes first, then the pulse count; ParseBinaryStream reads in this order,
        // so both methods must change together.
        TrblSerializeRoot.WriteEnum<CameraId>( cameraId, writer );
        numberOfSyncPulsesToTry.ToBinaryStream( writer );
        // The nested ExposureSetting appends its own used, time, gain and white-balance fields
        // after the pulse count.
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
        Globals.UnPack<TU32>( reader, out numberOfSyncPulsesToTry );
        Globals.UnPack<ExposureSetting>( reader, out exposureSettings );
        // Set only after all three parts are read without an exception.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Records the failure before rethrowing, as the camera or count may already hold newly
        // read values.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class SyncTest_Request
}
