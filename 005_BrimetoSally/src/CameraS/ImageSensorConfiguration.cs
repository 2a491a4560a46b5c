/*
 * Holds an image sensor setup of horizontal and vertical pixel counts, a digital zoom factor and a
 * camera identifier, and converts it to and from a binary stream. ToBinaryStream writes the four
 * fields in a fixed order and ParseBinaryStream reads them back in that same order, so the two
 * methods must change together. Equality compares the fields one by one, and the == and !=
 * operators route through Equals after handling null references.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// ImageSensorConfiguration
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Obsolete]
	[Data]
	public class ImageSensorConfiguration : DeviceValueType
	{
		#region constants
		/// <summary>
		/// Type identifier that Type_Id returns for this value type.
		/// </summary>
		public const ushort TypeId= 0x1B02;
		#endregion //constants

		#region protected members
		TU16 xPixels;
		TU16 yPixels;
		TD32 digitalZoomFactor;
		CameraId cameraId;
		#endregion //protected members

		#region properties
		/// <summary>
		/// Number of horizontal pixels in output image
		/// </summary>
		[System.ComponentModel.Description("Number of horizontal pixels in image, Several physical pixel may correspond to a single logical pixel")]
		public TU16 XPixels
		{ 
			get { return this.xPixels;}
			set { this.xPixels = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[System.ComponentModel.Description("Number of vertical pixel rows in image, Several physical pixel may correspond to a single  logical pixel")]
		public TU16 YPixels
		{ 
			get { return this.yPixels;}
			set { this.yPixels = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[System.ComponentModel.Description("")]
		public TD32 DigitalZoomFactor
		{ 
			get { return this.digitalZoomFactor;}
			set { this.digitalZoomFactor = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[System.ComponentModel.Description("")]
		public CameraId CameraId
		{ 
			get { return this.cameraId;}
			set { this.cameraId = value; }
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
		public ImageSensorConfiguration()
		{
			this.xPixels = new TU16();
			this.yPixels = new TU16();
			this.digitalZoomFactor = new TD32();
			// Pixel counts and zoom take their types' default construction, and the camera starts
			// as IllegalCameraId until a caller sets one.
			this.cameraId = CameraId.IllegalCameraId;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ImageSensorConfiguration( TU16 xPixels, TU16 yPixels, TD32 digitalZoomFactor, CameraId cameraId )
		{
			this.xPixels = xPixels;
			this.yPixels = yPixels;
			this.digitalZoomFactor = digitalZoomFactor;
			this.cameraId = cameraId;
		}
		#endregion //constructors

		#region Operators and methods
		/// <summary>
		/// Override of GetHashCode()
		/// </summary>
		public override int GetHashCode()
		{
			// A constant hash gives every instance the same hash code, so instances that Equals
			// treats as equal always share one even after their fields change through the setters.
			return 0;
		}

		/// <summary>
		/// Override of Equals( object obj )
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null ) return false;
			// An object of any other type, a subclass included, is judged by the base class Equals
			// rather than field by field.
			if ( obj.GetType() != typeof(ImageSensorConfiguration) ) return base.Equals(obj);
			ImageSensorConfiguration cObj = (ImageSensorConfiguration)obj;
			// Fields are compared in declaration order and the first mismatch returns false; two
			// configurations that differ only in cameraId pass three checks and fail on the
			// fourth.
			if ( !( this.xPixels.Equals(cObj.xPixels) ) ) return false;
			if ( !( this.yPixels.Equals(cObj.yPixels) ) ) return false;
			if ( !( this.digitalZoomFactor.Equals(cObj.digitalZoomFactor) ) ) return false;
			if ( !( this.cameraId.Equals(cObj.cameraId) ) ) return false;
			return true;
		}

		/// <summary>
		/// operator == auto-generated (by TW_SUB)
		/// </summary>
		public static bool operator== (ImageSensorConfiguration a, ImageSensorConfiguration b)
		{
			// Two null references are equal, and a null left side with a non-null right side is
			// not; a null right side reaches Equals, which returns false for it.
			if ( (object)a == null && (object)b == null ) return true;
			if ( (object)a == null ) return false;
			return a.Equals(b);
		}
		
		/// <summary>
		/// operator != auto-generated (by TW_SUB)
		/// </summary>
		public static bool operator!= (ImageSensorConfiguration a, ImageSensorConfiguration b)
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
                // Wire order is xPixels, yPixels, digitalZoomFactor, then cameraId written as an
                // enum; reordering these lines changes the layout any reader of this stream
                // expects.
                this.xPixels.ToBinaryStream(writer);
                this.yPixels.ToBinaryStream(writer);
                this.digitalZoomFactor.ToBinaryStream(writer);
                this.cameraId.WriteEnum<CameraId>(writer);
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
                // Reads follow the write order exactly, each value unpacked straight into its
                // field.
                Globals.UnPack<TU16>(reader, out this.xPixels);
                Globals.UnPack<TU16>(reader, out this.yPixels);
                Globals.UnPack<TD32>(reader, out this.digitalZoomFactor);
                this.cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				// Parsed becomes YES only after all four fields have been read without an
				// exception.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				// A failed read marks the object ERR before rethrowing, so fields read before the
				// failure hold new values while later ones keep their old values.
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //operators and methods
	}//end ImageSensorConfiguration

}
