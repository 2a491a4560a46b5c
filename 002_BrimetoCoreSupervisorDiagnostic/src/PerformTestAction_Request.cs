/*
 * Requests a test action, made up of one TestAction value and a TArray of TU32 values named
 * paramters. ToBinaryStream writes the action first through TrblSerializeRoot.WriteEnum and then
 * the parameter array. ParseBinaryStream reads them back in that same order, so the two methods
 * must change together. The default constructor gives TestAction.None with an empty parameter
 * array. The function id 0x12 and interface 0xFE match PerformTestAction_Response.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
// USED NAMESPACES

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Inteface function for requesting test actions.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Inteface function for requesting test actions.")]
    public class PerformTestAction_Request : DeviceRequest<PerformTestAction_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x12.
        /// </summary>
        public const Byte Id = 0x12;
        /// <summary>
        /// Streamed as an enum, so it goes through the TrblSerializeRoot helpers rather than a
        /// method of its own.
        /// </summary>
        TestAction action;
        /// <summary>
        /// Streamed after the action; its position on the wire depends on the action coming first.
        /// </summary>
        TArray<TU32> paramters;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public PerformTestAction_Request() : 
            base()
        {
            // None is the starting action for a request built without arguments.
            this.action = TestAction.None;
            // Empty rather than null, so a default request can be streamed with no parameters.
            this.paramters = new TArray<TU32>();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public PerformTestAction_Request(TestAction action, TArray<TU32> paramters) : 
            base()
        {
            // Both values are stored as supplied.
            this.action = action;
            this.paramters = paramters;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("Action that should be performed.")]
        public TestAction Action
        {
            get { return action; }
            set { action = value; }
        }

        /// <summary>
        /// The getter and setter convert between TArray&lt;TU32&gt; and TU32[], so callers work
        /// with a plain array.
        /// </summary>
        [Description("Parameters to pass to the action.")]
        public TU32[] Paramters
        {
            get { return paramters; }
            set { paramters = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x12;}}
        [Browsable(false)]
        public override string Func_Name {get {return "PerformTestAction";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// Timeout 0, matching the response.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 0;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The action comes first in the body, and the parse reads it first.
                TrblSerializeRoot.WriteEnum<TestAction>(this.action, writer);
                // The parameter array follows the action immediately.
                this.paramters.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The value ReadEnum returns is cast back to TestAction before it is stored.
                this.action = (TestAction)TrblSerializeRoot.ReadEnum<TestAction>(reader);
            // Reads the parameter array only after the action, mirroring the write order.
            Globals.UnPack(reader, out this.paramters);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // If either read throws, Parsed becomes Error, and the action may already have
                // been replaced while the parameters were not.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
