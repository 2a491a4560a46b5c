/*
 * Request message for interface 53, function 5, carrying a sample count, a camera and a face
 * selection. Callers fill the three fields through the custom constructor or the properties.
 * ToBinaryStream writes them as raw payload with no header, and ParseBinaryStream reads them back
 * in the same order and records the outcome in Parsed.
 */
namespace Brimeto.Sally.CameraSInternal
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Sally.CameraS;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  [Request]
  public class GetImageMatchingTemplateAngles2_Request : DeviceRequest<GetImageMatchingTemplateAngles2_Request>
  {
    /// <summary>
    /// Kept equal to the value Func_Id returns, so the constant and the override name the same
    /// function.
    /// </summary>
    public const byte Id = 5;

    private TU32 noSamples;
    private CameraId cameraId;
    private Face face1OrFace2;

    //! Default constructor
    public GetImageMatchingTemplateAngles2_Request()
    {
      noSamples = new TU32();
      // A request built with the default constructor targets IllegalCameraId until CameraId is
      // set.
      cameraId = CameraId.IllegalCameraId;
      face1OrFace2 = Face.Face1;
    }

    //! Custom constructor
    public GetImageMatchingTemplateAngles2_Request(TU32 noSamples, CameraId cameraId, Face face1OrFace2)
    {
      this.noSamples = noSamples;
      this.cameraId = cameraId;
      this.face1OrFace2 = face1OrFace2;
    }

    #region Public properties
    [Description("Number of samples")]
    public TU32 NoSamples
    {
      get { return noSamples; }
      set { noSamples = value; }
    }

    [Description("Camera Id to use")]
    public CameraId CameraId
    {
      get { return cameraId; }
      set { cameraId = value; }
    }

    [Description("First face or second face.")]
    public Face Face1OrFace2
    {
      get { return face1OrFace2; }
      set { face1OrFace2 = value; }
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
        // Field order here is the wire layout: sample count, then the camera enum, then the face
        // enum. ParseBinaryStream must read in exactly this order, so any reordering or new field
        // has to be made in both methods together.
        noSamples.ToBinaryStream( writer );
        TrblSerializeRoot.WriteEnum<CameraId>( cameraId, writer );
        TrblSerializeRoot.WriteEnum<Face>( face1OrFace2, writer );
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
        Globals.UnPack<TU32>( reader, out noSamples );
        cameraId = TrblSerializeRoot.ReadEnum<CameraId>( reader );
        face1OrFace2 = TrblSerializeRoot.ReadEnum<Face>( reader );
        // Set only after all three reads return without throwing.
        Parsed = ParsedStatus.OK;
      }
      catch( Exception e )
      {
        // Marks the object as failed before rethrowing, so a caller that catches the exception can
        // still see that the fields may be partly overwritten.
        Parsed = ParsedStatus.FAILED;
        throw;
      }
    } // Rebuild this object from a stream (no header, just pure data)
  } // End class GetImageMatchingTemplateAngles2_Request
}
