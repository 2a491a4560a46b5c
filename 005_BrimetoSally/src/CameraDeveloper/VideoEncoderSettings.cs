using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.CameraDeveloper
{
    /// <summary>
    /// Video Encoder settings
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class VideoEncoderSettings: DeviceValueType
    {
        /// <summary>
        /// The Id of the type.
        /// </summary>
        public const ushort TypeId = 13057;

        /// <summary>
        /// Regulates GOP, decide I and P frames and quantum value
        /// </summary>
        private TBool internalGopControl;

        /// <summary>
        /// GOP (Group Of Pictures) size
        /// </summary>
        private TS32 frameGopSize;

        /// <summary>
        /// Quantum A2E settings for Compression
        /// </summary>
        private TS32 quantumMin;

        /// <summary>
        /// Has no summary and an empty Description; its place in the wire order is between
        /// quantumMin and intraSizeThreshold.
        /// </summary>
        private TS32 quantumMax;

        /// <summary>
        /// Threshold for throwing I frames in bytes
        /// </summary>
        private TS32 intraSizeThreshold;

        /// <summary>
        /// Current used quantum A2E settings
        /// </summary>
        private TS32 currentQuantum;

        /// <summary>
        /// Enables the Blur Filter
        /// </summary>
        private TBool enableBlurFilter;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VideoEncoderSettings()
        {
            // Defaults: a GOP size of 100, a quantum range of 35 to 40 with currentQuantum
            // starting at 35, and a 25000-byte I-frame threshold.
            internalGopControl = new TBool(true);
            frameGopSize = new TS32(100);
            quantumMin = new TS32(35);
            quantumMax = new TS32(40);
            intraSizeThreshold = new TS32(25000);
            currentQuantum = new TS32(35);
            enableBlurFilter = new TBool(true);
        }

        /// <summary>
        /// Constuctor initializing all fields.
        /// </summary>
        public VideoEncoderSettings(TBool internalGopControl, TS32 frameGopSize, TS32 quantumMin, TS32 quantumMax, TS32 intraSizeThreshold, TS32 currentQuantum, TBool enableBlurFilter)
        {
            // Values are stored as given; nothing checks that currentQuantum lies between
            // quantumMin and quantumMax.
            this.internalGopControl = internalGopControl;
            this.frameGopSize = frameGopSize;
            this.quantumMin = quantumMin;
            this.quantumMax = quantumMax;
            this.intraSizeThreshold = intraSizeThreshold;
            this.currentQuantum = currentQuantum;
            this.enableBlurFilter = enableBlurFilter;
        }

        [Description("Regulates GOP, decide I and P frames and quantum value")]
        public TBool InternalGopControl
        {
            get { return internalGopControl; }
            set { internalGopControl = value; }
        }

        [Description("GOP (Group Of Pictures) size")]
        public TS32 FrameGopSize
        {
            get { return frameGopSize; }
            set { frameGopSize = value; }
        }

        [Description("Quantum A2E settings for Compression")]
        public TS32 QuantumMin
        {
            get { return quantumMin; }
            set { quantumMin = value; }
        }

        [Description("")]
        public TS32 QuantumMax
        {
            get { return quantumMax; }
            set { quantumMax = value; }
        }

        [Description("Threshold for throwing I frames in bytes")]
        public TS32 IntraSizeThreshold
        {
            get { return intraSizeThreshold; }
            set { intraSizeThreshold = value; }
        }

        [Description("Current used quantum A2E settings")]
        public TS32 CurrentQuantum
        {
            get { return currentQuantum; }
            set { currentQuantum = value; }
        }

        [Description("Enables the Blur Filter")]
        public TBool EnableBlurFilter
        {
            get { return enableBlurFilter; }
            set { enableBlurFilter = value; }
        }

		/// <summary>
		/// Returns 13057.
		/// </summary>
		public override ushort Type_Id
		{
            // Must stay equal to TypeId; this literal is not tied to the constant.
            get { return 13057; }
		}

		/// <summary>
		/// GetHashCode.
		/// </summary>
		public override int GetHashCode()                      // Default hashcode
		{
			// Every instance hashes to 0, so equal instances always share a hash code; hashed
			// collections then depend on Equals alone.
			return 0;
		}

		/// <summary>
		/// Determines whether two VideoEncoderSettings instances are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			/* Check for null values and compare run-time types. */
			if (obj == null) return false;
			else if (obj.GetType() == typeof(VideoEncoderSettings))
			{
				VideoEncoderSettings v = (VideoEncoderSettings)obj;

				// All seven fields must match. A new field has to be added here, to both
				// constructors and to both stream methods.
				if (!internalGopControl.Equals(v.internalGopControl)) return false;
				else if (!frameGopSize.Equals(v.frameGopSize)) return false;
				else if (!quantumMin.Equals(v.quantumMin)) return false;
				else if (!quantumMax.Equals(v.quantumMax)) return false;
				else if (!intraSizeThreshold.Equals(v.intraSizeThreshold)) return false;
				else if (!currentQuantum.Equals(v.currentQuantum)) return false;
				else if (!enableBlurFilter.Equals(v.enableBlurFilter)) return false;
				else return true;
			}
			else return base.Equals(obj);
		}
  
		/// <summary>
		/// Determines if two VideoEncoderSettings objects have the same value.
		/// </summary>
		public static bool operator == (VideoEncoderSettings a, VideoEncoderSettings b)
		{
			if (((object)a == null) && ((object)b == null)) return true;
			else if ((object)a == null) return false;
			else return a.Equals(b);
		}

		/// <summary>
		/// Determines if two VideoEncoderSettings objects do not have the same value.
		/// </summary>
		public static bool operator != (VideoEncoderSettings a, VideoEncoderSettings b)
		{
			return !(a == b);
		}        
		
		/// <summary>
		/// Serializes an instance.
        /// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The wire order is fixed. ParseBinaryStream reads the fields back in exactly this
				// sequence, so reordering either side shifts every later field.
				internalGopControl.ToBinaryStream(writer);
				frameGopSize.ToBinaryStream(writer);
				quantumMin.ToBinaryStream(writer);
				quantumMax.ToBinaryStream(writer);
				intraSizeThreshold.ToBinaryStream(writer);
				currentQuantum.ToBinaryStream(writer);
				enableBlurFilter.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deserializes an instance.
        /// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// count is not used. If a later read throws, the fields unpacked before it already
				// hold their new values.
				Globals.UnPack(reader, out internalGopControl);
				Globals.UnPack(reader, out frameGopSize);
				Globals.UnPack(reader, out quantumMin);
				Globals.UnPack(reader, out quantumMax);
				Globals.UnPack(reader, out intraSizeThreshold);
				Globals.UnPack(reader, out currentQuantum);
				Globals.UnPack(reader, out enableBlurFilter);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// The status is set before the rethrow so a caller still sees Error after catching
				// the exception.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
