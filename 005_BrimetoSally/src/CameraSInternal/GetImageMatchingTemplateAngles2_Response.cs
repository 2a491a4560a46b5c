namespace Brimeto.Sally.CameraSInternal
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// This reply carries no fields. ToBinaryStream writes nothing and ParseBinaryStream reads
  /// nothing.
  /// </summary>
  [Response]
  public class GetImageMatchingTemplateAngles2_Response : DeviceResponse<GetImageMatchingTemplateAngles2_Response>
  {
    /// <summary>
    /// Same Id, Func_Id and interface id 53 as the request of the same name.
    /// </summary>
    public const byte Id = 5;

    //! Default constructor
    public GetImageMatchingTemplateAngles2_Response()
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
      get { return 5; }
    }

    [Browsable(false)]
    public override String Func_Name
    {
      get { return "GetImageMatchingTemplateAngles2"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId
    {
      get { return (53); }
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
        
        // count is not checked, so any trailing bytes are left unread here and the parse still
        // reports OK.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class GetImageMatchingTemplateAngles2_Response
}
