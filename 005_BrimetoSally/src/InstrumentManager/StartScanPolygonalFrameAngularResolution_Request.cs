/*
 * Defines the request and response pair for function 17 on interface 14, which starts a scan over
 * a polygon given as a list of spherical vertices. The request writes resolution, point format and
 * then the vertex array, and ParseBinaryStream reads the same three items in the same order, so
 * the two methods must change together. The response carries one TStringA holding the scan header
 * file name. Both classes return the same Func_Id and Func_Name and use a default timeout of 5.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591 // disable warning for missing XML comment
    [Description("Starts a scan with a polygonal frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
    [Request]
    public class StartScanPolygonalFrameAngularResolution_Request : DeviceRequest<StartScanPolygonalFrameAngularResolution_Request> 
    {
        #region Constants
        /// <summary>
        /// Function number 17, matched by the response's Id.
        /// </summary>
        public const Byte Id = 17;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// The parameterless constructor sets this to enum value 0.
        /// </summary>
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        /// <summary>
        /// Held as a TArray, which writes itself in ToBinaryStream. The Vertices property exposes
        /// it as a plain array through explicit conversions.
        /// </summary>
        private TArray<SphericalAngle> vertices;
        #endregion //Variables
        #region Constructors
        /// <summary>
        /// Sets both enums to value 0 and creates a new TArray, so ToBinaryStream has a vertex
        /// array to call.
        /// </summary>
        public StartScanPolygonalFrameAngularResolution_Request() 
        { this.resolution=(AngularScanResolution)0; this.pointFormat=(ScanPointFormat)0; this.vertices=new TArray<SphericalAngle>();  }
        /// <summary>
        /// Stores the given array object as is; no vertex count or winding order is checked here.
        /// </summary>
        public StartScanPolygonalFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, TArray<SphericalAngle> vertices) 
        {
            this.resolution = resolution; this.pointFormat = pointFormat; this.vertices = vertices;
        }
        #endregion //Constructors

        #region Properties
        [Description("Angular spacing between the scan points")]
        public AngularScanResolution Resolution { get { return resolution; } set { resolution = value; } }

        [Description("Format of the points in the output files (ignored in Sally 1.0)")]
        public ScanPointFormat PointFormat { get { return pointFormat; } set { pointFormat = value; } }

        /// <summary>
        /// The getter and the setter both go through the explicit conversions between
        /// TArray&lt;SphericalAngle&gt; and SphericalAngle[].
        /// </summary>
        [Description("The vertices of the polygon that should be scanned, ordered clockwise or counter clockwise")]
        public SphericalAngle[] Vertices { get { return (SphericalAngle[])vertices; } set { vertices = (TArray<SphericalAngle>)value; } }
		
        #endregion //Properties
        #region Methods
        //Request Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        [Browsable(false)]public override Byte Func_Id { get { return StartScanPolygonalFrameAngularResolution_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "StartScanPolygonalFrameAngularResolution"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// Default timeout of 5, the same as the response's.
        /// </summary>
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)5; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            try 
            {
                // Byte order is resolution, point format, then vertices. The reads in
                // ParseBinaryStream follow the same sequence.
                TrblSerializeRoot.WriteEnum<AngularScanResolution>(resolution, writer);
                TrblSerializeRoot.WriteEnum<ScanPointFormat>(pointFormat, writer);
                // The TArray writes the vertex list in its own layout.
                vertices.ToBinaryStream(writer);
            }
            catch (Exception ex) { throw; }
        }
        /// <summary>
        /// Reads the fields back in the order ToBinaryStream wrote them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Each enum read is cast to its field type before it is stored.
                resolution = (AngularScanResolution)TrblSerializeRoot.ReadEnum<AngularScanResolution>(reader);
                pointFormat = (ScanPointFormat)TrblSerializeRoot.ReadEnum<ScanPointFormat>(reader);
                // UnPack supplies the vertex array through an out parameter, replacing the one
                // made by the constructor.
                Globals.UnPack(reader, out vertices);
                // Set only when every read above succeeded. Otherwise Parsed becomes Error and the
                // exception is rethrown.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Error; throw; }
        }
        #endregion //Methods
        #region Nested Types
        #endregion //Nested Types
    }
	
	
	/// <summary>
	/// Response carrying the name of the scan header file.
	/// </summary>
	[Description("Starts a scan with a polygonal frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
	[Response]
	public class StartScanPolygonalFrameAngularResolution_Response : DeviceResponse<StartScanPolygonalFrameAngularResolution_Response> 
	{
        #region Constants
        public const Byte Id = 17;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// The parameterless constructor starts this as a new TStringA.
        /// </summary>
        private TStringA scanHeaderFileName;
        #endregion //Variables
		
        #region Constructors
		//Default constructor
        public StartScanPolygonalFrameAngularResolution_Response()  { this.scanHeaderFileName=new TStringA();  }
        /// <summary>
        /// Stores the given name without checks.
        /// </summary>
        public StartScanPolygonalFrameAngularResolution_Response(TStringA scanHeaderFileName) 
        {
            this.scanHeaderFileName = scanHeaderFileName;
        }
        #endregion //Constructors
		
        #region Properties
        [Description("The name of the ScanHeaderFile")]
        public TStringA ScanHeaderFileName { get { return scanHeaderFileName; } set { scanHeaderFileName = value; } }
		
        #endregion //Properties
        #region Methods
        //Response Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        /// <summary>
        /// Returns its own Id, equal to the request's 17.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return StartScanPolygonalFrameAngularResolution_Response.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "StartScanPolygonalFrameAngularResolution"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)5; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // The file name is the only payload and is written through its DeviceValueType cast.
            try 
            {
                ((DeviceValueType)scanHeaderFileName).ToBinaryStream(writer);
            }
            catch (Exception ex) { throw; }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Reads the single name field that ToBinaryStream wrote.
                Globals.UnPack(reader, out scanHeaderFileName);
                Parsed = ParsedStatus.OK;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Error; throw; }
        }
        #endregion //Methods
        #region Nested Types
        #endregion //Nested Types
    }
#pragma warning restore 1591
}
