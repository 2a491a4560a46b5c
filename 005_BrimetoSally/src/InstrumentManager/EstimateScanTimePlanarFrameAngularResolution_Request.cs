/*
 * Builds the request for function 59, which asks for an estimate of points and time for a scan
 * frame. The frame is given as an angular resolution, a point format and a polygon of
 * SphericalAngle vertices. The payload is laid out as the resolution enum, then the point-format
 * enum, then the vertex array, and ParseBinaryStream reads the three back in that order; changing
 * one side alone would shift every later field. The fields and the layout are the same as in
 * StartScanPlanarFrameAngularResolution_Request, so the same three values can be sent for an
 * estimate and for a scan. DefaultTimeOut is 5, unlike the payload-free messages, which use 0.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Returns an estimate of points and time for a given scan frame.
    /// </summary>
    [System.ComponentModel.Description("Returns an estimate of points and time for a given scan frame.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class EstimateScanTimePlanarFrameAngularResolution_Request : DeviceRequest<EstimateScanTimePlanarFrameAngularResolution_Request>
    {
        #region Constants
        /// <summary>
        /// Must match Func_Id.
        /// </summary>
        public const byte Id = 59;
        #endregion

        #region Fields
        /// <summary>
        /// The default constructor sets this field to 0 by enum conversion, whether or not the enum
        /// has a member with that value.
        /// </summary>
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        /// <summary>
        /// Kept as a TArray so it can serialize itself; the Vertices property exposes it as a plain
        /// SphericalAngle array.
        /// </summary>
        private TArray<SphericalAngle> vertices;
        #endregion
        #region Constructors
        #region Constructor
        public EstimateScanTimePlanarFrameAngularResolution_Request()
			:base()
        {
            this.resolution = 0;
            this.pointFormat = 0;
            this.vertices = new TArray<SphericalAngle>();
        }
        #endregion
        #region Constructor with Params
        /// <summary>
        /// Keeps the three arguments as given, with no check on the number of vertices or on their
        /// winding.
        /// </summary>
        public EstimateScanTimePlanarFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, TArray<SphericalAngle> vertices)
			:base()
        {
            this.resolution = resolution;
            this.pointFormat = pointFormat;
            this.vertices = vertices;
        }
        #endregion
        #endregion
        #region Properties
        #region Property resolution
        [global::System.ComponentModel.DescriptionAttribute("Angular spacing between the scan points")]
        public AngularScanResolution Resolution
        {
            get
            {
                return resolution;
            }
            set
            {
                this.resolution = value;
            }
        }
        #endregion
        #region Property pointFormat
        [global::System.ComponentModel.DescriptionAttribute("Format of the points in the output files (ignored in Sally 1.0)")]
        public ScanPointFormat PointFormat
        {
            get
            {
                return pointFormat;
            }
            set
            {
                this.pointFormat = value;
            }
        }
        #endregion
        #region Property vertices
        [global::System.ComponentModel.DescriptionAttribute("The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise")]
        public SphericalAngle[] Vertices
        {
            get
            {
                // Uses the explicit conversion from TArray<SphericalAngle> to SphericalAngle[]
                // that TArray defines.
                return (SphericalAngle[])vertices;
            }
            set
            {
                // The setter converts in the other direction, and the result replaces the field
                // that ToBinaryStream writes.
                this.vertices = (TArray<SphericalAngle>)value;
            }
        }
        #endregion
        #endregion
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #region Meta Information
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 59;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "EstimateScanTimePlanarFrameAngularResolution";
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Five, the same as the start-scan request, while the stop requests and the
                // battery estimate return 0.
                return 5;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The explicit type arguments fix how each enum is encoded, and ReadEnum in
                // ParseBinaryStream must use the same types in the same order.
                TrblSerializeRoot.WriteEnum<AngularScanResolution>(this.resolution, writer);
                TrblSerializeRoot.WriteEnum<ScanPointFormat>(this.pointFormat, writer);
                // The vertex array serializes itself last, so its bytes always follow the two enum
                // values.
                this.vertices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // this is where you want to put a break point
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A C# enum cast does not itself reject numbers that have no declared member, so
                // such values pass through this line unchanged.
                this.resolution = (AngularScanResolution)TrblSerializeRoot.ReadEnum<AngularScanResolution>(reader);
                this.pointFormat = (ScanPointFormat)TrblSerializeRoot.ReadEnum<ScanPointFormat>(reader);
                // Because vertices is an out argument, UnPack assigns the field directly.
                Globals.UnPack(reader, out this.vertices);
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Any fields read before the exception keep their new values; only Parsed marks
                // the object as Failed.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
