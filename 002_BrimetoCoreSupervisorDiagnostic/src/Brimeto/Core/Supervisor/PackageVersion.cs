/*
 * Holds a firmware package version as three TU16 values and moves it to and from a binary stream.
 * ToBinaryStream writes major, minor and build in that order, and ParseBinaryStream reads them
 * back in the same order, setting Parsed to Ok or Error. Equals compares the three fields, while
 * GetHashCode returns a constant.
 */
namespace Brimeto.Core.Supervisor {
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.ComponentModel;

	/// <summary>
	/// Version of a firmware package: major, minor and build number.
	/// </summary>
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PackageVersion : DeviceValueType {
		
		/// <summary>
		/// Reported by Type_Id to identify this value type.
		/// </summary>
		public const ushort TypeId = 0xFF01;
		TU16 major;
		TU16 minor;
		TU16 build;
		
		/// <summary>
		/// Each part starts as a new TU16, so a default-built instance has no null field to
		/// serialize.
		/// </summary>
		public PackageVersion() {
			major = new TU16();
			minor = new TU16();
			build = new TU16();
		}
		public PackageVersion(TU16 major, TU16 minor, TU16 build) {
			this.major = major;
			this.minor = minor;
			this.build = build;
		}

		/// <summary>
		/// Major version.
		/// </summary>
		[Description(@"Major version.")]
		public TU16 Major {
			get {
				return major;
			}
			set {
				major = value;
			}
		}

		/// <summary>
		/// Minor version.
		/// </summary>
		[Description(@"Minor version.")]
		public TU16 Minor {
			get {
				return minor;
			}
			set {
				minor = value;
			}
		}

		/// <summary>
		/// Build number.
		/// </summary>
		[Description(@"Build number.")]
		public TU16 Build {
			get {
				return build;
			}
			set {
				build = value;
			}
		}

		public override ushort Type_Id {
			get {
				return TypeId;
			}
		}
		
		public override int GetHashCode() {
			return 0;
		}
		
		public override bool Equals(object obj) {
			// Because of the as cast, subclasses of PackageVersion also compare; null or any other
			// type gives false.
			PackageVersion v = obj as PackageVersion;
			if (v == null) {
				return false;
			}
			return major.Equals(v.major) && minor.Equals(v.minor) && build.Equals(v.build);
		}
		
		/// <summary>
		/// Convert PackageVersion to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				major.ToBinaryStream(writer);
				minor.ToBinaryStream(writer);
				build.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert PackageVersion from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// The count argument is not used; exactly three TU16 values are read, in the order
				// ToBinaryStream wrote them.
				Globals.UnPack<TU16>(reader, out major);
				Globals.UnPack<TU16>(reader, out minor);
				Globals.UnPack<TU16>(reader, out build);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
