/*
 * Defines five camera setting records, each exchanged with a device as a flat binary value:
 * exposure thresholds, a pixel coordinate, lens shading for one channel, one zoom level's
 * properties, and a camera's list of zoom levels. Every class follows the same pattern. It holds
 * wrapped device values in private fields and shows them as described properties in an expandable
 * property editor. It reports a fixed wire TypeId, compares field by field, writes its fields in a
 * fixed order, and reads them back in that same order. The stream carries no field names, so
 * ToBinaryStream and ParseBinaryStream must list the fields identically. CameraZoomProperties
 * nests CameraZoomLevelProperties inside a TArray, so a change to the inner layout also changes
 * the outer one.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
	/// Four luminance thresholds for automatic exposure. The inner pair bounds the target region,
	/// and the outer pair bounds the band where regulation starts, as the property descriptions
	/// state.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AutomaticExposureControlSettings : DeviceValueType
	{
		/// <summary>
		/// Wire type identifier returned by Type_Id; the five classes here use the distinct values
		/// 6934 to 6938.
		/// </summary>
		public const ushort TypeId = 6934;

		#region Constructors
		/// <summary>
		/// The defaults nest the inner region 48..56 inside the outer bounds 46..58. By the
		/// descriptions, a luminance of 57 is above the target region but has not yet crossed the
		/// outer value 58 that starts downward regulation.
		/// </summary>
		public AutomaticExposureControlSettings()
		{
			highThresholdOuterValue = new TU16(58);
			highThresholdInnerValue = new TU16(56);
			lowThresholdInnerValue = new TU16(48);
			lowThresholdOuterValue = new TU16(46);
		}
		/// <summary>
		/// Stores the given values as they are; nothing checks that the outer values lie outside
		/// the inner ones.
		/// </summary>
		public AutomaticExposureControlSettings(
			TU16 highThresholdOuterValue,
			TU16 highThresholdInnerValue,
			TU16 lowThresholdInnerValue,
			TU16 lowThresholdOuterValue)
		{
			this.highThresholdOuterValue = highThresholdOuterValue;
			this.highThresholdInnerValue = highThresholdInnerValue;
			this.lowThresholdInnerValue = lowThresholdInnerValue;
			this.lowThresholdOuterValue = lowThresholdOuterValue;
		}
		#endregion

		#region Properties
		[Description("When the luminance exceeds this value the AEC starts to regulate it down towards the inner value")]
		public TU16 HighThresholdOuterValue
		{
			get { return highThresholdOuterValue; }
			set { highThresholdOuterValue = value; }
		}

		[Description("Upper limit of the luminance target region")]
		public TU16 HighThresholdInnerValue
		{
			get { return highThresholdInnerValue; }
			set { highThresholdInnerValue = value; }
		}

		[Description("Lower limit of the luminance target region")]
		public TU16 LowThresholdInnerValue
		{
			get { return lowThresholdInnerValue; }
			set { lowThresholdInnerValue = value; }
		}

		[Description("When the luminance drops below this value the AEC starts to regulate it up towards the inner value")]
		public TU16 LowThresholdOuterValue
		{
			get { return lowThresholdOuterValue; }
			set { lowThresholdOuterValue = value; }
		}
		#endregion

		#region Override of DeviceValueType
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#endregion

		#region Override from Object
		/// <summary>
		/// Returns 0 for every instance, which stays consistent with the field-wise Equals because
		/// any two equal instances hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Requires the exact runtime type, so a subclass instance is not compared field by field.
		/// Fields are checked in declaration order, and the first mismatch returns false.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(AutomaticExposureControlSettings))
			{
				AutomaticExposureControlSettings other = (AutomaticExposureControlSettings)obj;

				if (!this.highThresholdOuterValue.Equals(other.highThresholdOuterValue))
					return false;
				if (!this.highThresholdInnerValue.Equals(other.highThresholdInnerValue))
					return false;
				if (!this.lowThresholdInnerValue.Equals(other.lowThresholdInnerValue))
					return false;
				if (!this.lowThresholdOuterValue.Equals(other.lowThresholdOuterValue))
					return false;

				return true;
			}

			// Objects of any other type, including subclasses, are left to the base class
			// comparison.
			return base.Equals(obj);
		}

		/// <summary>
		/// The casts to Object make the null checks reference comparisons instead of recursive
		/// calls to this operator. Two nulls are equal, and a null left side is unequal to anything
		/// else. Otherwise Equals decides, and it returns false for a null right side.
		/// </summary>
		public static bool operator ==(AutomaticExposureControlSettings a, AutomaticExposureControlSettings b)
		{
			if (((Object)a == null) && ((Object)b == null))
				return true;

			if ((Object)a == null)
				return false;

			return a.Equals((Object)b);
		}

		/// <summary>
		/// Defined as the exact negation of == so the two operators never disagree.
		/// </summary>
		public static bool operator !=(AutomaticExposureControlSettings a, AutomaticExposureControlSettings b)
		{
			return !(a == b);
		}
		#endregion

		#region IDeviceCommand Members

		/// <summary>Get the command serialized as binary to the given binary writer.</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch rethrows unchanged, so any write failure reaches the caller. The order
			// high outer, high inner, low inner, low outer is the wire layout and must match
			// ParseBinaryStream.
			try
			{
				highThresholdOuterValue.ToBinaryStream(writer);
				highThresholdInnerValue.ToBinaryStream(writer);
				lowThresholdInnerValue.ToBinaryStream(writer);
				lowThresholdOuterValue.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Parse the binary representation of the command to this instance added count number of bytes.</summary>
		/// <param name="reader">Binary serialized command with app class header.</param>
		/// <param name="count">Number of bytes serialized..</param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				// Reads in the same order as ToBinaryStream writes. The count argument is not
				// used; each field's own type decides how many bytes it consumes.
				Globals.UnPack(reader, out highThresholdOuterValue);
				Globals.UnPack(reader, out highThresholdInnerValue);
				Globals.UnPack(reader, out lowThresholdInnerValue);
				Globals.UnPack(reader, out lowThresholdOuterValue);
				// Parsed becomes OK only after all four values have been read.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Marks the instance as failed before rethrowing. Fields unpacked before the
				// failure keep their new values, so the instance may hold a mix of old and new
				// data.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion

		#region Private data

		/// <summary>
		/// Backing fields for the four thresholds; their declaration order matches neither
		/// constructor order nor anything the wire format depends on, only the two stream methods
		/// do.
		/// </summary>
		private TU16 highThresholdOuterValue;
		private TU16 highThresholdInnerValue;
		private TU16 lowThresholdInnerValue;
		private TU16 lowThresholdOuterValue;
		#endregion
	}


	/// <summary>
	/// A two-dimensional pixel position held as doubles. The 1-640 and 1-480 ranges in the
	/// descriptions are not enforced by this class.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Pixel : DeviceValueType
	{
		public const ushort TypeId = 6935;

		#region Constructors
		/// <summary>
		/// Both coordinates start as TD64 default values.
		/// </summary>
		public Pixel()
		{
			pixelX = new TD64();
			pixelY = new TD64();
		}
		public Pixel(
			TD64 pixelX,
			TD64 pixelY)
		{
			this.pixelX = pixelX;
			this.pixelY = pixelY;
		}
		#endregion

		#region Properties
		[Description("Pixel X. For an image that has a size of 640*480 pixel. Pixel X value can be a float value between 1-640.")]
		public TD64 PixelX
		{
			get { return pixelX; }
			set { pixelX = value; }
		}

		[Description("Pixel Y. For an image that has a size of 640*480 pixel. Pixel Y value can be a float value between 1-480.")]
		public TD64 PixelY
		{
			get { return pixelY; }
			set { pixelY = value; }
		}
		#endregion

		#region Override of DeviceValueType
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#endregion

		#region Override from Object
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(Pixel))
			{
				Pixel other = (Pixel)obj;

				if (!this.pixelX.Equals(other.pixelX))
					return false;
				if (!this.pixelY.Equals(other.pixelY))
					return false;

				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(Pixel a, Pixel b)
		{
			if (((Object)a == null) && ((Object)b == null))
				return true;

			if ((Object)a == null)
				return false;

			return a.Equals((Object)b);
		}

		public static bool operator !=(Pixel a, Pixel b)
		{
			return !(a == b);
		}
		#endregion

		#region IDeviceCommand Members

		/// <summary>Get the command serialized as binary to the given binary writer.</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// X is written before Y, and ParseBinaryStream reads them in that order.
				pixelX.ToBinaryStream(writer);
				pixelY.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Parse the binary representation of the command to this instance added count number of bytes.</summary>
		/// <param name="reader">Binary serialized command with app class header.</param>
		/// <param name="count">Number of bytes serialized..</param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out pixelX);
				Globals.UnPack(reader, out pixelY);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion

		#region Private data

		private TD64 pixelX;
		private TD64 pixelY;
		#endregion
	}


	/// <summary>
	/// Lens shading settings for one channel: signed X and Y offsets plus a variable-length list of
	/// coefficients.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class LensShadingChannelSettings : DeviceValueType
	{
		public const ushort TypeId = 6936;

		#region Constructors
		public LensShadingChannelSettings()
		{
			xOffset = new TS32(0);
			yOffset = new TS32(0);
			// Starts with an empty coefficient array. The description names eight coefficients, A
			// to F, Tx and Ty, but no count is checked here or when parsing.
			coefficients = new TArray<TD64>();
		}
		public LensShadingChannelSettings(
			TS32 xOffset,
			TS32 yOffset,
			TArray<TD64> coefficients)
		{
			this.xOffset = xOffset;
			this.yOffset = yOffset;
			this.coefficients = coefficients;
		}
		#endregion

		#region Properties
		[Description("X Offset for channel coefficients. X offset is equal to the active pixel width - real output image width)/2. 2's complement, 8th bit: sign bit.")]
		public TS32 XOffset
		{
			get { return xOffset; }
			set { xOffset = value; }
		}

		[Description("Y Offset for channel coefficients. Y offset is equal to the active line height - real output image height/2, 2's complement, 8th bit: sign bit,")]
		public TS32 YOffset
		{
			get { return yOffset; }
			set { yOffset = value; }
		}

		[Description("Lens Shading Coefficents, A to F, Tx and Ty")]
		public TD64[] Coefficients
		{
			// Converts between the wrapped TArray<TD64> field and a plain TD64[] through the casts
			// TArray provides, so property editors can work with an ordinary array.
			get { return (TD64[])coefficients; }
			set { coefficients = (TArray<TD64>)value; }
		}
		#endregion

		#region Override of DeviceValueType
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#endregion

		#region Override from Object
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LensShadingChannelSettings))
			{
				LensShadingChannelSettings other = (LensShadingChannelSettings)obj;

				if (!this.xOffset.Equals(other.xOffset))
					return false;
				if (!this.yOffset.Equals(other.yOffset))
					return false;
				// If the coefficients field was set to null through the constructor, this call
				// throws a NullReferenceException instead of returning false.
				if (!this.coefficients.Equals(other.coefficients))
					return false;

				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(LensShadingChannelSettings a, LensShadingChannelSettings b)
		{
			if (((Object)a == null) && ((Object)b == null))
				return true;

			if ((Object)a == null)
				return false;

			return a.Equals((Object)b);
		}

		public static bool operator !=(LensShadingChannelSettings a, LensShadingChannelSettings b)
		{
			return !(a == b);
		}
		#endregion

		#region IDeviceCommand Members

		/// <summary>Get the command serialized as binary to the given binary writer.</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				xOffset.ToBinaryStream(writer);
				yOffset.ToBinaryStream(writer);
				// The array goes last, after the two fixed-size offsets. Its own ToBinaryStream
				// decides how its length is carried.
				coefficients.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Parse the binary representation of the command to this instance added count number of bytes.</summary>
		/// <param name="reader">Binary serialized command with app class header.</param>
		/// <param name="count">Number of bytes serialized..</param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out xOffset);
				Globals.UnPack(reader, out yOffset);
				// Replaces the coefficient array with the one read from the stream.
				Globals.UnPack(reader, out coefficients);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion

		#region Private data

		private TS32 xOffset;
		private TS32 yOffset;
		private TArray<TD64> coefficients;
		#endregion
	}


	/// <summary>
	/// Properties of a single zoom level: the level, the sensor resolution, a scaled flag, the
	/// sensor, the two fields of view and a bundle mode.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CameraZoomLevelProperties : DeviceValueType
	{
		public const ushort TypeId = 6937;

		#region Constructors
		public CameraZoomLevelProperties()
		{
			zoomLevel = new TU8();
			// Default resolution is 3296 by 2472 pixels. The sensor defaults to IllegalCameraId,
			// so a default instance names no real camera until SensorId is set.
			widthPixels = new TU32(3296);
			heightPixels = new TU32(2472);
			scaled = new TBool();
			sensorId = CameraId.IllegalCameraId;
			horizontalFov = new TD64();
			verticalFov = new TD64();
			// BundleMode defaults to LaserOn rather than the enum's zero value.
			bundleMode = BundleMode.LaserOn;
		}
		public CameraZoomLevelProperties(
			TU8 zoomLevel,
			TU32 widthPixels,
			TU32 heightPixels,
			TBool scaled,
			CameraId sensorId,
			TD64 horizontalFov,
			TD64 verticalFov,
			BundleMode bundleMode)
		{
			this.zoomLevel = zoomLevel;
			this.widthPixels = widthPixels;
			this.heightPixels = heightPixels;
			this.scaled = scaled;
			this.sensorId = sensorId;
			this.horizontalFov = horizontalFov;
			this.verticalFov = verticalFov;
			this.bundleMode = bundleMode;
		}
		#endregion

		#region Properties
		[Description("")]
		public TU8 ZoomLevel
		{
			get { return zoomLevel; }
			set { zoomLevel = value; }
		}

		[Description("Sensor resolution width in pixels.")]
		public TU32 WidthPixels
		{
			get { return widthPixels; }
			set { widthPixels = value; }
		}

		[Description("Sensor resolutions height in pixels")]
		public TU32 HeightPixels
		{
			get { return heightPixels; }
			set { heightPixels = value; }
		}

		[Description("")]
		public TBool Scaled
		{
			get { return scaled; }
			set { scaled = value; }
		}

		[Description("")]
		public CameraId SensorId
		{
			get { return sensorId; }
			set { sensorId = value; }
		}

		[Description("")]
		public TD64 HorizontalFov
		{
			get { return horizontalFov; }
			set { horizontalFov = value; }
		}

		[Description("")]
		public TD64 VerticalFov
		{
			get { return verticalFov; }
			set { verticalFov = value; }
		}

		[Description("")]
		public BundleMode BundleMode
		{
			get { return bundleMode; }
			set { bundleMode = value; }
		}
		#endregion

		#region Override of DeviceValueType
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#endregion

		#region Override from Object
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(Object obj)
		{
			// Eight fields are compared in declaration order, including the two enums, which use
			// value equality.
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(CameraZoomLevelProperties))
			{
				CameraZoomLevelProperties other = (CameraZoomLevelProperties)obj;

				if (!this.zoomLevel.Equals(other.zoomLevel))
					return false;
				if (!this.widthPixels.Equals(other.widthPixels))
					return false;
				if (!this.heightPixels.Equals(other.heightPixels))
					return false;
				if (!this.scaled.Equals(other.scaled))
					return false;
				if (!this.sensorId.Equals(other.sensorId))
					return false;
				if (!this.horizontalFov.Equals(other.horizontalFov))
					return false;
				if (!this.verticalFov.Equals(other.verticalFov))
					return false;
				if (!this.bundleMode.Equals(other.bundleMode))
					return false;

				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(CameraZoomLevelProperties a, CameraZoomLevelProperties b)
		{
			if (((Object)a == null) && ((Object)b == null))
				return true;

			if ((Object)a == null)
				return false;

			return a.Equals((Object)b);
		}

		public static bool operator !=(CameraZoomLevelProperties a, CameraZoomLevelProperties b)
		{
			return !(a == b);
		}
		#endregion

		#region IDeviceCommand Members

		/// <summary>Get the command serialized as binary to the given binary writer.</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wrapped fields serialize themselves, while the two enum fields go through
				// WriteEnum. The sequence of eight writes is the wire layout.
				zoomLevel.ToBinaryStream(writer);
				widthPixels.ToBinaryStream(writer);
				heightPixels.ToBinaryStream(writer);
				scaled.ToBinaryStream(writer);
				Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<CameraId>(sensorId, writer);
				horizontalFov.ToBinaryStream(writer);
				verticalFov.ToBinaryStream(writer);
				Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<BundleMode>(bundleMode, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Parse the binary representation of the command to this instance added count number of bytes.</summary>
		/// <param name="reader">Binary serialized command with app class header.</param>
		/// <param name="count">Number of bytes serialized..</param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				// Mirrors ToBinaryStream exactly. The enums are read with ReadEnum and cast back
				// to their enum types at the same positions where they were written.
				Globals.UnPack(reader, out zoomLevel);
				Globals.UnPack(reader, out widthPixels);
				Globals.UnPack(reader, out heightPixels);
				Globals.UnPack(reader, out scaled);
				sensorId = (CameraId)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack(reader, out horizontalFov);
				Globals.UnPack(reader, out verticalFov);
				bundleMode = (BundleMode)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<BundleMode>(reader);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion

		#region Private data

		/// <summary>
		/// Fields in wire order; sensorId and bundleMode are plain enums, not wrapped device
		/// values.
		/// </summary>
		private TU8 zoomLevel;
		private TU32 widthPixels;
		private TU32 heightPixels;
		private TBool scaled;
		private CameraId sensorId;
		private TD64 horizontalFov;
		private TD64 verticalFov;
		private BundleMode bundleMode;
		#endregion
	}


	/// <summary>
	/// Zoom capabilities of one camera: its identifier followed by one CameraZoomLevelProperties
	/// entry per zoom level.
	/// </summary>
	[DataAttribute]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CameraZoomProperties : DeviceValueType
	{
		public const ushort TypeId = 6938;

		#region Constructors
		public CameraZoomProperties()
		{
			// Starts with IllegalCameraId and no zoom levels.
			cameraId = CameraId.IllegalCameraId;
			cameraZoomLevelProperties = new TArray<CameraZoomLevelProperties>();
		}
		public CameraZoomProperties(
			CameraId cameraId,
			TArray<CameraZoomLevelProperties> cameraZoomLevelProperties)
		{
			this.cameraId = cameraId;
			this.cameraZoomLevelProperties = cameraZoomLevelProperties;
		}
		#endregion

		#region Properties
		[Description("")]
		public CameraId CameraId
		{
			get { return cameraId; }
			set { cameraId = value; }
		}

		[Description("")]
		public CameraZoomLevelProperties[] CameraZoomLevelProperties
		{
			// Exposes the nested TArray as a plain array for editing, using the same TArray casts
			// as the lens shading coefficients.
			get { return (CameraZoomLevelProperties[])cameraZoomLevelProperties; }
			set { cameraZoomLevelProperties = (TArray<CameraZoomLevelProperties>)value; }
		}
		#endregion

		#region Override of DeviceValueType
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#endregion

		#region Override from Object
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(CameraZoomProperties))
			{
				CameraZoomProperties other = (CameraZoomProperties)obj;

				if (!this.cameraId.Equals(other.cameraId))
					return false;
				// Comparison of the zoom level list is left to TArray.Equals.
				if (!this.cameraZoomLevelProperties.Equals(other.cameraZoomLevelProperties))
					return false;

				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(CameraZoomProperties a, CameraZoomProperties b)
		{
			if (((Object)a == null) && ((Object)b == null))
				return true;

			if ((Object)a == null)
				return false;

			return a.Equals((Object)b);
		}

		public static bool operator !=(CameraZoomProperties a, CameraZoomProperties b)
		{
			return !(a == b);
		}
		#endregion

		#region IDeviceCommand Members

		/// <summary>Get the command serialized as binary to the given binary writer.</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The camera id is written first, then the array of zoom level entries in the
				// CameraZoomLevelProperties layout.
				Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				cameraZoomLevelProperties.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Parse the binary representation of the command to this instance added count number of bytes.</summary>
		/// <param name="reader">Binary serialized command with app class header.</param>
		/// <param name="count">Number of bytes serialized..</param>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				// Reads the camera id first, then the nested array, mirroring the write order. The
				// count argument is not used.
				cameraId = (CameraId)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack(reader, out cameraZoomLevelProperties);
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				// Like the other parsers, this marks Error and rethrows, leaving any already read
				// camera id in place.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion

		#region Private data

		private CameraId cameraId;
		private TArray<CameraZoomLevelProperties> cameraZoomLevelProperties;
		#endregion
	}
}
