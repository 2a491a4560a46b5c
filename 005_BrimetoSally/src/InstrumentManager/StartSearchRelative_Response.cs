/*
 * Represents the reply to function 51 on interface 14, which has no payload. Serializing writes no
 * bytes, and parsing reads none before it records success. The class holds no fields, so its
 * meaning comes only from its Id, Func_Id, Func_Name and Func_InterfaceId values.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Starts a tracker search using a Window centered at telescope. A SearchComplete event will be sent when the search is done.
    /// </summary>
    [System.ComponentModel.Description("Starts a tracker search using a Window centered at telescope. A SearchComplete event will be sent when the search is done.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class StartSearchRelative_Response : DeviceResponse<StartSearchRelative_Response>
    {
        #region Constants
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 51;
        #endregion

        #region Constructors
        #region Constructor
        public StartSearchRelative_Response()
			:base()
        {

        }

        #endregion
        #endregion
        /// <summary>
        /// DefaultValueAttribute(false) agrees with the constant getter, so property grids show the
        /// value as the default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #region Meta Information
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 51;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StartSearchRelative";
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero, like the other stop and search messages in this namespace.
                return 0;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No fields, so the body is zero bytes long.
            try
            {
            }
            catch (Exception)
            {
                // this is where you want to put a break point
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Marks success without reading; count is not checked, so a reply that carries
                // unexpected bytes still counts as parsed successfully.
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // As in every message here, Failed is recorded before the exception is rethrown.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
