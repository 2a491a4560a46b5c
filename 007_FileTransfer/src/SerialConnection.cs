/*
 * Serial-port AsyncConnection whose input and output both use the port's base stream, with a
 * background thread that watches the port and raises data-received notices. Open must come before
 * any traffic: it opens the port, waits half a second, discards whatever has arrived, then starts
 * the listener. Close closes the port first, which ends the listener loop, and then waits for that
 * thread.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Security.Permissions;

namespace FileTransfer
{
    public class SerialConnection : AsyncConnection
    {
        /// <summary>
        /// RTS is raised, and reads and writes time out after 4000 ms, so a silent device makes
        /// stream reads throw TimeoutException. Exceptions during setup are swallowed.
        /// </summary>
        public SerialConnection(String portName, int baudRate)
        {
            try
            {
                if (this.ComPort != null && this.ComPort.IsOpen)
                {
                    this.ComPort.Close();
                }

                if (!String.IsNullOrEmpty(portName))
                {
                    this.ComPort = new SerialPort(portName, baudRate);
                }

                this.ComPort.RtsEnable = true;
                this.ComPort.ReadTimeout = 4000;
                this.ComPort.WriteTimeout = 4000;
                this.ComPort.ReadBufferSize = 50000;
            }
            catch
            {
            }
        }

        public SerialPort ComPort { get; private set; }

        public override Boolean IsOpen
        {
            get { return this.ComPort.IsOpen; }
        }

        public override void Open()
        {
            this.ComPort.Open();

            this.InputStream = this.ComPort.BaseStream;
            this.OutputStream = this.ComPort.BaseStream;

            Thread.Sleep(500);

            this.ComPort.DiscardInBuffer();

            this.listenThread = new Thread(new ThreadStart(this.ListenDataReceived));
            this.listenThread.Start();
        }

        public override void Close()
        {
            this.ComPort.Close();

            // Join returns because the listener loop tests IsOpen, which the Close call just above
            // has made false.
            listenThread.Join();

            this.InputStream = null;
            this.OutputStream = null;
        }

        private void ListenDataReceived()
        {
            do
            {
                try
                {
                    // A notice is raised only once at least ReceivedBytesThreshold bytes are
                    // waiting.
                    if (this.ComPort.IsOpen && this.ComPort.BytesToRead >= this.ComPort.ReceivedBytesThreshold)
                    {
                        this.OnAsyncDataReceived();
                    }
                }
                // Close can dispose the port between the IsOpen test and the read; the loop then ends.
                catch (Exception) when (!this.ComPort.IsOpen)
                {
                }

            } while (this.ComPort.IsOpen);
        }

        private Thread listenThread;

    }
}
