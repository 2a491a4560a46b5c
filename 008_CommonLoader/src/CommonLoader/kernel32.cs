namespace CommonLoader
{
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class representing a kernel32 for com problem.
    /// </summary>
    public static class kernel32
    {
        /// <summary>
        /// Function define to get configuration of com port.
        /// </summary>
        /// <param name="lpszName">Parameter for a com port name.</param>
        /// <param name="lpCC">Parameter for reference to structure COMMCONFIG.</param>
        /// <param name="lpdwSize">Parameter for reference to size of structure COMMCONFIG.</param>
        /// <returns>Return True, if the configuration was gotten, else return False.</returns>
        [DllImport("kernel32.dll")]
        private static extern bool GetDefaultCommConfig(
            [In] string lpszName,
            [Out,In] ref COMMCONFIG lpCC,
            ref uint lpdwSize);

        /// <summary>
        /// Scan com ports.
        /// </summary>
        /// <param name="maxComPortNumber">Parameter for maximum com port number.</param>
        /// <param name="commPorts">Reference to list of our com ports.</param>
        public static void ScanCommPorts(int maxComPortNumber, ref List<string> commPorts)
        {
            // The same structure and size variable are reused for every port; the size is passed
            // by reference, so it is set back to the structure size before each port is probed.
            kernel32.COMMCONFIG com_cnf = new kernel32.COMMCONFIG();
            uint uSize = (uint)Marshal.SizeOf(com_cnf);
            // Port numbers start at 1 and include maxComPortNumber; found names are appended to
            // the list without clearing it, so repeated scans add duplicates.
            for (int i = 1; i <= maxComPortNumber; ++i)
            {
                string portName = string.Format("COM{0}", i);
                // A port counts as present when Windows returns its default configuration; no port
                // is opened, so ports already in use by another program are still listed.
                uSize = (uint)Marshal.SizeOf(com_cnf);
                if (kernel32.GetDefaultCommConfig(portName, ref com_cnf, ref uSize))
                {
                    commPorts.Add(portName);
                }
            }
        }

        /// <summary>
        /// Define a structure of COMMCONFIG
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct COMMCONFIG
        {
            /// <summary>
            /// Parameter for the structure size, in bytes.
            /// </summary>
            public int dwSize;

            /// <summary>
            /// Parameter for specifies the structure version number.
            /// </summary>
            public short wVersion;

            /// <summary>
            /// Parameter for not used; must be set to zero.
            /// </summary>
            public short wReserved;

            /// <summary>
            /// Parameter for device control block.
            /// </summary>
            public DCB dcb;   // dcb structure

            /// <summary>
            /// Parameter for provider-defined subtype of the communications device.
            /// </summary>
            public int dwProviderSubType;

            /// <summary>
            /// Parameter for offset of the provider-defined subtype.
            /// </summary>
            public int dwProviderOffset;

            /// <summary>
            /// Parameter for size of the device-specific data, in bytes.
            /// </summary>
            public int dwProviderSize;

            /// <summary>
            /// Parameter for provider-specific configuration data.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
            public string wcProviderData;
        }

        /// <summary>
        /// Defined structure of DCB
        /// </summary>
        internal struct DCB
        {
            /// <summary>
            /// Parameter for specifies the length, in bytes, of the structure.
            /// </summary>
            public int DCBLength;

            /// <summary>
            /// Parameter for specifies the current baud rate.
            /// </summary>
            public int BaudRate;

            /// <summary>
            /// Parameter for specified bitfield.
            /// </summary>
            public int fBitField;

            /// <summary>
            /// Parameter for not currently used; must be zero.
            /// </summary>
            public short wReserved;

            /// <summary>
            /// Parameter for specifies the minimum number of bytes in use.
            /// </summary>
            public short XonLim;

            /// <summary>
            /// Parameter for specifies the maximum number of free bytes.
            /// </summary>
            public short XoffLim;

            /// <summary>
            /// Parameter for specifies the number of bits in the bytes transmitted.
            /// </summary>
            public byte ByteSize;

            /// <summary>
            /// Parameter for specifies the parity scheme to be used.
            /// </summary>
            public byte Parity;

            /// <summary>
            /// Parameter for specifies the number of stop bits to be used.
            /// </summary>
            public byte StopBits;

            /// <summary>
            /// Parameter for specifies the value of the XON character for both transmission and reception.
            /// </summary>
            public char XonChar;

            /// <summary>
            /// Parameter for specifies the value of the XOFF character for both transmission and reception.
            /// </summary>
            public char XoffChar;

            /// <summary>
            /// Parameter for specifies the value of the character used to replace bytes received with a parity error.
            /// </summary>
            public char ErrorChar;

            /// <summary>
            /// Parameter for specifies the value of the character used to signal the end of data.
            /// </summary>
            public char EofChar;

            /// <summary>
            /// Parameter for specifies the value of the character used to signal an event.
            /// </summary>
            public char EvtChar;

            /// <summary>
            /// Parameter for not currently used.
            /// </summary>
            public int wReserved1;              // reserved; do not use  
        }
    }
}
