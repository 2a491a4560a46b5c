using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// The four channels of the MCP4728 DAC.
	/// </summary>
	public enum Mcp4728Channel
	{
		ChannelA = 0,
		ChannelB = 1,
		ChannelC = 2,
		ChannelD = 3,
	}
	/// <summary>
	/// The MCP4661 on the RFE board: TempComp or ApdVolt.
	/// </summary>
	public enum RfePotentiometerId
	{
		TempComp = 0,
		ApdVolt = 1,
	}
	/// <summary>
	/// The pot inside an MCP4661: P0 or P1.
	/// </summary>
	public enum RfeInternalPotentiometerId
	{
		P0 = 0,
		P1 = 1,
	}
	/// <summary>
	/// Grey wedge: Auto regulates on the received target pulse amplitude, Manual moves only on Set commands.
	/// </summary>
	public enum GwMode
	{
		Auto = 0,
		Manual = 1,
	}
	/// <summary>
	/// One address/data pair of the deflection compensation table.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Address/data pair in the deflection compensation table")]
	public class AdrData : DeviceValueType
	{
		/// <summary>
		/// Returned by Type_Id. 0x2C01 and 0x2C02 are the EDM service value types.
		/// </summary>
		public const ushort TypeId = 0x2C01;
		TU16 address;
		[Description("Table address, 0 - 159")]
		public TU16 Address { get { return address; } set { address = value; } }
		TU32 data;
		[Description("Value to put at the address")]
		public TU32 Data { get { return data; } set { data = value; } }
		#region --- Construtors ---
		public AdrData()
		{
			address = new TU16();
			data = new TU32();
		} // End of AdrData()
		public AdrData( TU16 address, TU32 data )
		{
			this.address = address;
			this.data = data;
		} // End of AdrData()
		#endregion
		public override ushort Type_Id { get { return TypeId; } }
		#region --- Equality ---
		public override int GetHashCode() { return 0; }
		public override bool Equals( object obj )
		{
			if( obj == null ) return false;
			if( obj.GetType() != typeof( AdrData ) ) return base.Equals( obj );
			AdrData that = (AdrData)obj;
			if( !address.Equals( that.address ) ) return false;
			if( !data.Equals( that.data ) ) return false;
			return true;
		}
		public static bool operator ==( AdrData a, AdrData b )
		{
			if( (object)a == null && (object)b == null ) return true;
			if( (object)a == null ) return false;
			return a.Equals( b );
		}
		public static bool operator !=( AdrData a, AdrData b ) { return !( a == b ); }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				address.ToBinaryStream(writer);
				data.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out address);
				Globals.UnPack(reader, out data);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
} // End of Namespace
