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
	[Request()]
	[Description("Turn relative to the current position")]
	public partial class RelativeTurnTo_Request : DeviceRequest<RelativeTurnTo_Request>
	{
		/// <summary>
		/// Description of the Message Id for the RelativeTurnTo Request and Response
		/// </summary>
		public const byte Id = 35;
		
		#region Fields & Props
		#region accuracy

		// Field
		private TD64 accuracy;

		/// <summary>
        /// Accuracy in radians
		/// </summary>
		[Description("Accuracy in radians")]
		public TD64 Accuracy {
			get { return this.accuracy; }
			set {
				this.accuracy = value;
			}
		}
		#endregion
		
		#region hAngle

		// Field
		private TD64 hAngle;

		/// <summary>
        /// Relative horizontal angle in radians
		/// </summary>
		[Description("Relative horizontal angle in radians")]
		public TD64 HAngle {
			// HAngle is a turn added to the current position, not an absolute target. A quarter
			// turn is π/2 ≈ 1.5708 in magnitude, whatever the instrument currently points at.
			get { return this.hAngle; }
			set {
				this.hAngle = value;
			}
		}
		#endregion
		
		#region vAngle

		// Field
		private TD64 vAngle;

		/// <summary>
        /// Relative vertical angle in radians
		/// </summary>
		[Description("Relative vertical angle in radians")]
		public TD64 VAngle {
			get { return this.vAngle; }
			set {
				this.vAngle = value;
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public RelativeTurnTo_Request() :
			base()
		{
			// Each of the three values gets a freshly constructed TD64. The all-fields constructor
			// below stores its arguments as given.
			this.accuracy = new TD64();
			this.hAngle = new TD64();
			this.vAngle = new TD64();
		}
		
		/// <summary>
		/// Constructor with Message Arguments
		/// </summary>
        public RelativeTurnTo_Request(TD64 accuracy, TD64 hAngle, TD64 vAngle)
        {
			this.accuracy = accuracy;
			this.hAngle = hAngle;
			this.vAngle = vAngle;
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
				return RelativeTurnTo_Request.Id;   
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
				// This is the same interface 48 used by the RelativeTurnTo response and by
				// StopMeasurement. Id 35 is shared by the request and the response.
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
			try {
				// The wire order is accuracy, hAngle, vAngle. ParseBinaryStream reads in the same
				// order, so the two must change together.
				accuracy.ToBinaryStream(writer);
				hAngle.ToBinaryStream(writer);
				vAngle.ToBinaryStream(writer);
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
				// count is not consulted. Exactly three TD64 values are unpacked.
				Globals.UnPack(reader, out this.accuracy);
				Globals.UnPack(reader, out this.hAngle);
				Globals.UnPack(reader, out this.vAngle);
				// This is reached only after all three fields are read. On failure the status
				// becomes ParseFail and the exception is rethrown. Fields unpacked before the
				// failure keep their new values.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
