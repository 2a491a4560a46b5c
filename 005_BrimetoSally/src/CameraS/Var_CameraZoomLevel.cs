/*
 * Carries a camera zoom level setting as device variable 6985, holding a TArray of
 * CameraZoomProperties that is written to and read from a binary stream. ToBinaryStream hands the
 * work to the array's own serializer, and ParseBinaryStream replaces the field through
 * Globals.UnPack, so both directions rely on the TArray encoding for the element layout. Equality
 * compares the held arrays. The inherited Parsed status records whether the last parse finished or
 * failed.
 */
namespace Brimeto.Sally.CameraS
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    /// This is the Var class for exchanging ALL CameraZoomProperties
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable()]
    [Description(null)]
    public class Var_CameraZoomLevel : Devices.VariableType
    {
        
        /// <summary>
        /// Returned by Variable_Id. The sibling variables in this namespace use 6984 and 6986.
        /// </summary>
        public const ushort VariableId = 6985;
        
        /// <summary>
        /// Equals and ToBinaryStream call through this field without a null check, so it needs an
        /// instance whenever they run.
        /// </summary>
        private TArray<CameraZoomProperties> cameraZoomLevelProperties;
        
        public Var_CameraZoomLevel()
        {
            this.cameraZoomLevelProperties = new TArray<CameraZoomProperties>();
        }
        
        public Var_CameraZoomLevel(TArray<CameraZoomProperties> cameraZoomLevelProperties)
        {
            this.cameraZoomLevelProperties = cameraZoomLevelProperties;
        }
        
        [Description(null)]
        public CameraZoomProperties[] CameraZoomLevelProperties
        {
            get
            {
                // The field is a TArray but the property type is an array, so this return and the
                // setter below depend on implicit conversions between the two types.
                return this.cameraZoomLevelProperties;
            }
            set
            {
                this.cameraZoomLevelProperties = value;
            }
        }
        
        /// Unique Variable Id
        public override ushort Variable_Id
        {
            get
            {
                return Brimeto.Sally.CameraS.Var_CameraZoomLevel.VariableId;
            }
        }
        
        /// Category - default is conf
        public override ushort Category
        {
            get
            {
                // Bit value 2. The lens correction and white balance variables return 1 << 0
                // instead.
                return 1 << 1;
            }
        }
        
        /// Used to disambiguate overloaded ToBinaryStream etc
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        /// <summary>
        /// Every instance returns 0. This can never contradict the field-based Equals, but all
        /// instances share one bucket in hashed collections.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // Only an exact type match gets the field comparison. An instance of a derived type
            // goes to base.Equals instead.
            if ((obj.GetType() == typeof(Var_CameraZoomLevel)))
            {
                Var_CameraZoomLevel compare = ((Var_CameraZoomLevel)(obj));
                if ((this.cameraZoomLevelProperties.Equals(compare.cameraZoomLevelProperties) == false))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }
        
        public static bool operator ==(Var_CameraZoomLevel a, Var_CameraZoomLevel b)
        {
            // The casts to object keep these null checks from calling this operator again. Two
            // nulls are equal, and a null left side is unequal to a non-null right side. A null
            // right side with a non-null left side reaches Equals, which returns false.
            if (((object)(a) == null) 
                        && ((object)(b) == null))
            {
                return true;
            }
            if ((object)(a) == null)
            {
                return false;
            }
            return a.Equals(((object)(b)));
        }
        
        public static bool operator !=(Var_CameraZoomLevel a, Var_CameraZoomLevel b)
        {
            return (a == b) == false;
        }
        
        /// Maps this variable to a byte sequence
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.cameraZoomLevelProperties.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// Parses teh binary data in the reader and loads this data object with it.
        /// the number of elements in the Reader
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces the held array with the one UnPack reads from the stream. Parsed is set
                // only after this read completes.
                Globals.UnPack<TArray<CameraZoomProperties>>(reader, out this.cameraZoomLevelProperties);
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // On any failure the status becomes Error before the exception is rethrown, so the
                // caller gets both the exception and the flag.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
