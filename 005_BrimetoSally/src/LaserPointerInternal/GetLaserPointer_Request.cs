using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[Request()]
	public partial class GetLaserPointer_Request : DeviceRequest<GetLaserPointer_Request>
	{
		/// <summary>
		/// Description of the Message Id for the GetLaserPointer Request and Response
		/// </summary>
		public const byte Id = 2;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public GetLaserPointer_Request() :
			base()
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
				// Id 2 is shared with GetLaserPointer_Response, and both use interface 55.
				return GetLaserPointer_Request.Id;   
			}   
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "GetLaserPointer";   
			}   
		}

		[Browsable(false)]
        public override byte Func_InterfaceId { 
			get {
				return 55;   
			}   
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { 
			get {
				return 1;   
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
			// The query carries no arguments. The modes come back in GetLaserPointer_Response.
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
