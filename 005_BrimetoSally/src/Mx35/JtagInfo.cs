// This file is generated 25-10-2016 14:26:09.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Contains information about the Jtag device.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class JtagInfo : DeviceValueType  {

        /// <summary>
        /// Type_Id repeats 12803 as a literal rather than using this constant, so keep the two
        /// equal.
        /// </summary>
        public const ushort TypeId = 12803; // 0x3203

        /// <summary>Standard constructor</summary>
        public JtagInfo() {
            // DeviceInfo starts as the text "None" and both codes start at zero, so every field is
            // non-null before Equals or ToBinaryStream runs.
            deviceInfo = new TStringA("None");
            idCode = new TU32(0);
            userCode = new TU32(0);
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="deviceInfo">The value to set the data member "deviceInfo" to.</param>
        /// <param name="idCode">The value to set the data member "idCode" to.</param>
        /// <param name="userCode">The value to set the data member "userCode" to.</param>
        public JtagInfo(TStringA deviceInfo, TU32 idCode, TU32 userCode) {
            // The arguments are stored as given without null checks; a null one makes a later
            // Equals or ToBinaryStream throw.
            this.deviceInfo = deviceInfo;
            this.idCode = idCode;
            this.userCode = userCode;
        }

        [Description("Device type etc.")]
        public TStringA DeviceInfo { get { return deviceInfo; } set { deviceInfo = value; }}
        private TStringA deviceInfo;

        [Description("Id for device (vvvv:ffff:ffff:aaaa:aaaa:cccc:cccc:ccc1 where v = the die version number, "+
            "f = the PROM family code, a = the specific Platform Flash PROM product ID, "+
            "c = the Xilinx manufacturer's ID).")]
        public TU32 IdCode { get { return idCode; } set { idCode = value; }}
        private TU32 idCode;

        [Description("Code programmed by user.")]
        public TU32 UserCode { get { return userCode; } set { userCode = value; }}
        private TU32 userCode;




        /// <summary>Gets the Type ID</summary>
        public override ushort Type_Id { get { return 12803; } }
        //--------------------------------------------------------------------------
        // Get the HashCode of the current type
        //

        /// <summary>Gets the Hash code for this type</summary>
        public override int GetHashCode() {
            // All instances share the hash code zero, which stays consistent with Equals whatever
            // the setters change.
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
            // Only an exact JtagInfo is compared field by field; any other type goes to
            // base.Equals.
            if (obj.GetType() == typeof(JtagInfo)) {
                JtagInfo tmp = (JtagInfo)obj;

                if (!deviceInfo.Equals(tmp.deviceInfo)) {
                    return false;
                }
                if (!idCode.Equals(tmp.idCode)) {
                    return false;
                }
                if (!userCode.Equals(tmp.userCode)) {
                    return false;
                }
                return true;
            }
            else {
                return base.Equals(obj);
            }
        }

        /// <summary>Checks whether the two instances are the same</summary>
        public static bool operator == (JtagInfo a, JtagInfo b) {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
	            return true;

            // If one is null, but not the other, return false.
            if ((object)a == null)
	            return false;

            return a.Equals(b);
        }

        /// <summary>Checks whether the instances are not the same</summary>
        public static bool operator != (JtagInfo a, JtagInfo b) {
            return !(a == b);
        }


        //--------------------------------------------------------------------------
        // ToBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The string is written first, so its encoded size moves where IdCode and UserCode
                // land; ParseBinaryStream must read the same three fields in the same order.
                deviceInfo.ToBinaryStream(writer);
                idCode.ToBinaryStream(writer);
                userCode.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // If any read throws, Parsed becomes Error and the exception is rethrown, with
                // earlier fields already replaced.
                Globals.UnPack<TStringA>(reader, out deviceInfo);
                Globals.UnPack<TU32>(reader, out idCode);
                Globals.UnPack<TU32>(reader, out userCode);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }

}
