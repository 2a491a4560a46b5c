using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManagerService
{
	/// <summary>
	/// Turn relative to the current position
	/// </summary>
	[Response()]
	[Description("Turn relative to the current position")]
	public partial class RelativeTurnTo_Response : DeviceResponse<RelativeTurnTo_Response>
	{
		/// <summary>
		/// Description of the Message Id for the RelativeTurnTo Request and Response
		/// </summary>
		public const byte Id = 35;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public RelativeTurnTo_Response()
            : base()
		{
		}

		[DefaultValue(false)]
        public override bool IsInternal { 
			get {
				return false;
			}
		}

		[Browsable(false)]
        public override byte Func_Id { 
			get {
				// This returns 35, the same Id as RelativeTurnTo_Request. The two are told apart
				// by their request or response class.
				return RelativeTurnTo_Response.Id;   
			}   
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "RelativeTurnTo";   
			}   
		}

		[Browsable(false)]
        public override byte Func_InterfaceId { 
			get {
				return 48;   
			}   
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { 
			get {
				// This matches the request's DefaultTimeOut of 0.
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
			// The reply carries no fields, so nothing is written.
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
			try {
				// Nothing is read, so parsing always reports OK.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
