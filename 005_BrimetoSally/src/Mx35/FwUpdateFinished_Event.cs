// This file is generated 08-07-2016 09:27:27.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Event FwUpdateFinished
    /// </summary>
    [DeviceEvent]
    public class FwUpdateFinished_Event : DeviceEventFromServer<FwUpdateFinished_Event>  {

        /// <summary>
        /// Func_Id returns 1 as a literal rather than this constant, so the two must be kept equal.
        /// </summary>
        public const byte Id = 1;

        private TBool successful;
        private TStringA debugMessage;

        /// <summary>Standard constructor</summary>
        public FwUpdateFinished_Event() {
            // Both fields get default values so a fresh event can be serialized without hitting a
            // null.
            successful = new TBool();
            debugMessage = new TStringA();
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="successful">The value to set the data member "successful" to.</param>
        /// <param name="debugMessage">The value to set the data member "debugMessage" to.</param>
        public FwUpdateFinished_Event(TBool successful, TStringA debugMessage) {
            // The arguments are stored as given without null checks; a null one makes
            // ToBinaryStream throw.
            this.successful = successful;
            this.debugMessage = debugMessage;
        }


        [Description(null)]
        public TBool Successful { get { return successful; } set { successful = value; }}

        [Description(null)]
        public TStringA DebugMessage { get { return debugMessage; } set { debugMessage = value; }}




        /// <summary>Gets the Function ID</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 1; } }

        /// <summary>Gets internal event flag</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>Gets the Function Name</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "FwUpdateFinished"; } }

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
                // Successful goes first and DebugMessage second; ParseBinaryStream reads them back
                // in this same order.
                successful.ToBinaryStream(writer);
                debugMessage.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // On a failed read Parsed becomes Error and the exception propagates, with
                // Successful possibly already replaced.
                Globals.UnPack<TBool>(reader, out successful);
                Globals.UnPack<TStringA>(reader, out debugMessage);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }
}
