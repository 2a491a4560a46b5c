/*
 * Defines the request and response pair for function 5 on interface 14, which starts a scan over a
 * rectangular frame bounded by two spherical corners. The request writes resolution, point format,
 * upper-left corner and lower-right corner, the same field sequence as the estimate request for
 * function 14. ParseBinaryStream reads those fields back in that same order. The response returns
 * the scan header file name as a TStringA. Request and response share Id 5, the function name and
 * a default timeout of 5.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591 // disable warning for missing XML comment
    /// <summary>
    /// Request side; its fields and byte layout match the estimate request, but it reports function
    /// number 5 instead of 14.
    /// </summary>
    [Description("Starts a scan with a rectangular frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
    [Request]
    public class StartScanRectangularFrameAngularResolution_Request : DeviceRequest<StartScanRectangularFrameAngularResolution_Request> 
    {
        #region Constants
        /// <summary>
        /// Function number 5, matched by the response's Id.
        /// </summary>
        public const Byte Id = 5;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// The parameterless constructor sets this to enum value 0.
        /// </summary>
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        /// <summary>
        /// The two corners define the frame. A default-built request gets a new SphericalAngle for
        /// each before any value is set.
        /// </summary>
        private SphericalAngle upperLeftCorner;
        private SphericalAngle lowerRightCorner;
        #endregion //Variables
        #region Constructors
        /// <summary>
        /// Gives a request whose fields ParseBinaryStream can overwrite from a stream.
        /// </summary>
        public StartScanRectangularFrameAngularResolution_Request() 
        { this.resolution=(AngularScanResolution)0; this.pointFormat=(ScanPointFormat)0; this.upperLeftCorner=new SphericalAngle(); this.lowerRightCorner=new SphericalAngle();  }
        /// <summary>
        /// Stores all four arguments as given; the corners are not compared or validated.
        /// </summary>
        public StartScanRectangularFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner) 
        {
            this.resolution = resolution; this.pointFormat = pointFormat; this.upperLeftCorner = upperLeftCorner; this.lowerRightCorner = lowerRightCorner;
        }
        #endregion //Constructors

        #region Properties
        [Description("Angular spacing between the scan points")]
        public AngularScanResolution Resolution { get { return resolution; } set { resolution = value; } }

        [Description("Format of the points in the output files (ignored in Sally 1.0)")]
        public ScanPointFormat PointFormat { get { return pointFormat; } set { pointFormat = value; } }

        [Description("The upper left corner of the rectangular frame to scan")]
        public SphericalAngle UpperLeftCorner { get { return upperLeftCorner; } set { upperLeftCorner = value; } }

        [Description("The lower right corner of the rectangular frame to scan")]
        public SphericalAngle LowerRightCorner { get { return lowerRightCorner; } set { lowerRightCorner = value; } }
		
        #endregion //Properties
        #region Methods
        //Request Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        /// <summary>
        /// Returns the Id constant, so the constant and the reported function number stay equal.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return StartScanRectangularFrameAngularResolution_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "StartScanRectangularFrameAngularResolution"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// Default timeout of 5, the same as the response's.
        /// </summary>
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)5; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // The catch rethrows with a bare throw, so the original exception and its stack trace
            // reach the caller unchanged.
            try 
            {
                // Byte order is resolution, point format, upper-left corner, then lower-right
                // corner. Changing it here without changing ParseBinaryStream would misread every
                // later field.
                TrblSerializeRoot.WriteEnum<AngularScanResolution>(resolution, writer);
                TrblSerializeRoot.WriteEnum<ScanPointFormat>(pointFormat, writer);
                // Each corner writes its own bytes through SphericalAngle.
                upperLeftCorner.ToBinaryStream(writer);
                lowerRightCorner.ToBinaryStream(writer);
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
                // UnPack assigns each corner through an out parameter, replacing the constructor's
                // objects.
                Globals.UnPack(reader, out upperLeftCorner);
                Globals.UnPack(reader, out lowerRightCorner);
                // Reached only after all four reads succeed. Any exception sets Error and is
                // rethrown.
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
	/// Response carrying the name of the scan header file for the started scan.
	/// </summary>
	[Description("Starts a scan with a rectangular frame in spherical coordinates. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
	[Response]
	public class StartScanRectangularFrameAngularResolution_Response : DeviceResponse<StartScanRectangularFrameAngularResolution_Response> 
	{
        #region Constants
        /// <summary>
        /// Equals the request's Id of 5.
        /// </summary>
        public const Byte Id = 5;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// Name of the scan header file; the parameterless constructor starts it as a new TStringA.
        /// </summary>
        private TStringA scanHeaderFileName;
        #endregion //Variables
		
        #region Constructors
        public StartScanRectangularFrameAngularResolution_Response()  { this.scanHeaderFileName=new TStringA();  }
        /// <summary>
        /// Stores the given name without checks.
        /// </summary>
        public StartScanRectangularFrameAngularResolution_Response(TStringA scanHeaderFileName) 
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
        /// Returns its own Id, equal to the request's 5.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return StartScanRectangularFrameAngularResolution_Response.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "StartScanRectangularFrameAngularResolution"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)5; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // The file name is the whole payload and is written through its DeviceValueType cast.
            try 
            {
                ((DeviceValueType)scanHeaderFileName).ToBinaryStream(writer);
            }
            catch (Exception ex) { throw; }
        }
        /// <summary>
        /// Reads back the single field that ToBinaryStream wrote.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // UnPack assigns a new TStringA through the out parameter.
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
