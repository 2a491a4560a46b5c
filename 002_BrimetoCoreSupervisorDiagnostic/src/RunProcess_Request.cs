/*
 * Requests that an executable be started, carrying six values: flags, the executable path, the
 * command line, the working directory, and ConsoleTarget settings for output and for error.
 * ToBinaryStream writes them in that fixed order, and ParseBinaryStream unpacks them in the same
 * order, so adding, removing or reordering a field must change both methods alike. For example, a
 * request built with the default constructor streams six default values, flags first and
 * consoleError last. Parsed becomes Completed only once all six are read. The function id 0x13 and
 * interface 0xFE match RunProcess_Response.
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
    /// Start an exe file and send an RunProcessCompleted event when the process has exited
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Start an exe file and send an RunProcessCompleted event when the process has exited")]
    public class RunProcess_Request : DeviceRequest<RunProcess_Request>
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Equals Func_Id, 0x13.
        /// </summary>
        public const Byte Id = 0x13;
        /// <summary>
        /// First field on the wire.
        /// </summary>
        TU32 flags;
        /// <summary>
        /// Second field on the wire, a TStringW.
        /// </summary>
        TStringW applicationFullpathW;
        /// <summary>
        /// Third field on the wire.
        /// </summary>
        TStringW commandLine;
        /// <summary>
        /// Fourth field on the wire.
        /// </summary>
        TStringW workingDir;
        /// <summary>
        /// Fifth field on the wire.
        /// </summary>
        ConsoleTarget consoleOutput;
        /// <summary>
        /// Sixth and last field on the wire.
        /// </summary>
        ConsoleTarget consoleError;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public RunProcess_Request() : 
            base()
        {
            // Every field gets a fresh instance, so a default request can be serialized without
            // any field being null.
            this.flags = new TU32();
            this.applicationFullpathW = new TStringW();
            this.commandLine = new TStringW();
            this.workingDir = new TStringW();
            this.consoleOutput = new ConsoleTarget();
            this.consoleError = new ConsoleTarget();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public RunProcess_Request(TU32 flags, TStringW applicationFullpathW, TStringW commandLine, TStringW workingDir, ConsoleTarget consoleOutput, ConsoleTarget consoleError) : 
            base()
        {
            // The full constructor stores all six arguments as given, in the same order they are
            // streamed.
            this.flags = flags;
            this.applicationFullpathW = applicationFullpathW;
            this.commandLine = commandLine;
            this.workingDir = workingDir;
            this.consoleOutput = consoleOutput;
            this.consoleError = consoleError;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        /// <summary>
        /// Streamed first, even though it is described as being for future use.
        /// </summary>
        [Description("Flags used by CreateProcess (for future uses)")]
        public TU32 Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        /// <summary>
        /// The property type matches the field, so values pass through unchanged.
        /// </summary>
        [Description("Fullpath to the executable file to run")]
        public TStringW ApplicationFullpathW
        {
            get { return applicationFullpathW; }
            set { applicationFullpathW = value; }
        }

        [Description("Commandline paramaters for executable ( -i -file=funky.xml )")]
        public TStringW CommandLine
        {
            get { return commandLine; }
            set { commandLine = value; }
        }

        [Description("Working directory for the process to execute in.")]
        public TStringW WorkingDir
        {
            get { return workingDir; }
            set { workingDir = value; }
        }

        /// <summary>
        /// Typed as ConsoleTarget, which is streamed through its own ToBinaryStream and unpacked
        /// like the other fields.
        /// </summary>
        [Description("Pipe output to a file")]
        public ConsoleTarget ConsoleOutput
        {
            get { return consoleOutput; }
            set { consoleOutput = value; }
        }

        [Description("Pipe error to a file or redirect to the output pipe")]
        public ConsoleTarget ConsoleError
        {
            get { return consoleError; }
            set { consoleError = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        #region //--- STANDARD INFO ---//

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id {get {return 0x13;}}
        [Browsable(false)]
        public override string Func_Name {get {return "RunProcess";}}
        [Browsable(false)]
        public override byte Func_InterfaceId {get {return 0xFE ;}}
        /// <summary>
        /// A timeout of 3, which the response reports too.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut {get {return 3;}}
        #endregion
        #region //--- STREAMING ---//

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This write order defines the body layout; ParseBinaryStream must read in exactly
                // the same sequence.
                this.flags.ToBinaryStream(writer);
                this.applicationFullpathW.ToBinaryStream(writer);
                this.commandLine.ToBinaryStream(writer);
                this.workingDir.ToBinaryStream(writer);
                // Output target, then error target: the two ConsoleTarget values are distinguished
                // only by their position.
                this.consoleOutput.ToBinaryStream(writer);
                this.consoleError.ToBinaryStream(writer);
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
                // The read order mirrors the write order, field for field.
                Globals.UnPack(reader, out this.flags);
                Globals.UnPack(reader, out this.applicationFullpathW);
                Globals.UnPack(reader, out this.commandLine);
                Globals.UnPack(reader, out this.workingDir);
                Globals.UnPack(reader, out this.consoleOutput);
                Globals.UnPack(reader, out this.consoleError);
                // Set only after all six unpacks succeed.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                // If any unpack throws, Parsed becomes Error, and the fields read before the
                // failure keep their new values.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion

        #endregion
    }
}
