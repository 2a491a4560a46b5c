using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.InstrumentManager
{
	/// <summary>
	/// On or off, as in the tilt compensation reply.
	/// </summary>
	public enum State
	{
		Off = 0,
		On = 1,
	}
	/// <summary>
	/// Which kind of instrument status StartInstrumentStatus sends: the one for a prism target or the one for a Dr target.
	/// </summary>
	public enum InstrumentStatusMode
	{
		Prism = 0,
		Dr = 1,
	}
	/// <summary>
	/// State of a task that can be suspended, such as a scan (Idle/Suspended).
	/// </summary>
	public enum SuspendableTaskState
	{
		Idle = 0,
		Suspended = 1,
	}
	/// <summary>
	/// Format of the points in the scan output files: spherical (angles and distance) or cartesian coordinates. No member is zero.
	/// </summary>
	public enum ScanPointFormat
	{
		Spherical = 1,
		Cartesian = 2,
	}
	/// <summary>
	/// Angular spacing between the scan points, from coarse to fine. No member is zero.
	/// </summary>
	public enum AngularScanResolution
	{
		Coarse = 1,
		Medium = 2,
		Fine = 3,
	}
	/// <summary>
	/// A direction as a horizontal and a vertical angle, both in radians.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Horizontal and vertical angle in radians")]
	public class SphericalAngle : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E81;
		TD64 hAngle;
		[Description("Horizontal angle expressed in Radians")]
		public TD64 HAngle { get { return hAngle; } set { hAngle = value; } }
		TD64 vAngle;
		[Description("Vertical angle expressed in Radians")]
		public TD64 VAngle { get { return vAngle; } set { vAngle = value; } }
		#region --- Construtors ---
		public SphericalAngle()
		{
			hAngle = new TD64();
			vAngle = new TD64();
		} // End of SphericalAngle()
		public SphericalAngle( TD64 hAngle, TD64 vAngle )
		{
			this.hAngle = hAngle;
			this.vAngle = vAngle;
		} // End of SphericalAngle()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( SphericalAngle ) ) return base.Equals( obj );
			SphericalAngle that = (SphericalAngle)obj;
			if( !hAngle.Equals( that.hAngle ) ) return false;
			if( !vAngle.Equals( that.vAngle ) ) return false;
			return true;
		}
		public static bool operator ==( SphericalAngle a, SphericalAngle b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( SphericalAngle a, SphericalAngle b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				hAngle.ToBinaryStream(writer);
				vAngle.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out hAngle);
				Globals.UnPack(reader, out vAngle);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Linear correction model: correction = C0 + C1 * temperature.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Coefficients of a linear model, correction = C0 + C1 * temperature")]
	public class CorrectionCoefficients : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E82;
		TD64 c0;
		[Description("Constant term, the correction at 0 degrees Celsius")]
		public TD64 C0 { get { return c0; } set { c0 = value; } }
		TD64 c1;
		[Description("Linear term, the change of the correction per degree Celsius")]
		public TD64 C1 { get { return c1; } set { c1 = value; } }
		#region --- Construtors ---
		public CorrectionCoefficients()
		{
			c0 = new TD64();
			c1 = new TD64();
		} // End of CorrectionCoefficients()
		public CorrectionCoefficients( TD64 c0, TD64 c1 )
		{
			this.c0 = c0;
			this.c1 = c1;
		} // End of CorrectionCoefficients()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( CorrectionCoefficients ) ) return base.Equals( obj );
			CorrectionCoefficients that = (CorrectionCoefficients)obj;
			if( !c0.Equals( that.c0 ) ) return false;
			if( !c1.Equals( that.c1 ) ) return false;
			return true;
		}
		public static bool operator ==( CorrectionCoefficients a, CorrectionCoefficients b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( CorrectionCoefficients a, CorrectionCoefficients b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				c0.ToBinaryStream(writer);
				c1.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out c0);
				Globals.UnPack(reader, out c1);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Horizontal and vertical collimation error, in radians.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Horizontal and vertical collimation errors")]
	public class CollimationError : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E83;
		TD64 ha;
		[Description("Horizontal collimation error [rad]")]
		public TD64 Ha { get { return ha; } set { ha = value; } }
		TD64 va;
		[Description("Vertical collimation error [rad]")]
		public TD64 Va { get { return va; } set { va = value; } }
		#region --- Construtors ---
		public CollimationError()
		{
			ha = new TD64();
			va = new TD64();
		} // End of CollimationError()
		public CollimationError( TD64 ha, TD64 va )
		{
			this.ha = ha;
			this.va = va;
		} // End of CollimationError()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( CollimationError ) ) return base.Equals( obj );
			CollimationError that = (CollimationError)obj;
			if( !ha.Equals( that.ha ) ) return false;
			if( !va.Equals( that.va ) ) return false;
			return true;
		}
		public static bool operator ==( CollimationError a, CollimationError b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( CollimationError a, CollimationError b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out ha);
				Globals.UnPack(reader, out va);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Offset of a beam from the center, along the x and z axes, in metres.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Translation along x and z axis")]
	public class BeamTranslation : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E84;
		TD64 x;
		[Description("Translation along the x axis [m]")]
		public TD64 X { get { return x; } set { x = value; } }
		TD64 z;
		[Description("Translation along the z axis [m]")]
		public TD64 Z { get { return z; } set { z = value; } }
		#region --- Construtors ---
		public BeamTranslation()
		{
			x = new TD64();
			z = new TD64();
		} // End of BeamTranslation()
		public BeamTranslation( TD64 x, TD64 z )
		{
			this.x = x;
			this.z = z;
		} // End of BeamTranslation()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( BeamTranslation ) ) return base.Equals( obj );
			BeamTranslation that = (BeamTranslation)obj;
			if( !x.Equals( that.x ) ) return false;
			if( !z.Equals( that.z ) ) return false;
			return true;
		}
		public static bool operator ==( BeamTranslation a, BeamTranslation b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( BeamTranslation a, BeamTranslation b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				x.ToBinaryStream(writer);
				z.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out x);
				Globals.UnPack(reader, out z);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Deflection of the beam over one facet of the deflection prism, sampled at evenly spaced positions across the facet.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Arrays that describe the deflection over one facet of the deflection prism")]
	public class DeflectionCalibrationData : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E85;
		TArray<TD64> ha;
		[Description("Horizontal deflection at evenly spaced positions over the facet [rad]")]
		public TD64[] Ha { get { return (TD64[])ha; } set { ha = (TArray<TD64>)value; } }
		TArray<TD64> va;
		[Description("Vertical deflection at evenly spaced positions over the facet [rad]")]
		public TD64[] Va { get { return (TD64[])va; } set { va = (TArray<TD64>)value; } }
		#region --- Construtors ---
		public DeflectionCalibrationData()
		{
			ha = new TArray<TD64>();
			va = new TArray<TD64>();
		} // End of DeflectionCalibrationData()
		public DeflectionCalibrationData( TArray<TD64> ha, TArray<TD64> va )
		{
			this.ha = ha;
			this.va = va;
		} // End of DeflectionCalibrationData()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( DeflectionCalibrationData ) ) return base.Equals( obj );
			DeflectionCalibrationData that = (DeflectionCalibrationData)obj;
			if( !ha.Equals( that.ha ) ) return false;
			if( !va.Equals( that.va ) ) return false;
			return true;
		}
		public static bool operator ==( DeflectionCalibrationData a, DeflectionCalibrationData b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( DeflectionCalibrationData a, DeflectionCalibrationData b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				ha.ToBinaryStream(writer);
				va.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out ha);
				Globals.UnPack(reader, out va);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Estimated number of points and time of a scan frame.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("An estimate of points and time for a scan frame")]
	public class ScanEstimation : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E86;
		TU32 points;
		[Description("Estimated number of scan points")]
		public TU32 Points { get { return points; } set { points = value; } }
		TU32 time;
		[Description("Estimated scan time in seconds")]
		public TU32 Time { get { return time; } set { time = value; } }
		#region --- Construtors ---
		public ScanEstimation()
		{
			points = new TU32();
			time = new TU32();
		} // End of ScanEstimation()
		public ScanEstimation( TU32 points, TU32 time )
		{
			this.points = points;
			this.time = time;
		} // End of ScanEstimation()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( ScanEstimation ) ) return base.Equals( obj );
			ScanEstimation that = (ScanEstimation)obj;
			if( !points.Equals( that.points ) ) return false;
			if( !time.Equals( that.time ) ) return false;
			return true;
		}
		public static bool operator ==( ScanEstimation a, ScanEstimation b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( ScanEstimation a, ScanEstimation b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				points.ToBinaryStream(writer);
				time.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out points);
				Globals.UnPack(reader, out time);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Settings of the Dr (reflectorless) target.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Dr target settings")]
	public class DrTarget : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E87;
		TBool laserPointer;
		[Description("True if the laser pointer is on while the Dr target is active")]
		public TBool LaserPointer { get { return laserPointer; } set { laserPointer = value; } }
		#region --- Construtors ---
		public DrTarget()
		{
			laserPointer = new TBool(false);
		} // End of DrTarget()
		public DrTarget( TBool laserPointer )
		{
			this.laserPointer = laserPointer;
		} // End of DrTarget()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( DrTarget ) ) return base.Equals( obj );
			DrTarget that = (DrTarget)obj;
			if( !laserPointer.Equals( that.laserPointer ) ) return false;
			return true;
		}
		public static bool operator ==( DrTarget a, DrTarget b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( DrTarget a, DrTarget b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				laserPointer.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out laserPointer);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Settings of the Dr (reflectorless) target with the power and flashing of the laser pointer.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Dr target settings, with more properties on the laserpointer")]
	public class DrTarget2 : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E88;
		LaserPointerInternal.PowerMode laserPointerPower;
		[Description("Power of the laser pointer while the Dr target is active")]
		public LaserPointerInternal.PowerMode LaserPointerPower { get { return laserPointerPower; } set { laserPointerPower = value; } }
		LaserPointerInternal.FlashingMode laserPointerFlashing;
		[Description("Flashing of the laser pointer while the Dr target is active")]
		public LaserPointerInternal.FlashingMode LaserPointerFlashing { get { return laserPointerFlashing; } set { laserPointerFlashing = value; } }
		#region --- Construtors ---
		public DrTarget2()
		{
			laserPointerPower = LaserPointerInternal.PowerMode.Off;
			laserPointerFlashing = LaserPointerInternal.FlashingMode.Steady;
		} // End of DrTarget2()
		public DrTarget2( LaserPointerInternal.PowerMode laserPointerPower, LaserPointerInternal.FlashingMode laserPointerFlashing )
		{
			this.laserPointerPower = laserPointerPower;
			this.laserPointerFlashing = laserPointerFlashing;
		} // End of DrTarget2()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( DrTarget2 ) ) return base.Equals( obj );
			DrTarget2 that = (DrTarget2)obj;
			if( !laserPointerPower.Equals( that.laserPointerPower ) ) return false;
			if( !laserPointerFlashing.Equals( that.laserPointerFlashing ) ) return false;
			return true;
		}
		public static bool operator ==( DrTarget2 a, DrTarget2 b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( DrTarget2 a, DrTarget2 b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<LaserPointerInternal.PowerMode>(laserPointerPower, writer);
				TrblSerializeRoot.WriteEnum<LaserPointerInternal.FlashingMode>(laserPointerFlashing, writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				laserPointerPower = TrblSerializeRoot.ReadEnum<LaserPointerInternal.PowerMode>(reader);
				laserPointerFlashing = TrblSerializeRoot.ReadEnum<LaserPointerInternal.FlashingMode>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// The prism target: its constant and whether the instrument locks on it (autolock) or it is aimed at manually.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Prism target (manual/autolock)")]
	public class PrismTarget : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E89;
		TD64 prismConstant;
		[Description("Prism constant [m]")]
		public TD64 PrismConstant { get { return prismConstant; } set { prismConstant = value; } }
		TBool autolock;
		[Description("True for autolock, false for a manually aimed prism")]
		public TBool Autolock { get { return autolock; } set { autolock = value; } }
		#region --- Construtors ---
		public PrismTarget()
		{
			prismConstant = new TD64();
			autolock = new TBool(false);
		} // End of PrismTarget()
		public PrismTarget( TD64 prismConstant, TBool autolock )
		{
			this.prismConstant = prismConstant;
			this.autolock = autolock;
		} // End of PrismTarget()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( PrismTarget ) ) return base.Equals( obj );
			PrismTarget that = (PrismTarget)obj;
			if( !prismConstant.Equals( that.prismConstant ) ) return false;
			if( !autolock.Equals( that.autolock ) ) return false;
			return true;
		}
		public static bool operator ==( PrismTarget a, PrismTarget b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( PrismTarget a, PrismTarget b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				prismConstant.ToBinaryStream(writer);
				autolock.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out prismConstant);
				Globals.UnPack(reader, out autolock);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// The reflective target to use: its constant, autolock or manual, and which target it is.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Reflective target to use in a measurement")]
	public class PrismTarget2 : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. The InstrumentManager value types use 0x0E81 to 0x0E8A, one each.
		/// </summary>
		public const ushort TypeId = 0x0E8A;
		TD64 prismConstant;
		[Description("Prism constant [m]")]
		public TD64 PrismConstant { get { return prismConstant; } set { prismConstant = value; } }
		TBool autolock;
		[Description("True for autolock, false for a manually aimed prism")]
		public TBool Autolock { get { return autolock; } set { autolock = value; } }
		TU32 targetId;
		[Description("Identifies the type of reflective target")]
		public TU32 TargetId { get { return targetId; } set { targetId = value; } }
		#region --- Construtors ---
		public PrismTarget2()
		{
			prismConstant = new TD64();
			autolock = new TBool(false);
			targetId = new TU32();
		} // End of PrismTarget2()
		public PrismTarget2( TD64 prismConstant, TBool autolock, TU32 targetId )
		{
			this.prismConstant = prismConstant;
			this.autolock = autolock;
			this.targetId = targetId;
		} // End of PrismTarget2()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( PrismTarget2 ) ) return base.Equals( obj );
			PrismTarget2 that = (PrismTarget2)obj;
			if( !prismConstant.Equals( that.prismConstant ) ) return false;
			if( !autolock.Equals( that.autolock ) ) return false;
			if( !targetId.Equals( that.targetId ) ) return false;
			return true;
		}
		public static bool operator ==( PrismTarget2 a, PrismTarget2 b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( PrismTarget2 a, PrismTarget2 b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				prismConstant.ToBinaryStream(writer);
				autolock.ToBinaryStream(writer);
				targetId.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out prismConstant);
				Globals.UnPack(reader, out autolock);
				Globals.UnPack(reader, out targetId);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
} // End of Namespace
