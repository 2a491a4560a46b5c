// This file is generated 29-08-2016 11:43:02.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Event EvRunJtagStatus
    /// </summary>
    [DeviceEvent]
    public class EvRunJtagStatus_Event : DeviceEventFromServer<EvRunJtagStatus_Event>  {

        /// <summary>
        /// Func_Id returns 35 as a literal rather than this constant, so the two must be kept
        /// equal.
        /// </summary>
        public const byte Id = 35;

        private TBool flgErase;
        private TU8 percent;

        /// <summary>Standard constructor</summary>
        public EvRunJtagStatus_Event() {
            // Both fields get values here so a fresh event can be serialized without hitting a
            // null.
            flgErase = new TBool();
            percent = new TU8(0);
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="flgErase">The value to set the data member "flgErase" to.</param>
        /// <param name="percent">The value to set the data member "percent" to.</param>
        public EvRunJtagStatus_Event(TBool flgErase, TU8 percent) {
            // The arguments are stored as given without null checks.
            this.flgErase = flgErase;
            this.percent = percent;
        }


        [Description("Indicates erase operation in progress (false --> Prg/Verify operation)")]
        public TBool FlgErase { get { return flgErase; } set { flgErase = value; }}

        /// <summary>
        /// Nothing here limits Percent to 0 to 100; any byte value is stored, written and read back
        /// unchanged.
        /// </summary>
        [Description("Percent done of current operation (erase or prog/verify).")]
        public TU8 Percent { get { return percent; } set { percent = value; }}




        /// <summary>Gets the Function ID</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 35; } }

        /// <summary>Gets internal event flag</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>Gets the Function Name</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "EvRunJtagStatus"; } }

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
                // FlgErase goes first and Percent second, matching the read order in
                // ParseBinaryStream.
                flgErase.ToBinaryStream(writer);
                percent.ToBinaryStream(writer);
            }
            catch(Exception) {throw;}
        }

        //--------------------------------------------------------------------------
        // ParseBinaryStream
        //

        /// <summary>Serialization method.</summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parsed is only set once both fields are read; on a failure it becomes Error and
                // the exception is rethrown.
                Globals.UnPack<TBool>(reader, out flgErase);
                Globals.UnPack<TU8>(reader, out percent);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }
}
