// This file is generated 07-07-2016 14:49:21.
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Mx35
{

    /// <summary>
    /// Event FwUpdateStatus
    /// </summary>
    [DeviceEvent]
    public class FwUpdateStatus_Event : DeviceEventFromServer<FwUpdateStatus_Event>  {

        /// <summary>
        /// Func_Id returns 2 as a literal rather than this constant, so the two must be kept equal.
        /// </summary>
        public const byte Id = 2;

        private TU32 currentStage;
        private TU32 numerOfStages;
        private TU8 percentInStage;

        /// <summary>Standard constructor</summary>
        public FwUpdateStatus_Event() {
            // All three fields start as default values so a fresh event can be serialized without
            // hitting a null.
            currentStage = new TU32();
            numerOfStages = new TU32();
            percentInStage = new TU8();
        }

        /// <summary>Constructor with parameters to initialize all data members</summary>
        /// <param name="currentStage">The value to set the data member "currentStage" to.</param>
        /// <param name="numerOfStages">The value to set the data member "numerOfStages" to.</param>
        /// <param name="percentInStage">The value to set the data member "percentInStage" to.</param>
        public FwUpdateStatus_Event(TU32 currentStage, TU32 numerOfStages, TU8 percentInStage) {
            // The arguments are stored as given without null checks; a null one makes
            // ToBinaryStream throw.
            this.currentStage = currentStage;
            this.numerOfStages = numerOfStages;
            this.percentInStage = percentInStage;
        }


        /// <summary>
        /// Nothing here checks CurrentStage against NumerOfStages, or PercentInStage against 100;
        /// the values are carried as they come.
        /// </summary>
        [Description(null)]
        public TU32 CurrentStage { get { return currentStage; } set { currentStage = value; }}

        [Description(null)]
        public TU32 NumerOfStages { get { return numerOfStages; } set { numerOfStages = value; }}

        [Description(null)]
        public TU8 PercentInStage { get { return percentInStage; } set { percentInStage = value; }}




        /// <summary>Gets the Function ID</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 2; } }

        /// <summary>Gets internal event flag</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>Gets the Function Name</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "FwUpdateStatus"; } }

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
                // The payload is CurrentStage, NumerOfStages, PercentInStage in this order, and
                // ParseBinaryStream must read them the same way.
                currentStage.ToBinaryStream(writer);
                numerOfStages.ToBinaryStream(writer);
                percentInStage.ToBinaryStream(writer);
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
                // Error and the exception is rethrown.
                Globals.UnPack<TU32>(reader, out currentStage);
                Globals.UnPack<TU32>(reader, out numerOfStages);
                Globals.UnPack<TU8>(reader, out percentInStage);
                this.Parsed = ParsedStatus.Parsed;
            }
            catch(Exception) {this.Parsed = ParsedStatus.Error; throw;}
        }
    }
}
