/*
 * Describes where one console stream of a started process goes, as a wide file name plus a flag
 * for redirecting to the output pipe, and carries it over the device protocol. ToBinaryStream
 * writes the file name, then the flag; ParseBinaryStream reads them in that order and marks Parsed
 * as Completed or Error. Equals compares both fields of an exact ConsoleTarget.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Where a console stream of a process started by RunProcess goes: to a file, or redirected to the output pipe.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ConsoleTarget : DeviceValueType
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Reported by Type_Id; the other diagnostic value types here use 0xFE01 and 0xFE02.
        /// </summary>
        public const ushort TypeId = 0xFE03;
        TStringW fileName;
        TBool redirectToOutput;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public ConsoleTarget()
        {
            // Both fields start as new default values, so a default-built instance has no null
            // field to serialize.
            this.fileName = new TStringW();
            this.redirectToOutput = new TBool();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public ConsoleTarget(TStringW fileName, TBool redirectToOutput)
        {
            this.fileName = fileName;
            this.redirectToOutput = redirectToOutput;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("Fullpath of the file to pipe to, empty for none")]
        public TStringW FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        [Description("Redirect to the output pipe instead of a file")]
        public TBool RedirectToOutput
        {
            get { return redirectToOutput; }
            set { redirectToOutput = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        public override ushort Type_Id { get { return TypeId; } }

        public override int GetHashCode()
        {
            // Same value for every instance, so objects that Equals calls equal always share a
            // hash code, even after their fields change.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            else if (obj.GetType() == typeof(ConsoleTarget))
            {
                // Reached only when the runtime type of obj is exactly ConsoleTarget; subclasses
                // and other types went to base.Equals.
                ConsoleTarget v = (ConsoleTarget)obj;
                return fileName.Equals(v.fileName) && redirectToOutput.Equals(v.redirectToOutput);
            }
            else return base.Equals(obj);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.fileName.ToBinaryStream(writer);
                this.redirectToOutput.ToBinaryStream(writer);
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
                // The count argument is unused; the file name comes first and the flag second,
                // matching the write order.
                Globals.UnPack(reader, out this.fileName);
                Globals.UnPack(reader, out this.redirectToOutput);
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion
    }
}
