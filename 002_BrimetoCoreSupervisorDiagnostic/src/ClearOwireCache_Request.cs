/*
 * Carries a request to clear the OneWire cache, optionally limited to a list of device instances,
 * and converts it to and from a binary stream. The default constructor starts with an empty device
 * list, which the property description says means all devices. The full constructor stores the
 * caller's list instead. ToBinaryStream writes that list as the whole body, and ParseBinaryStream
 * reads it back in the same position and then records the outcome in Parsed. Its function id,
 * name, interface id and timeout are identical to ClearOwireCache_Response's, and those shared
 * values are what pair the two classes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
// USED NAMESPACES
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Clear the OneWire cache for all devices or the devices specified in the request parameters.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Clear the OneWire cache for all devices or the devices specified in the request parameters.")]
    public class ClearOwireCache_Request : DeviceRequest<ClearOwireCache_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Decimal 16 is 0x10, the value Func_Id returns, so the constant and the override agree.
        /// </summary>
        public const Byte Id = 16;
        /// <summary>
        /// Set by both constructors, exposed through FilterDevices, written by ToBinaryStream and
        /// replaced by ParseBinaryStream.
        /// </summary>
        TArray<DeviceInstance> filterDevices;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public ClearOwireCache_Request() : 
            base()
        {
            // Starts as an empty array rather than null, so a request built with the default
            // constructor can be streamed at once.
            this.filterDevices = new TArray<DeviceInstance>();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public ClearOwireCache_Request(TArray<DeviceInstance> filterDevices) : 
            base()
        {
            // Stored as passed, so the caller's list becomes the request's filter.
            this.filterDevices = filterDevices;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        /// <summary>
        /// The getter and setter convert between TArray&lt;DeviceInstance&gt; and DeviceInstance[],
        /// so callers see a plain array while the field keeps the streamable type.
        /// </summary>
        [Description("no filter = all, filter devices supplied do only those.")]
        public DeviceInstance[] FilterDevices
        {
            get { return filterDevices; }
            set { filterDevices = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        /// <summary>
        /// IsInternal always returns false, and DefaultValue(false) matches that value.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Browsable(false) hides these protocol values from property grids, so only the filter
        /// shows up for editing.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id {get {return 0x10;}}
        [Browsable(false)]
        public override string Func_Name {get {return "ClearOwireCache";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// A timeout of 3, which the response reports as well.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 3;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The device list is the only payload, so the body is exactly this array's
                // serialized form.
                this.filterDevices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged and sets nothing, unlike ParseBinaryStream, which records
                // Error first.
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // Overwrites the field with the unpacked list, replacing whatever the constructor
                // set.
                Globals.UnPack(reader, out this.filterDevices);
                // Completed is set only after the unpack returns without throwing.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // Error is recorded before the rethrow, so a caller that catches the exception can
                // still read Parsed.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
