namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Sally.CameraS;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// Asks for one camera's exposure. Its reply is GetExposure_Response, with Id 3 on interface 39.
  /// </summary>
  [Obsolete]
  [Request]
  public class GetExposure_Request : DeviceRequest<GetExposure_Request>
  {
    public const byte Id = 3;

    private CameraId cameraId;

    //! Default constructor
    public GetExposure_Request()
    {
      // A default request names IllegalCameraId until CameraId is set.
      cameraId = CameraId.IllegalCameraId;
    }

    //! Custom constructor
    public GetExposure_Request(CameraId cameraId)
    {
      this.cameraId = cameraId;
    }

    #region Public properties
    [Description("")]
    public CameraId CameraId
    {
      get { return cameraId; }
      set { cameraId = value; }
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
        // The camera id enum is the entire body. ParseBinaryStream reads it back with ReadEnum.
        TrblSerializeRoot.WriteEnum<CameraId>( cameraId, writer );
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
        // cameraId changes only if ReadEnum returns. On an exception the old value stays.
        cameraId = TrblSerializeRoot.ReadEnum<CameraId>( reader );
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class GetExposure_Request
}
