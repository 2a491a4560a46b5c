/*
 * Defines the request and response pair for function 15 on interface 14, and neither class has
 * fields. Both sides write an empty payload and mark themselves parsed without reading, so only
 * the fixed values Func_Id, Func_Name, Func_InterfaceId and DefaultTimeOut tell this exchange
 * apart from the other empty pairs. Its default timeout of 10 is the largest among the classes in
 * these files.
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
    /// Request side; unlike ResumeScan it is not marked Obsolete.
    /// </summary>
    [Description("Suspends the current scan, continue with ResumeScan. A ScanComplete event will be sent when the scan is fully suspended.\nThe scan can e resumed again even if the instrument has been turned off while it's been suspended.")]
    [Request]
    public class SuspendScan_Request : DeviceRequest<SuspendScan_Request> 
    {
        #region Constants
        /// <summary>
        /// Function number 15, shared with SuspendScan_Response.
        /// </summary>
        public const Byte Id = 15;
        #endregion //Constants
        #region Variables
        #endregion //Variables
        #region Constructors
        /// <summary>
        /// No fields to initialise.
        /// </summary>
        public SuspendScan_Request() 
        {  }
        #endregion //Constructors

        #region Properties
		
        #endregion //Properties
        #region Methods
        //Request Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        /// <summary>
        /// Returns the Id constant, 15.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return SuspendScan_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "SuspendScan"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// Default timeout of 10, twice the 5 used by the scan start and estimate requests.
        /// </summary>
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)10; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // Empty try body, so no bytes are written.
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
                // Nothing before this line can throw, so the status always ends as OK.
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
	[Description("Suspends the current scan, continue with ResumeScan. A ScanComplete event will be sent when the scan is fully suspended.\nThe scan can e resumed again even if the instrument has been turned off while it's been suspended.")]
	[Response]
	public class SuspendScan_Response : DeviceResponse<SuspendScan_Response> 
	{
        #region Constants
        /// <summary>
        /// Equals the request's Id of 15.
        /// </summary>
        public const Byte Id = 15;
        #endregion //Constants
		
        #region Constructors
		//Default constructor
        public SuspendScan_Response()  { }
        
        #endregion //Constructors
		
        #region Properties
        #endregion //Properties
        #region Methods
        //Response Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        /// <summary>
        /// Returns its own Id, the same value as the request's.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return SuspendScan_Response.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "SuspendScan"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// Default timeout of 10, matching the request.
        /// </summary>
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)10; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // Writes no bytes.
            try 
            {
            }
            catch (Exception ex) { throw; }
        }
        /// <summary>
        /// Reads nothing from the stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Marks success without reading anything.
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
