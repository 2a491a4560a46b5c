using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.Mx35Test
{
	/// <summary>
	/// Logic level of an IO pin.
	/// </summary>
	public enum IoPinLevel
	{
		Low = 0,
		High = 1,
	}
	/// <summary>
	/// Status of an IO pin, Active or Not Active.
	/// </summary>
	public enum IoPinStatus
	{
		NotActive = 0,
		Active = 1,
	}
	/// <summary>
	/// The eight outputs of the MAX7324.
	/// </summary>
	public enum Max7324OutputId
	{
		O0 = 0,
		O1 = 1,
		O2 = 2,
		O3 = 3,
		O4 = 4,
		O5 = 5,
		O6 = 6,
		O7 = 7,
	}
	/// <summary>
	/// The eight inputs of the MAX7324.
	/// </summary>
	public enum Max7324InputId
	{
		I0 = 0,
		I1 = 1,
		I2 = 2,
		I3 = 3,
		I4 = 4,
		I5 = 5,
		I6 = 6,
		I7 = 7,
	}
	/// <summary>
	/// A reading of a temperature sensor on the I2C bus.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Temperature read from an I2C sensor")]
	public class I2cTemperatureData : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. 0x2C01 and 0x2C02 are the EDM service value types.
		/// </summary>
		public const ushort TypeId = 0x2C02;
		TU8 address;
		[Description("I2C address of the sensor")]
		public TU8 Address { get { return address; } set { address = value; } }
		TD32 temperature;
		[Description("Temperature in Celsius")]
		public TD32 Temperature { get { return temperature; } set { temperature = value; } }
		#region --- Construtors ---
		public I2cTemperatureData()
		{
			address = new TU8();
			temperature = new TD32();
		} // End of I2cTemperatureData()
		public I2cTemperatureData( TU8 address, TD32 temperature )
		{
			this.address = address;
			this.temperature = temperature;
		} // End of I2cTemperatureData()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( I2cTemperatureData ) ) return base.Equals( obj );
			I2cTemperatureData that = (I2cTemperatureData)obj;
			if( !address.Equals( that.address ) ) return false;
			if( !temperature.Equals( that.temperature ) ) return false;
			return true;
		}
		public static bool operator ==( I2cTemperatureData a, I2cTemperatureData b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( I2cTemperatureData a, I2cTemperatureData b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				address.ToBinaryStream(writer);
				temperature.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out address);
				Globals.UnPack(reader, out temperature);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
} // End of Namespace
