// This file is generated 12-09-2016 10:42:36.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Event UpgradeFirmwareFinished
    /// </summary>
    [Obsolete]
    [DeviceEvent]
    public class UpgradeFirmwareFinished_Event : DeviceEventFromServer<UpgradeFirmwareFinished_Event>  {

        /// <summary>
        /// Func_Id returns 33 as a literal rather than this constant, so the two must be kept
        /// equal.
        /// </summary>
        public const byte Id = 33;

        private TBool upgradeSuccessful;

        /// <summary>Standard constructor</summary>
        public UpgradeFirmwareFinished_Event() {
            // The default instance holds a default TBool, so ToBinaryStream always has a value to
            // write.
            upgradeSuccessful = new TBool();
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="upgradeSuccessful">The value to set the data member "upgradeSuccessful" to.</param>
        public UpgradeFirmwareFinished_Event(TBool upgradeSuccessful) {
            // The flag is stored as given; a null one makes ToBinaryStream throw.
            this.upgradeSuccessful = upgradeSuccessful;
        }


        [Description(null)]
        public TBool UpgradeSuccessful { get { return upgradeSuccessful; } set { upgradeSuccessful = value; }}




        /// <summary>Gets the Function ID</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 33; } }

        /// <summary>Gets internal event flag</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>Gets the Function Name</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "UpgradeFirmwareFinished"; } }

        /// <summary>
        /// Gets the Interface ID for the function interface
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 50; } }

        //--------------------------------------------------------------------------
        // ToBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // The whole payload of this event is this single flag.
                upgradeSuccessful.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // On a failed read Parsed becomes Error and the exception propagates to the
                // caller.
                Globals.UnPack<TBool>(reader, out upgradeSuccessful);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }
}
