using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.Pcs
{
	/// <summary>
	/// Servo axis; None names no axis.
	/// </summary>
	public enum ServoAxis
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
	}
} // End of Namespace

namespace Brimeto.Sally.PcsService
{
	/// <summary>
	/// Position of the angle sensor relative to the motor windings.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("How the angle sensor is positioned relative to the windings")]
	public class CommutationAngle : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. 0x2401 is the first PcsService value type.
		/// </summary>
		public const ushort TypeId = 0x2401;
		TD64 angle;
		[Description("Angle from the sensor zero to the windings [rad]")]
		public TD64 Angle { get { return angle; } set { angle = value; } }
		#region --- Construtors ---
		public CommutationAngle()
		{
			angle = new TD64();
		} // End of CommutationAngle()
		public CommutationAngle( TD64 angle )
		{
			this.angle = angle;
		} // End of CommutationAngle()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( CommutationAngle ) ) return base.Equals( obj );
			CommutationAngle that = (CommutationAngle)obj;
			if( !angle.Equals( that.angle ) ) return false;
			return true;
		}
		public static bool operator ==( CommutationAngle a, CommutationAngle b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( CommutationAngle a, CommutationAngle b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				angle.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out angle);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
} // End of Namespace
