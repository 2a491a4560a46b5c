namespace Brimeto.Sally.CameraSInternal
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// Reply with no payload: both stream methods write and read nothing, so the message body is
  /// empty.
  /// </summary>
  [Response]
  [Description("Capture a template for image matching in user camera calibration.")]
  public class CaptureImageMatchingTemplate2_Response : DeviceResponse<CaptureImageMatchingTemplate2_Response>
  {
    /// <summary>
    /// Kept equal to the Func_Id override below, which returns the same number separately.
    /// </summary>
    public const byte Id = 4;

    //! Default constructor
    public CaptureImageMatchingTemplate2_Response()
    {
    }

    #region Device Response Info Implementation
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id
    {
      get { return 4; }
    }

    [Browsable(false)]
    public override String Func_Name
    {
      get { return "CaptureImageMatchingTemplate2"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId
    {
      get { return (53); }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return (ushort)10; }
    }
    #endregion

    // Serialize / Parse methods -------------------------------------------

    //! Generate stream from this object (no header, just pure data).
    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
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
        
        // Nothing is read and count is ignored, so parsing always reports OK.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class CaptureImageMatchingTemplate2_Response
}
