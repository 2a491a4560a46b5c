using System;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;
using Brimeto.Sally.CameraS;
using Brimeto.Types;

namespace Brimeto.Sally.CameraDeveloper
{

  /// <summary>
  /// Defines a request Type.
  /// </summary>
  [Request]
  public class SetEdgeEnhancement3D_Request : DeviceRequest<SetEdgeEnhancement3D_Request>
  {
    /// <summary>
    /// The function ID
    /// </summary>
    public const Byte Id = 16;


    CameraId cameraId;
    EdgeEnhancementMode3D mode;
    TU32 noiseThreshold;
    TU32 enhanceLevel;
    TU32 edgeLimit;
    TU32 hpfRate;

  /// <summary>
  /// Initializes this object with default values
  /// </summary>
    public SetEdgeEnhancement3D_Request()
      : base()
    {
      // A default-built request names no real camera until CameraId is set, and mode starts as
      // Disable.
      cameraId = CameraId.IllegalCameraId;
      mode = EdgeEnhancementMode3D.Disable;
      // NoiseThreshold is the only numeric field with a nonzero default, 0x10 (16). Every other
      // TU32 starts at 0.
      noiseThreshold = new TU32(0x10);
      enhanceLevel = new TU32(0);
      edgeLimit = new TU32(0);
      hpfRate = new TU32(0);
    }

    /// <summary>
    /// Initializes this object with default values and given values for its parameters
    /// </summary>
    public SetEdgeEnhancement3D_Request(
    CameraId cameraId,
    EdgeEnhancementMode3D mode,
    TU32 noiseThreshold,
    TU32 enhanceLevel,
    TU32 edgeLimit,
    TU32 hpfRate)
      : base()
    {
      // The given values are stored as passed, with no range or camera check.
      this.cameraId = cameraId;
      this.mode = mode;
      this.noiseThreshold = noiseThreshold;
      this.enhanceLevel = enhanceLevel;
      this.edgeLimit = edgeLimit;
      this.hpfRate = hpfRate;
    }

    /// <summary>
    /// Parameter :  documentation
    /// </summary>
    [Description("")]
    public CameraId CameraId
    {
      get { return cameraId; }
      set { cameraId = value; }
    }

    /// <summary>
    /// Parameter :  documentation
    /// </summary>
    [Description("")]
    public EdgeEnhancementMode3D Mode
    {
      get { return mode; }
      set { mode = value; }
    }

    /// <summary>
    /// Parameter :  documentation
    /// </summary>
    [Description("")]
    public TU32 NoiseThreshold
    {
      get { return noiseThreshold; }
      set { noiseThreshold = value; }
    }

    /// <summary>
    /// Parameter :  documentation
    /// </summary>
    [Description("")]
    public TU32 EnhanceLevel
    {
      get { return enhanceLevel; }
      set { enhanceLevel = value; }
    }

    /// <summary>
    /// Parameter :  documentation
    /// </summary>
    [Description("")]
    public TU32 EdgeLimit
    {
      get { return edgeLimit; }
      set { edgeLimit = value; }
    }

    /// <summary>
    /// Parameter :  documentation
    /// </summary>
    [Description("")]
    public TU32 HpfRate
    {
      get { return hpfRate; }
      set { hpfRate = value; }
    }


    /// <summary>
    /// Gets a boolean indicating if it is an internal function or not
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal { get { return false; } }

    /// <summary>
    /// Gets the function ID
    /// </summary>
    [Browsable(false)]
    public override Byte Func_Id { get { return Id; } }

    /// <summary>
    /// Gets the function name
    /// </summary>
    [Browsable(false)]
    public override String Func_Name { get { return "SetEdgeEnhancement3D"; } }

    /// <summary>
    /// Gets the function's interface ID
    /// </summary>
    [Browsable(false)]
    public override Byte Func_InterfaceId { get { return 0x33; } }

    /// <summary>
    /// Gets the function's default time-out value
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut { get { return ((TU16)((UInt16)0x0000)); } }


    /// <summary>
    /// Packs this function's values into the given binary writer.
    /// </summary>
    /// <param name="writer">The writer to use</param>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The write order here is the wire layout and must match ParseBinaryStream field for
        // field.
        TrblSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
        TrblSerializeRoot.WriteEnum<EdgeEnhancementMode3D>(mode, writer);
        noiseThreshold.ToBinaryStream(writer);
        enhanceLevel.ToBinaryStream(writer);
        edgeLimit.ToBinaryStream(writer);
        hpfRate.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        // Rethrows with the original stack trace, so a failed write reaches the caller unchanged,
        // and the writer may already hold some of the fields.
        throw;
      }
    }


    /// <summary>
    /// parses this function's values from the given binary reader.
    /// </summary>
    /// <param name="reader">The reader to use</param>
    /// <param name="count">The stream count</param>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Fields are read in exactly the order ToBinaryStream writes them: camera, mode, then the
        // four TU32 values. Reordering either method alone breaks the round trip for every stored
        // or sent request.
        cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
        mode = (EdgeEnhancementMode3D)TrblSerializeRoot.ReadEnum<EdgeEnhancementMode3D>(reader);
        Globals.UnPack<TU32>(reader, out noiseThreshold);
        Globals.UnPack<TU32>(reader, out enhanceLevel);
        Globals.UnPack<TU32>(reader, out edgeLimit);
        Globals.UnPack<TU32>(reader, out hpfRate);
        // Parsed is set only after all six fields have been read.
        Parsed = ParsedStatus.Finished;
      }
      catch (Exception)
      {
        // Parsed is marked as failed before the exception is rethrown, so callers that catch it
        // can tell a partly filled request from a finished one. Fields read before the failure
        // keep their new values.
        Parsed = ParsedStatus.ErrorOccured;
        throw;
      }
    }
  }
}
