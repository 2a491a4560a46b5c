// This file is generated 25-10-2016 14:26:09.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Event RunJtagFinished
    /// </summary>
    [DeviceEvent]
    public class RunJtagFinished_Event : DeviceEventFromServer<RunJtagFinished_Event>  {

        /// <summary>
        /// Func_Id returns 34 as a literal rather than this constant, so the two must be kept
        /// equal.
        /// </summary>
        public const byte Id = 34;

        private TBool fileTransferSuccessful;
        private TU32 firmwareVersion;
        private TStringA firmwareInfo;

        /// <summary>Standard constructor</summary>
        public RunJtagFinished_Event() {
            // FirmwareVersion starts at zero and FirmwareInfo as a default string, so all three
            // fields are non-null before any write.
            fileTransferSuccessful = new TBool();
            firmwareVersion = new TU32(0);
            firmwareInfo = new TStringA();
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="fileTransferSuccessful">The value to set the data member "fileTransferSuccessful" to.</param>
        /// <param name="firmwareVersion">The value to set the data member "firmwareVersion" to.</param>
        /// <param name="firmwareInfo">The value to set the data member "firmwareInfo" to.</param>
        public RunJtagFinished_Event(TBool fileTransferSuccessful, TU32 firmwareVersion, TStringA firmwareInfo) {
            // The arguments are stored as given without null checks; a null one makes
            // ToBinaryStream throw.
            this.fileTransferSuccessful = fileTransferSuccessful;
            this.firmwareVersion = firmwareVersion;
            this.firmwareInfo = firmwareInfo;
        }


        [Description(null)]
        public TBool FileTransferSuccessful { get { return fileTransferSuccessful; } set { fileTransferSuccessful = value; }}

        [Description("Version read from Fpga after Jtag finished.")]
        public TU32 FirmwareVersion { get { return firmwareVersion; } set { firmwareVersion = value; }}

        [Description("Status after Jtag finished.")]
        public TStringA FirmwareInfo { get { return firmwareInfo; } set { firmwareInfo = value; }}




        /// <summary>Gets the Function ID</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 34; } }

        /// <summary>Gets internal event flag</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>Gets the Function Name</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "RunJtagFinished"; } }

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
                // The payload is the flag, then the version, then the text, and ParseBinaryStream
                // reads them back in exactly this order.
                fileTransferSuccessful.ToBinaryStream(writer);
                firmwareVersion.ToBinaryStream(writer);
                firmwareInfo.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parsed is only set after all three fields are read; on a failure it becomes
                // Error and the fields already read keep their new values.
                Globals.UnPack<TBool>(reader, out fileTransferSuccessful);
                Globals.UnPack<TU32>(reader, out firmwareVersion);
                Globals.UnPack<TStringA>(reader, out firmwareInfo);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }
}
