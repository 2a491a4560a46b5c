using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	/// <summary>
	/// Stops ongoing measurement, returns successfull even if not measuring. When stop is done a MeasureCompleteEvent will be sent.
	/// </summary>
	[Response()]
	[Description("Stops ongoing measurement, returns successfull even if not measuring. When stop is done a MeasureCompleteEvent will be sent.")]
	public partial class StopMeasurement_Response : DeviceResponse<StopMeasurement_Response>
	{
		/// <summary>
		/// Description of the Message Id for the StopMeasurement Request and Response
		/// </summary>
		public const byte Id = 34;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public StopMeasurement_Response()
            : base()
		{
		}

		/// <summary>
		/// DefaultValue(false) matches the fixed return value, so a property grid shows this
		/// property as unchanged.
		/// </summary>
		[DefaultValue(false)]
        public override bool IsInternal { 
			get {
				return false;
			}
		}

		[Browsable(false)]
        public override byte Func_Id { 
			get {
				return StopMeasurement_Response.Id;   
			}   
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "StopMeasurement";   
			}   
		}

		/// <summary>
		/// Interface 48 is shared by every InstrumentManagerService message here. Together with
		/// Func_Id 34 it identifies this reply.
		/// </summary>
		[Browsable(false)]
        public override byte Func_InterfaceId { 
			get {
				return 48;   
			}   
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { 
			get {
				return 0;   
			}   
		}
		
		/// <summary>
		/// Implementaion of ToBinaryStream of IBinaryCoded interface
		/// </summary>
		/// <param name="writer">
		/// A <see cref="BinaryWriter"/>
		/// </param>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			// The reply carries no fields, so nothing is written to the stream.
			try {
			} catch (Exception) {
				throw;
			}
		}
	
		/// <summary>
		/// Implementaion of ParseBinaryStream of IBinaryCoded interface
		/// </summary>
		/// <param name="reader">
		/// A <see cref="BinaryReader"/>
		/// </param>
		/// <param name="count">
		/// A <see cref="System.Int32"/>
		/// </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// Nothing is read from the reader, so parsing always reports OK.
			try {
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
