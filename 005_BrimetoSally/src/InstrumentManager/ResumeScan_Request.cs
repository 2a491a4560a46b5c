/*
 * Defines the obsolete request and response pair for function 16 on interface 14, and neither
 * class holds any data. Both ToBinaryStream methods write nothing, and both ParseBinaryStream
 * methods read nothing before setting Parsed to OK, so the payload is empty in both directions.
 * The Obsolete attribute makes the compiler warn at each use of either class.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591 // disable warning for missing XML comment
    [Description("Resume the current suspended scan. This request has been repllaced with ResumeScanV2.")]
    [Request, Obsolete]
    public class ResumeScan_Request : DeviceRequest<ResumeScan_Request> 
    {
        #region Constants
        /// <summary>
        /// Function number 16, shared with ResumeScan_Response.
        /// </summary>
        public const Byte Id = 16;
        #endregion //Constants
        #region Variables
        #endregion //Variables
        #region Constructors
        /// <summary>
        /// No fields to initialise.
        /// </summary>
        public ResumeScan_Request() 
        {  }
        #endregion //Constructors

        #region Properties
		
        #endregion //Properties
        #region Methods
        //Request Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        [Browsable(false)]public override Byte Func_Id { get { return ResumeScan_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "ResumeScan"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// Default timeout of 0, the same as the response's.
        /// </summary>
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)0; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // Empty try body: no bytes are written for this request.
            try 
            {
            }
            catch (Exception ex) { throw; }
        }
        /// <summary>
        /// Reads nothing from the reader, whatever the count.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Nothing can throw before this line, so parsing always ends in OK.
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
	/// Response of the pair; like the request it has no fields.
	/// </summary>
	[Description("Resume the current suspended scan. This request has been repllaced with ResumeScanV2.")]
	[Response, Obsolete]
	public class ResumeScan_Response : DeviceResponse<ResumeScan_Response> 
	{
        #region Constants
        public const Byte Id = 16;
        #endregion //Constants
		
        #region Constructors
		//Default constructor
        public ResumeScan_Response()  { }
        
        #endregion //Constructors
		
        #region Properties
        #endregion //Properties
        #region Methods
        //Response Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        /// <summary>
        /// Returns its own Id, equal to the request's 16.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return ResumeScan_Response.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "ResumeScan"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)0; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // Writes no bytes.
            try 
            {
            }
            catch (Exception ex) { throw; }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Marks success without reading from the stream.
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
