/*
 * Builds the request for function 58, which starts a scan over a polygonal frame. The frame is
 * described by SphericalAngle vertices at a chosen angular resolution and point format. The
 * payload is the resolution, then the point format, then the vertex array; ParseBinaryStream reads
 * them back in that order, so the two methods must change together. The layout matches
 * EstimateScanTimePlanarFrameAngularResolution_Request field for field, so an estimate and the
 * scan it describes can be built from the same values.
 * StartScanPlanarFrameAngularResolution_Response returns the scan header file name.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Request: Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.
    /// Once the scan is done a ScanComplete event will be sent.
    /// </summary>
    [System.ComponentModel.Description("Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
    [global::Brimeto.Types.RequestAttribute()]
    public class StartScanPlanarFrameAngularResolution_Request : DeviceRequest<StartScanPlanarFrameAngularResolution_Request>
    {
        #region Constants
        /// <summary>
        /// Must equal Func_Id and StartScanPlanarFrameAngularResolution_Response.Id.
        /// </summary>
        public const byte Id = 58;
        #endregion

        #region Fields
        /// <summary>
        /// The default constructor sets this to 0 by enum conversion, even if no member of the enum
        /// has that value.
        /// </summary>
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        /// <summary>
        /// Stored as a TArray so it can write itself to the stream; the Vertices property converts
        /// it to and from a plain array.
        /// </summary>
        private TArray<SphericalAngle> vertices;
        #endregion
        #region Constructors
        #region Constructor
        /// <summary>
        /// A default request has enums set to 0 and an empty-constructed vertex array, so it
        /// serializes without any null field.
        /// </summary>
        public StartScanPlanarFrameAngularResolution_Request()
			:base()
        {
            this.resolution = 0;
            this.pointFormat = 0;
            this.vertices = new TArray<SphericalAngle>();
        }
        #endregion
        #region Constructor with Params
        /// <summary>
        /// Stores the three arguments unchanged; the vertex list is not checked here for count or
        /// winding.
        /// </summary>
        public StartScanPlanarFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, TArray<SphericalAngle> vertices)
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
                // The conversion to SphericalAngle[] goes through the explicit operator that
                // TArray defines.
                return (SphericalAngle[])vertices;
            }
            set
            {
                // Converts the assigned array back into a TArray, which replaces the field that is
                // serialized.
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
                return 58;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StartScanPlanarFrameAngularResolution";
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
                // Five, the same as the estimate request, while the stop requests return 0.
                return 5;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The explicit type arguments fix the encoding of each enum, and ReadEnum in
                // ParseBinaryStream must use the same types in the same order.
                TrblSerializeRoot.WriteEnum<AngularScanResolution>(this.resolution, writer);
                TrblSerializeRoot.WriteEnum<ScanPointFormat>(this.pointFormat, writer);
                // The vertices come last, after both enums.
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
                // The result of ReadEnum is cast back to the enum; the cast does not reject
                // numbers outside the declared members.
                this.resolution = (AngularScanResolution)TrblSerializeRoot.ReadEnum<AngularScanResolution>(reader);
                this.pointFormat = (ScanPointFormat)TrblSerializeRoot.ReadEnum<ScanPointFormat>(reader);
                // Because vertices is an out argument, UnPack assigns the field in place.
                Globals.UnPack(reader, out this.vertices);
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Fields read before the exception keep their new values; only Parsed signals the
                // failure.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
