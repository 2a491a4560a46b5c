namespace Brimeto.Sally.CameraSTest
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  /// <summary>
  /// Reply to SyncTest_Request: same Id 1 and interface 39, with a single TU32 as its whole body.
  /// </summary>
  [Obsolete]
  [Response]
  public class SyncTest_Response : DeviceResponse<SyncTest_Response>
  {
    public const byte Id = 1;

    private TU32 numberOfSuccessfulSyncPulses;

    //! Default constructor
    public SyncTest_Response()
    {
      // Starts at new TU32(), so ToBinaryStream never dereferences null on a default-built reply.
      numberOfSuccessfulSyncPulses = new TU32();
    }

    //! Custom constructor
    public SyncTest_Response(TU32 numberOfSuccessfulSyncPulses)
    {
      this.numberOfSuccessfulSyncPulses = numberOfSuccessfulSyncPulses;
    }

    #region Public properties
    [Description("")]
    public TU32 NumberOfSuccessfulSyncPulses
    {
      get { return numberOfSuccessfulSyncPulses; }
      set { numberOfSuccessfulSyncPulses = value; }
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
        // The body is this one field; nothing comes before or after it.
        numberOfSuccessfulSyncPulses.ToBinaryStream( writer );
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
        // count is not compared with the bytes consumed.
        Globals.UnPack<TU32>( reader, out numberOfSuccessfulSyncPulses );
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Parsed is marked FAILED before the rethrow, so callers that catch the exception can
        // still inspect it.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class SyncTest_Response
}
