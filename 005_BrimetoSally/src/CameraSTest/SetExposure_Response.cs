namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// Empty acknowledgement for SetExposure_Request, sharing Id 2 and interface 39.
  /// </summary>
  [Response]
  [Obsolete]
  public class SetExposure_Response : DeviceResponse<SetExposure_Response>
  {
    /// <summary>
    /// Kept equal to the Func_Id override below.
    /// </summary>
    public const byte Id = 2;

    //! Default constructor
    public SetExposure_Response()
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
      // No payload is written, so the body is zero bytes.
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
        
        // Parse consumes nothing and ignores count, so it reports OK for any body.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class SetExposure_Response
}
