using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[DeviceEvent()]
	public partial class AckFlashComplete_Event : DeviceEventFromServer<AckFlashComplete_Event>
	{
		/// <summary>
		/// Description of the Message Id for the AckFlashComplete Event
		/// </summary>
		public const byte Id = 1;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public AckFlashComplete_Event()
            : base()
		{
		}

		[Browsable(false)]
        public override byte Func_Id { 
			get {
				// Id 1 on interface 55 are the same numbers SetLaserPointer uses, so these two
				// values alone do not identify this event.
				return AckFlashComplete_Event.Id;   
			}   
		}

		[DefaultValue(false)]
        public override bool IsInternal { 
			get {
				return false;
			}
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "AckFlashComplete";   
			}   
		}

		[Browsable(false)]
        public override byte Func_InterfaceId { 
			get {
				return 55;   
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
			// The event carries no fields, so nothing is written.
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
