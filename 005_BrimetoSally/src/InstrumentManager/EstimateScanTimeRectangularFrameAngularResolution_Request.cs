/*
 * Defines the request and response pair for function 14 on interface 14. The request carries a
 * scan resolution, a point format and two spherical corner angles, and the response carries a
 * single ScanEstimation. Each class turns its fields into bytes in ToBinaryStream and reads them
 * back in ParseBinaryStream, so the field order in those two methods is the byte layout both ends
 * must share. Func_Id, Func_Name, Func_InterfaceId and DefaultTimeOut are fixed overrides, and the
 * request and the response return the same id and name.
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
    /// Request side of the pair. The generic argument is the class itself, so the base type is
    /// bound to this concrete request.
    /// </summary>
    [Description("Returns an estimate of points and time for a given scan frame.")]
    [Request]
    public class EstimateScanTimeRectangularFrameAngularResolution_Request : DeviceRequest<EstimateScanTimeRectangularFrameAngularResolution_Request> 
    {
        #region Constants
        /// <summary>
        /// Function number returned by Func_Id. The response below declares the same value, 14.
        /// </summary>
        public const Byte Id = 14;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// The parameterless constructor sets this to enum value 0, a cast that is valid in C# even
        /// if 0 is not a named member.
        /// </summary>
        private AngularScanResolution resolution;
        private ScanPointFormat pointFormat;
        /// <summary>
        /// The two corners bound the frame. A default-built request gets a new SphericalAngle for
        /// each, so ToBinaryStream has an object to call on each corner.
        /// </summary>
        private SphericalAngle upperLeftCorner;
        private SphericalAngle lowerRightCorner;
        #endregion //Variables
        #region Constructors
        /// <summary>
        /// Gives a request whose fields ParseBinaryStream can overwrite from a stream.
        /// </summary>
        public EstimateScanTimeRectangularFrameAngularResolution_Request() 
        { this.resolution=(AngularScanResolution)0; this.pointFormat=(ScanPointFormat)0; this.upperLeftCorner=new SphericalAngle(); this.lowerRightCorner=new SphericalAngle();  }
        /// <summary>
        /// Stores the four arguments as given; no order between the corners and no range is checked
        /// here.
        /// </summary>
        public EstimateScanTimeRectangularFrameAngularResolution_Request(AngularScanResolution resolution, ScanPointFormat pointFormat, SphericalAngle upperLeftCorner, SphericalAngle lowerRightCorner) 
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
        /// Returns the Id constant, so the public constant and the reported function number cannot
        /// drift apart.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return EstimateScanTimeRectangularFrameAngularResolution_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "EstimateScanTimeRectangularFrameAngularResolution"; } }
        /// <summary>
        /// Interface 14, the value every request and response in these files reports.
        /// </summary>
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// Default timeout of 5 in TU16. SuspendScan uses 10, and JoystickTurn and ResumeScan use
        /// 0.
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
                // corner. ParseBinaryStream reads in exactly this order, so moving any step would
                // misread every field after it.
                TrblSerializeRoot.WriteEnum<AngularScanResolution>(resolution, writer);
                TrblSerializeRoot.WriteEnum<ScanPointFormat>(pointFormat, writer);
                // Each corner writes its own bytes, so the size of this part follows from
                // SphericalAngle.
                upperLeftCorner.ToBinaryStream(writer);
                lowerRightCorner.ToBinaryStream(writer);
            }
            catch (Exception ex) { throw; }
        }
        /// <summary>
        /// Fills the fields in the order ToBinaryStream wrote them and records the outcome in
        /// Parsed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // ReadEnum's result is cast to the field's enum type before it is stored.
                resolution = (AngularScanResolution)TrblSerializeRoot.ReadEnum<AngularScanResolution>(reader);
                pointFormat = (ScanPointFormat)TrblSerializeRoot.ReadEnum<ScanPointFormat>(reader);
                // UnPack assigns each corner through an out parameter, replacing the object made
                // by the constructor.
                Globals.UnPack(reader, out upperLeftCorner);
                Globals.UnPack(reader, out lowerRightCorner);
                // Parsed becomes OK only after all four reads succeed. Any exception sets Error
                // and is rethrown, so the caller gets both the status and the exception.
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
	/// Response side, answering the same function number as the request.
	/// </summary>
	[Description("Returns an estimate of points and time for a given scan frame.")]
	[Response]
	public class EstimateScanTimeRectangularFrameAngularResolution_Response : DeviceResponse<EstimateScanTimeRectangularFrameAngularResolution_Response> 
	{
        #region Constants
        /// <summary>
        /// Equals the request's Id of 14.
        /// </summary>
        public const Byte Id = 14;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// The estimate sent back for the frame; its byte layout is whatever ScanEstimation writes.
        /// </summary>
        private ScanEstimation estimation;
        #endregion //Variables
		
        #region Constructors
		//Default constructor
        public EstimateScanTimeRectangularFrameAngularResolution_Response()  { this.estimation=new ScanEstimation();  }
        /// <summary>
        /// Stores the given estimation as is.
        /// </summary>
        public EstimateScanTimeRectangularFrameAngularResolution_Response(ScanEstimation estimation) 
        {
            this.estimation = estimation;
        }
        #endregion //Constructors
		
        #region Properties
        [Description(null)]
        public ScanEstimation Estimation { get { return estimation; } set { estimation = value; } }
		
        #endregion //Properties
        #region Methods
        //Response Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        [Browsable(false)]public override Byte Func_Id { get { return EstimateScanTimeRectangularFrameAngularResolution_Response.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "EstimateScanTimeRectangularFrameAngularResolution"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)5; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            try 
            {
                // The estimation is the whole payload, so this response's layout changes whenever
                // ScanEstimation's does.
                estimation.ToBinaryStream(writer);
            }
            catch (Exception ex) { throw; }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Counterpart of the single write in ToBinaryStream.
                Globals.UnPack(reader, out estimation);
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
