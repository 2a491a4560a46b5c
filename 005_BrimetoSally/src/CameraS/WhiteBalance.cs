using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// WhiteBalance
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
	public class WhiteBalance : DeviceValueType
	{
		#region constants
		/// <summary>
		/// Returned by Type_Id to identify this record. Both ends must agree on 0x3008, so changing
		/// it breaks compatibility.
		/// </summary>
		public const ushort TypeId= 0x3008;
		#endregion //constants

		#region protected members
		TD32 red;
		TD32 green;
		TD32 blue;
		#endregion //protected members

		#region properties
		/// <summary>
		/// 1.0 corresponds to OV5642 register value 1024.
		/// </summary>
		[System.ComponentModel.Description("1.0 corresponds to OV5642 register value 1024.")]
		public TD32 Red
		{ 
			get { return this.red;}
			set { this.red = value; }
		}

		/// <summary>
		/// 1.0 corresponds to OV5642 register value 1024.
		/// </summary>
		[System.ComponentModel.Description("1.0 corresponds to OV5642 register value 1024.")]
		public TD32 Green
		{ 
			get { return this.green;}
			set { this.green = value; }
		}

		/// <summary>
		/// 1.0 corresponds to OV5642 register value 1024.
		/// </summary>
		[System.ComponentModel.Description("1.0 corresponds to OV5642 register value 1024.")]
		public TD32 Blue
		{ 
			get { return this.blue;}
			set { this.blue = value; }
		}

		/// <summary>
		/// Unique data type identifier for this value type in all the directions
		/// </summary>
		public override ushort Type_Id
		{
			get { return TypeId; }
		}
		#endregion //properties

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public WhiteBalance()
		{
			// All three channel gains start at 0 until assigned.
			this.red = new TD32(0f);
			this.green = new TD32(0f);
			this.blue = new TD32(0f);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public WhiteBalance( TD32 red, TD32 green, TD32 blue )
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
		}
		#endregion //constructors

		#region Operators and methods
		/// <summary>
		/// Override of GetHashCode()
		/// </summary>
		public override int GetHashCode()
		{
			// Every instance returns the same hash, so it never contradicts Equals whatever the
			// channel values are.
			return 0;
		}

		/// <summary>
		/// Override of Equals( object obj )
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null ) return false;
			// Derived types and unrelated types fall back to base.Equals instead of the
			// per-channel comparison.
			if ( obj.GetType() != typeof(WhiteBalance) ) return base.Equals(obj);
			WhiteBalance cObj = (WhiteBalance)obj;
			if ( !( this.red.Equals(cObj.red) ) ) return false;
			if ( !( this.green.Equals(cObj.green) ) ) return false;
			if ( !( this.blue.Equals(cObj.blue) ) ) return false;
			return true;
		}

		/// <summary>
		/// operator == auto-generated (by TW_SUB)
		/// </summary>
		public static bool operator== (WhiteBalance a, WhiteBalance b)
		{
			// Two nulls are equal, and a null left side against a non-null right is not. Otherwise
			// Equals decides, and it returns false for a null right side.
			if ( (object)a == null && (object)b == null ) return true;
			if ( (object)a == null ) return false;
			return a.Equals(b);
		}
		
		/// <summary>
		/// operator != auto-generated (by TW_SUB)
		/// </summary>
		public static bool operator!= (WhiteBalance a, WhiteBalance b)
		{
			return !(a==b);
		}

		/// <summary>
		/// 
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // Wire layout is red, green, then blue. ParseBinaryStream reads the channels in
                // the same order.
                this.red.ToBinaryStream(writer);
                this.green.ToBinaryStream(writer);
                this.blue.ToBinaryStream(writer);
			}
			catch(Exception) 
			{
				throw;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
                // count is not consulted. Exactly three TD32 values are read.
                Globals.UnPack<TD32>(reader, out this.red);
                Globals.UnPack<TD32>(reader, out this.green);
                Globals.UnPack<TD32>(reader, out this.blue);
				// YES only after all three channels are read. A failure sets ERR and rethrows.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //operators and methods
	}//end WhiteBalance

}
