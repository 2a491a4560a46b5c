using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Camera identifier. Both names the overview and tele camera together; IllegalCameraId names no camera.
	/// </summary>
	public enum CameraId
	{
		Overview = 0,
		Tele = 1,
		Both = 2,
		Measure = 3,
		Panorama = 4,
		Plummet = 5,
		IllegalCameraId = 255,
	}
	/// <summary>
	/// Encode a video frame as interframe or intraframe.
	/// </summary>
	public enum FrameCompressionType
	{
		Interframe = 0,
		Intraframe = 1,
	}
	/// <summary>
	/// Whether a zoom level is used with the laser on or off.
	/// </summary>
	public enum BundleMode
	{
		LaserOff = 0,
		LaserOn = 1,
	}
	/// <summary>
	/// Principal point of a camera, in pixels.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Principal point of a camera")]
	public class PrincipalPoint : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. 0x1B20 to 0x1B22 follow the other CameraS value types.
		/// </summary>
		public const ushort TypeId = 0x1B20;
		TD64 x;
		[Description("Principal point x coordinate [pixels]")]
		public TD64 X { get { return x; } set { x = value; } }
		TD64 y;
		[Description("Principal point y coordinate [pixels]")]
		public TD64 Y { get { return y; } set { y = value; } }
		#region --- Construtors ---
		public PrincipalPoint()
		{
			x = new TD64();
			y = new TD64();
		} // End of PrincipalPoint()
		public PrincipalPoint( TD64 x, TD64 y )
		{
			this.x = x;
			this.y = y;
		} // End of PrincipalPoint()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( PrincipalPoint ) ) return base.Equals( obj );
			PrincipalPoint that = (PrincipalPoint)obj;
			if( !x.Equals( that.x ) ) return false;
			if( !y.Equals( that.y ) ) return false;
			return true;
		}
		public static bool operator ==( PrincipalPoint a, PrincipalPoint b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( PrincipalPoint a, PrincipalPoint b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				x.ToBinaryStream(writer);
				y.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out x);
				Globals.UnPack(reader, out y);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Intrinsic properties of one camera: principal distance, principal point and pixel size.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Intrinsic camera properties")]
	public class IntrinsicCamProperties : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. 0x1B20 to 0x1B22 follow the other CameraS value types.
		/// </summary>
		public const ushort TypeId = 0x1B21;
		TD64 principalDistance;
		[Description("Principal distance [pixels]")]
		public TD64 PrincipalDistance { get { return principalDistance; } set { principalDistance = value; } }
		PrincipalPoint principalPoint;
		[Description("Principal point [pixels]")]
		public PrincipalPoint PrincipalPoint { get { return principalPoint; } set { principalPoint = value; } }
		TD64 pixelSize;
		[Description("Pixel size [m]")]
		public TD64 PixelSize { get { return pixelSize; } set { pixelSize = value; } }
		#region --- Construtors ---
		public IntrinsicCamProperties()
		{
			principalDistance = new TD64();
			principalPoint = new PrincipalPoint();
			pixelSize = new TD64();
		} // End of IntrinsicCamProperties()
		public IntrinsicCamProperties( TD64 principalDistance, PrincipalPoint principalPoint, TD64 pixelSize )
		{
			this.principalDistance = principalDistance;
			this.principalPoint = principalPoint;
			this.pixelSize = pixelSize;
		} // End of IntrinsicCamProperties()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( IntrinsicCamProperties ) ) return base.Equals( obj );
			IntrinsicCamProperties that = (IntrinsicCamProperties)obj;
			if( !principalDistance.Equals( that.principalDistance ) ) return false;
			if( !principalPoint.Equals( that.principalPoint ) ) return false;
			if( !pixelSize.Equals( that.pixelSize ) ) return false;
			return true;
		}
		public static bool operator ==( IntrinsicCamProperties a, IntrinsicCamProperties b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( IntrinsicCamProperties a, IntrinsicCamProperties b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				principalDistance.ToBinaryStream(writer);
				principalPoint.ToBinaryStream(writer);
				pixelSize.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out principalDistance);
				Globals.UnPack(reader, out principalPoint);
				Globals.UnPack(reader, out pixelSize);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Hyperbolic model: value = A + B / (x - C).
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Coefficients of a hyperbolic model, value = A + B / (x - C)")]
	public class HyperbolicCoefficients : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. 0x1B20 to 0x1B22 follow the other CameraS value types.
		/// </summary>
		public const ushort TypeId = 0x1B22;
		TD64 a;
		[Description("Constant term A")]
		public TD64 A { get { return a; } set { a = value; } }
		TD64 b;
		[Description("Numerator B")]
		public TD64 B { get { return b; } set { b = value; } }
		TD64 c;
		[Description("Pole C")]
		public TD64 C { get { return c; } set { c = value; } }
		#region --- Construtors ---
		public HyperbolicCoefficients()
		{
			a = new TD64();
			b = new TD64();
			c = new TD64();
		} // End of HyperbolicCoefficients()
		public HyperbolicCoefficients( TD64 a, TD64 b, TD64 c )
		{
			this.a = a;
			this.b = b;
			this.c = c;
		} // End of HyperbolicCoefficients()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( HyperbolicCoefficients ) ) return base.Equals( obj );
			HyperbolicCoefficients that = (HyperbolicCoefficients)obj;
			if( !a.Equals( that.a ) ) return false;
			if( !b.Equals( that.b ) ) return false;
			if( !c.Equals( that.c ) ) return false;
			return true;
		}
		public static bool operator ==( HyperbolicCoefficients a, HyperbolicCoefficients b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( HyperbolicCoefficients a, HyperbolicCoefficients b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				a.ToBinaryStream(writer);
				b.ToBinaryStream(writer);
				c.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out a);
				Globals.UnPack(reader, out b);
				Globals.UnPack(reader, out c);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
} // End of Namespace
