// This file is generated 07-07-2016 14:49:21.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Number and name for a function and context for an OSE process.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FunctionInfo : DeviceValueType  {

        /// <summary>
        /// Type_Id returns the literal 5001 instead of this constant, so both must change together.
        /// </summary>
        public const ushort TypeId = 5001; // 0x1389

        /// <summary>Standard constructor</summary>
        public FunctionInfo() {
            // Each field starts as a default-constructed value, so Equals and ToBinaryStream never
            // meet a null field on a fresh instance.
            functionId = new TU8();
            processId = new TU32();
            processName = new TStringA();
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="functionId">The value to set the data member "functionId" to.</param>
        /// <param name="processId">The value to set the data member "processId" to.</param>
        /// <param name="processName">The value to set the data member "processName" to.</param>
        public FunctionInfo(TU8 functionId, TU32 processId, TStringA processName) {
            // The arguments are stored as given without null checks; a null here shows up later as
            // an exception in Equals or serialization.
            this.functionId = functionId;
            this.processId = processId;
            this.processName = processName;
        }

        [Description("Function number.")]
        public TU8 FunctionId { get { return functionId; } set { functionId = value; }}
        private TU8 functionId;

        [Description("Id for a OSE process, with the ose type PROCESS.")]
        public TU32 ProcessId { get { return processId; } set { processId = value; }}
        private TU32 processId;

        [Description("Name of the ose process.")]
        public TStringA ProcessName { get { return processName; } set { processName = value; }}
        private TStringA processName;




        /// <summary>Gets the Type ID</summary>
        public override ushort Type_Id { get { return 5001; } }
        //--------------------------------------------------------------------------
        // Get the HashCode of the current type
        //

        /// <summary>Gets the Hash code for this type</summary>
        public override int GetHashCode() {
            // All instances share the hash code zero, which keeps equal instances hashing equal
            // even after a setter changes a field.
            return 0;
        }



        //--------------------------------------------------------------------------
        // Equals compares the current type with another type.
        //

        /// <summary>Checks whether this instance has the same value as a specified object.</summary>
        public override bool Equals(object obj) {
            if (obj == null) {
	            return false;
            }
            // Only an exact FunctionInfo is compared field by field; a subclass or any other type
            // goes to base.Equals.
            if (obj.GetType() == typeof(FunctionInfo)) {
                FunctionInfo tmp = (FunctionInfo)obj;

                if (!functionId.Equals(tmp.functionId)) {
                    return false;
                }
                if (!processId.Equals(tmp.processId)) {
                    return false;
                }
                if (!processName.Equals(tmp.processName)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        /// <summary>Checks whether the two instances are the same</summary>
        public static bool operator == (FunctionInfo a, FunctionInfo b) {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
	            return true;

            // If one is null, but not the other, return false.
            if ((object)a == null)
	            return false;

            return a.Equals(b);
        }

        /// <summary>Checks whether the instances are not the same</summary>
        public static bool operator != (FunctionInfo a, FunctionInfo b) {
            return !(a == b);
        }


        //--------------------------------------------------------------------------
        // ToBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The record goes out as FunctionId, ProcessId, ProcessName, and ParseBinaryStream
                // must read it back in that same order.
                functionId.ToBinaryStream(writer);
                processId.ToBinaryStream(writer);
                processName.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // A failure on any field sets Parsed to Error and rethrows; fields read before it
                // already hold their new values.
                Globals.UnPack<TU8>(reader, out functionId);
                Globals.UnPack<TU32>(reader, out processId);
                Globals.UnPack<TStringA>(reader, out processName);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }

}
