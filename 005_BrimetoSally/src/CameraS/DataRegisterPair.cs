using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// DataRegisterPair
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
	public class DataRegisterPair : DeviceValueType
	{
		#region constants
		/// <summary>
		/// Returned by Type_Id. Both ends must use 0x1B03 for this register/value record.
		/// </summary>
		public const ushort TypeId= 0x1B03;
		#endregion //constants

		#region protected members
		/// <summary>
		/// The register and its value are both carried as strings, not numbers.
		/// </summary>
		TStringA reg;
		TStringA data;
		#endregion //protected members

		#region properties
		/// <summary>
		/// 
		/// </summary>
		[System.ComponentModel.Description("")]
		public TStringA Reg
		{ 
			get { return this.reg;}
			set { this.reg = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[System.ComponentModel.Description("")]
		public TStringA Data
		{ 
			get { return this.data;}
			set { this.data = value; }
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
		public DataRegisterPair()
		{
			// Both strings start as default TStringA instances, so a fresh pair can be packed
			// without setup.
			this.reg = new TStringA();
			this.data = new TStringA();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public DataRegisterPair( TStringA reg, TStringA data )
		{
			this.reg = reg;
			this.data = data;
		}
		#endregion //constructors

		#region Operators and methods
		/// <summary>
		/// Override of GetHashCode()
		/// </summary>
		public override int GetHashCode()
		{
			// The same hash for every instance keeps it consistent with Equals whatever the
			// strings hold.
			return 0;
		}

		/// <summary>
		/// Override of Equals( object obj )
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null ) return false;
			// Other types, subclasses included, go to base.Equals instead of comparing register
			// and value.
			if ( obj.GetType() != typeof(DataRegisterPair) ) return base.Equals(obj);
			DataRegisterPair cObj = (DataRegisterPair)obj;
			if ( !( this.reg.Equals(cObj.reg) ) ) return false;
			if ( !( this.data.Equals(cObj.data) ) ) return false;
			return true;
		}

		/// <summary>
		/// operator == auto-generated (by TW_SUB)
		/// </summary>
		public static bool operator== (DataRegisterPair a, DataRegisterPair b)
		{
			// Two nulls are equal and a null left side alone is not. Otherwise Equals decides,
			// returning false for a null right side.
			if ( (object)a == null && (object)b == null ) return true;
			if ( (object)a == null ) return false;
			return a.Equals(b);
		}
		
		/// <summary>
		/// operator != auto-generated (by TW_SUB)
		/// </summary>
		public static bool operator!= (DataRegisterPair a, DataRegisterPair b)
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
                // The register is written before the value. Reading them in the other order would
                // swap the two strings.
                this.reg.ToBinaryStream(writer);
                this.data.ToBinaryStream(writer);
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
                // count is not used. Each TStringA consumes its own length from the reader.
                Globals.UnPack<TStringA>(reader, out this.reg);
                Globals.UnPack<TStringA>(reader, out this.data);
				// YES only once both strings are read. A failure sets ERR and rethrows.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //operators and methods
	}//end DataRegisterPair

}
