using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[Response()]
	public partial class SetLaserPointer_Response : DeviceResponse<SetLaserPointer_Response>
	{
		/// <summary>
		/// Description of the Message Id for the SetLaserPointer Request and Response
		/// </summary>
		public const byte Id = 1;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SetLaserPointer_Response()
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
				// This returns 1, the Id shared with SetLaserPointer_Request and with
				// AckFlashComplete_Event on the same interface 55.
				return SetLaserPointer_Response.Id;   
			}   
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "SetLaserPointer";   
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
			// The reply has no fields, so nothing is written.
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
