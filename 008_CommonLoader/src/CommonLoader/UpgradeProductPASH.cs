/*
 * Runs a firmware upgrade of a receiver over one shared serial port, mixing text commands with a
 * binary file-transfer channel. The expected order is: GetPowerSupply checks power,
 * UploadTarFileToSP copies the local tar file to receiver memory and verifies its size,
 * StartUpgrade launches the upgrade and waits for the reboot answer, WaitAndRequestRID waits a
 * model-specific time and polls until the receiver answers again, and RequestAlarms and
 * CheckVersion then check the result. The static Communication port is closed while the
 * file-transfer connection uses the same port name and baud rate, and reopened for text commands.
 * Failures are recorded in the shared myError and myMessage fields, progress is kept in
 * myProgress, and myCancel is polled by every waiting loop.
 */
namespace CommonLoader
{
    using FileTransfer;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Timers;

    /// <summary>
    /// One instance covers one upgrade session for one tar file; its fields carry error, cancel and
    /// progress state from one step to the next, so the steps are meant to be called in sequence on
    /// the same object.
    /// </summary>
    public class UpgradeProductPASH
    {
        /// <summary>
        /// Polled by the upload, log and RID wait loops; it is passed by value into each command
        /// call, so a change only reaches the next call, not one already running.
        /// </summary>
        private bool myCancel = false;
        public bool MyCancel
        {
            get { return this.myCancel; }
            set { this.myCancel = value; }
        }

        /// <summary>
        /// Holds the text of the most recent failure; each failing step overwrites it, except the
        /// port-close failure in WaitAndRequestRID, which appends to it.
        /// </summary>
        private string myMessage = "";
        public string MyMessage
        {
            get { return this.myMessage; }
            set { this.myMessage = value; }
        }

        /// <summary>
        /// Set by any failing step; only WaitAndRequestRID clears it, so a success check that reads
        /// this flag also sees failures from earlier calls.
        /// </summary>
        private bool myError = false;
        public bool MyError
        {
            get { return this.myError; }
            set { this.myError = value; }
        }

        /// <summary>
        /// Raised with progress values below 100 from transfer progress events and timer ticks; it
        /// is invoked directly, so a handler must be attached before UploadTarFileToSP or
        /// WaitAndRequestRID run.
        /// </summary>
        public event OnReportProgressCallback OnReportProgress;

        /// <summary>
        /// Tells the Completed handler whether the finished copy was the tar upload (record errors
        /// and jump progress) or the log download (only end the wait).
        /// </summary>
        private bool myIsUploadTransfer = true;
        private System.Timers.Timer timer_upgrade = null;
        private bool myTimerUpgradeEnd = false;
        /// <summary>
        /// Counts timer ticks; the tick handler ends the wait once ticks times the interval exceeds
        /// the duration, for example 91 ticks of 3 s gives 273 &gt; 270.
        /// </summary>
        private int myCounterTimerUpgradeCounter = 0;
        private int myTimerUpgradeInterval = 0;
        private int myTimerUpgradeDuration = 0;
        /// <summary>
        /// Percentage shown to the caller, starting at 1 and carried across the upload and the
        /// reboot wait.
        /// </summary>
        private int myProgress = 1;
        public int MyProgress
        {
            get { return this.myProgress; }
            set { this.myProgress = value; }
        }
        /// <summary>
        /// Progress window for the upload: UploadTarFileToSP sets the end 50 points above the
        /// current value, for example 1 to 51.
        /// </summary>
        private int myProgressStart = 0;
        private int myProgressEnd = 0;

        private Device mySp4Device = null;
        private AsyncConnection myReceiverConnection = null;
        private RemoteFileOperation myRemoteFileCopyOperation = null;
        /// <summary>
        /// Set by the Completed handler and polled by the upload and log wait loops; GetUploadLog
        /// clears it before starting.
        /// </summary>
        private bool myRemoteCopyFileComplete = false;

        private string myTarFileNameToTransfer = "";
        private string myTarPathNameToTransfer = "";
        private string myUploadLogToTransfer = "uploading";

        /// <summary>
        /// Only stores the folder and file name; their existence is checked when the upload starts.
        /// </summary>
        public UpgradeProductPASH(string firmwarePath, string firmwareFile)
        {
            this.myTarPathNameToTransfer = firmwarePath;
            this.myTarFileNameToTransfer = firmwareFile;
        }

        /// <summary>
        /// Sends the power request and reads the comma-separated answer. Field 2 is the power
        /// status: "2" sets external DC with capacity from field 7. "1" or "0" sums field 5, plus
        /// field 6 for SP80, capped at 100. For example, 60 and 55 on an SP80 give 115, which is
        /// capped to 100. Any other status leaves both ref values as the caller passed them.
        /// Parsing uses the invariant culture so that "." is read as the decimal point.
        /// </summary>
        public bool GetPowerSupply(ref bool isExternalDC, ref double capacity)
        {
            CultureInfo currentCulture;
            string sAnswer;
            string[] sPwr;

            if (Communication.MySerialPort.IsOpen)
            {
                currentCulture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                try
                {
                    if (Communication.MyPASHCommands.RequestPowerParameters(Communication.MySerialPort, this.myCancel) != Commands.CommandResultsEnum.OK)
                    {
                        this.myMessage = "PWR request failed.";
                        this.myError = true;
                    }
                    else
                    {
                        // A short answer makes the field indexing throw IndexOutOfRangeException,
                        // and a non-numeric field makes Convert throw; both are caught below and
                        // reported as errors.
                        sAnswer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                        sPwr = sAnswer.Split(',');

                        if (sPwr[2] == "2")//Power status: 2=External DC
                        {
                            isExternalDC = true;
                            capacity = Convert.ToDouble(sPwr[7]);
                        }
                        else
                        {
                            if (sPwr[2] == "1" || sPwr[2]=="0")//External battery //Powered by internal battery
                            {
                                isExternalDC = false;
                                capacity = 0.0;
                                if (sPwr[5] != "")
                                {
                                    capacity += Convert.ToDouble(sPwr[5]);
                                }
                                if (Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80)
                                {
                                    if (sPwr[6] != "")
                                    {
                                        capacity += Convert.ToDouble(sPwr[6]);
                                    }
                                }
                                if (capacity > 100.0)
                                {
                                    capacity = 100.0;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    this.myMessage = e.Message;
                    this.myError = true;
                }
                finally
                {
                    // Restores the caller's culture on every path, including exceptions.
                    Thread.CurrentThread.CurrentCulture = currentCulture;
                }
            }
            else
            {
                this.myMessage = "COM Closed.";
                this.myError = true;
            }

            // Because myError is not cleared at the start, an error left by an earlier step also
            // makes this return false.
            if (myError)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the tar file to receiver path 0\&lt;name&gt; through a Sp4Device over a
        /// SerialConnection, busy-waiting until the Completed handler fires. It then reopens the
        /// command port, lists the files on memory 0 and requires an entry with the same name and
        /// the same byte count as the local file. It returns false on a missing local file,
        /// transfer exception, transfer error, cancellation, missing entry or size mismatch.
        /// </summary>
        public bool UploadTarFileToSP()
        {
            string sDeviceItemPath = "0\\" + this.myTarFileNameToTransfer;
            long filesSize = 0;
            this.myIsUploadTransfer = true;

            if (!File.Exists(Path.Combine(this.myTarPathNameToTransfer, this.myTarFileNameToTransfer)))
            {
                this.myError = true;
                this.myMessage = string.Format("Upgrade file is not present: {0}.", Path.Combine(this.myTarPathNameToTransfer, this.myTarFileNameToTransfer));
                return false;
            }

            // The transfer progress handler maps 0 to 100 percent onto this 50-point window.
            myProgressStart = myProgress;
            myProgressEnd = myProgressStart + 50;

            // The command port must be closed so the file-transfer connection can open the same
            // port itself.
            if (Communication.MySerialPort.IsOpen)
            {
                Communication.MySerialPort.Close();
            }

            try
            {
                this.myReceiverConnection = new FileTransfer.SerialConnection(Communication.MySerialPort.PortName, Communication.MySerialPort.BaudRate);
                FileInfo fi = new FileInfo(Path.Combine(this.myTarPathNameToTransfer, this.myTarFileNameToTransfer));
                filesSize = fi.Length;
                mySp4Device = new Sp4Device(myReceiverConnection);
                mySp4Device.Connect();
                FileTransfer.RemoteFileInfo rInfo = new FileTransfer.RemoteFileInfo(mySp4Device, FileTransfer.RemoteFileTypeEnum.File, sDeviceItemPath, filesSize, new DateTime());

                myRemoteFileCopyOperation = new RemoteFileCopy(fi, rInfo);
                // Handlers are attached before Start so the first progress and completion events
                // reach this object.
                this.myRemoteFileCopyOperation.Completed += new EventHandler<RemoteFileOperationCompletedEventArgs>(this.remoteFileCopyOperation_Completed);
                this.myRemoteFileCopyOperation.ProgressChanged += new EventHandler<RemoteFileOperationProgressEventArgs>(this.remoteFileCopyOperation_ProgressChanged);

                myRemoteFileCopyOperation.Start();
                // This loop spins without sleeping until Completed sets the flag. On cancel it
                // cancels the copy and closes the connection, but it still exits only once
                // Completed has been raised.
                do
                {
                    if (myCancel)
                    {
                        myRemoteFileCopyOperation.Cancel();
                        myReceiverConnection.Close();
                        Thread.Sleep(500);
                    }
                }
                while (this.myRemoteCopyFileComplete == false);
                // The Completed handler sets the flag before recording an error, and this pause
                // comes before myError is read below.
                Thread.Sleep(500);
            }
            catch (Exception e)
            {
                this.myError = true;
                this.myMessage = e.Message;
            }
            finally
            {
                if (mySp4Device != null)
                {
                    mySp4Device.Disconnect();
                }
            }

            // Verification is skipped when the copy failed or was cancelled.
            if (myError || myCancel)
            {
                return false;
            }


            // The command port is reopened for the file list request, with 200 ms to settle before
            // sending.
            if (!Communication.MySerialPort.IsOpen)
            {
                Communication.MySerialPort.Open();
                Thread.Sleep(200);
            }

            //Check if the tar file is in the receiver
            if (Communication.MyPASHCommands.RequestFilesList(Communication.MySerialPort, this.myCancel, 0) != Commands.CommandResultsEnum.OK)
            {
                this.myMessage = "Request FIL,LST failed.";
                this.myError = true;
            }
            else
            {
                // The answer holds one CRLF-separated line per record. A 5-field line whose fourth
                // field is "0" is taken as no file on the receiver. A 9-field line carries the
                // file name in field 5 and the size in field 6.
                string sAnswer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                string[] sAnswerLines = sAnswer.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                bool bNoFile = true;
                string sFileSize = "";
                // bNoFile is reset on every line, so it stays true only when the loop breaks on
                // the 5-field "0" line. If no line matches, sFileSize stays empty and the size
                // error below is reported.
                foreach (string sLine in sAnswerLines)
                {
                    string[] sSplit = sLine.Split(',');
                    bNoFile = false;
                    if ((sSplit.Length == 5) && (sSplit[3] == "0"))
                    {
                        bNoFile = true;
                        break;
                    }

                    if (sSplit.Length == 9)
                    {
                        if (sSplit[5] == this.myTarFileNameToTransfer)
                        {
                            sFileSize = sSplit[6];
                            break;
                        }
                    }
                }

                if (bNoFile)
                {
                    this.myMessage = "Copy failed. No upgrade file in the receiver.";
                    this.myError = true;
                }
                else if (sFileSize == string.Empty)
                {
                    this.myMessage = "Copy failed. Fail to get the upgrade file size in the receiver.";
                    this.myError = true;
                }
                else if (sFileSize != filesSize.ToString())
                {
                    this.myMessage = string.Format("Copy failed. Wrong upgrade file size in the receiver ({0} bytes instead of {1}).", sFileSize, filesSize.ToString());
                    this.myError = true;
                }
            }

            if (myError || myCancel)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the command port if needed and sends the upgrade request naming the tar file. It
        /// then reads answers until one contains the REBOOT reply for that exact file name, a FAIL
        /// reply arrives, cancel is set or three reads return nothing. On success it closes the
        /// port so WaitAndRequestRID can reopen it.
        /// </summary>
        public bool StartUpgrade()
        {
            try
            {
                if (!Communication.MySerialPort.IsOpen)
                {
                    Communication.MySerialPort.Open();
                    Thread.Sleep(200);
                }
            }
            catch (Exception e)
            {
                this.myMessage = "Fail to open COM: " + e.Message;
                this.myError = true;
                return false;
            }

            try
            {
                if (Communication.MyPASHCommands.RequestUpgrade(Communication.MySerialPort, myCancel, this.myTarFileNameToTransfer) != Commands.CommandResultsEnum.OK)
                {
                    this.myMessage = "Request upgrade failed";
                    this.myError = true;
                    return false;
                }

                // Only reads that return no answer count toward the limit of three; answers that
                // match neither reply keep the loop going without counting.
                int iCpt = 0;
                do
                {
                    if (!Communication.MyPASHCommands.GetAnswer(myCancel, 20))
                    {
                        iCpt++;
                        continue;
                    }

                    string sAnswer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                    if (sAnswer.Contains(string.Format("$PASHR,UPL,REBOOT,{0}", this.myTarFileNameToTransfer)))
                    {
                        break;
                    }
                    else if (sAnswer.Contains("$PASHR,UPL,FAIL"))
                    {
                        this.MyMessage = "Fail to launch upgrade. File not found on internal memory";
                        this.myError = true;
                        return false;
                    }
                }
                while (iCpt < 3 && myCancel == false);
                // Cancellation returns false without setting myError or a message.
                if (myCancel)
                {
                    return false;
                }
                if (iCpt >= 3)
                {
                    this.myError = true;
                    this.MyMessage = string.Format("No answer to launch upgrade (time out).");
                    return false;
                }

                Debug.WriteLine("COM CLOSE");
                Communication.MySerialPort.Close();
            }
            catch (Exception e)
            {
                this.myMessage = "Request upgrade failed: " + e.Message;
                this.myError = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Waits for the receiver to come back after the upgrade, then reads its identity into
        /// RIDElements. A timer chosen by model advances progress and sets myTimerUpgradeEnd after
        /// a fixed duration, while this thread first blocks for a model-specific time. It then
        /// reopens the port and sends RID until one answers OK or the timer ends. Next it makes up
        /// to 10 attempts to suspend output, request RID and parse an answer with at least 9 comma
        /// fields. Models outside the listed cases return false with no message.
        /// </summary>
        public bool WaitAndRequestRID(ref string[] RIDElements)
        {
            // Both are reset because the timer handler uses them to decide when the overall wait
            // ends.
            myTimerUpgradeEnd = false;
            myCounterTimerUpgradeCounter = 0;
            Debug.WriteLine("WaitAndRequestRID");

            switch (Communication.MyDetectingSettings.ModelName)
            {
                case Receiver.ProductTypesEnum.MBOne:
                case Receiver.ProductTypesEnum.MBTwo:
                    // With 3 s ticks and 270 s duration, the wait ends on the 91st tick (273 s),
                    // after a fixed 100 s block here.
                    myTimerUpgradeInterval = 3;//every 3 seconds
                    myTimerUpgradeDuration = 4 * 60 + 30;
                    // System.Timers.Timer raises Elapsed on a thread-pool thread, so progress
                    // keeps advancing while this thread sleeps.
                    timer_upgrade = new System.Timers.Timer(3 * 1000);
                    timer_upgrade.Enabled = true;
                    timer_upgrade.Elapsed += new ElapsedEventHandler(timer_upgrade_Elapsed);
                    timer_upgrade.Start();

                    Thread.Sleep(100 * 1000);
                    break;

                case Receiver.ProductTypesEnum.SP60:
                case Receiver.ProductTypesEnum.SMAXGEO:
                case Receiver.ProductTypesEnum.R4s:
                case Receiver.ProductTypesEnum.SPS785:
                case Receiver.ProductTypesEnum.R4sLE:
                    // With 4 s ticks and 180 s duration, the wait ends on the 46th tick (184 s).
                    // With an unknown port type, the 3-minute sleep below covers the whole
                    // duration.
                    myTimerUpgradeInterval = 4;//every 4 seconds
                    myTimerUpgradeDuration = 3 * 60;
                    timer_upgrade = new System.Timers.Timer(4 * 1000);
                    timer_upgrade.Enabled = true;
                    timer_upgrade.Elapsed += new ElapsedEventHandler(timer_upgrade_Elapsed);
                    timer_upgrade.Start();

                    if (Communication.MySerialPortType == Receiver.SerialPortTypesEnum.Unknown)
                    {
                        Thread.Sleep(3 * 60 * 1000);
                    }
                    else if (Communication.MySerialPortType == Receiver.SerialPortTypesEnum.USB)
                    {
                        // Over USB the port name is watched instead of sleeping: first until it is
                        // present, then until it disappears, then until it is back. Each loop also
                        // stops on cancel or when the timer ends.
                        Thread.Sleep(30 * 1000);
                        do
                        {
                            Thread.Sleep(500);
                        }
                        while ((IsUSBPortAvailable() == false) && (myCancel == false) && (myTimerUpgradeEnd == false));
                        Debug.WriteLine("Port is available.");

                        do
                        {
                            Thread.Sleep(200);
                        }
                        while ((IsUSBPortAvailable()) && (myCancel == false) && (myTimerUpgradeEnd == false));
                        Debug.WriteLine("Port NOT available.");

                        do
                        {
                            Thread.Sleep(500);
                        }
                        while ((IsUSBPortAvailable() == false) && (myCancel == false) && (myTimerUpgradeEnd == false));
                        Debug.WriteLine("Port is available.");
                    }
                    else
                    {
                        Thread.Sleep(50 * 1000);
                    }
                    break;

                case Receiver.ProductTypesEnum.SP80:
                    // With 12 s ticks and 780 s duration, the wait ends on the 66th tick (792 s),
                    // after a fixed 510 s block.
                    myTimerUpgradeInterval = 12;//every 12 seconds
                    myTimerUpgradeDuration = 13 * 60;
                    timer_upgrade = new System.Timers.Timer(12 * 1000);
                    timer_upgrade.Enabled = true;
                    timer_upgrade.Elapsed += new ElapsedEventHandler(timer_upgrade_Elapsed);
                    timer_upgrade.Start();

                    Thread.Sleep(8 * 60 * 1000 + 30 * 1000);
                    break;

                case Receiver.ProductTypesEnum.BP4:
                case Receiver.ProductTypesEnum.MPS865:
                case Receiver.ProductTypesEnum.FAZA2:
                    // With 6 s ticks and 360 s duration, the wait ends on the 61st tick (366 s).
                    // Non-USB ports block 4 minutes, and USB ports use the same appear, disappear,
                    // appear watch after 40 s.
                    myTimerUpgradeInterval = 6;//every 6 seconds
                    myTimerUpgradeDuration = 6 * 60;
                    timer_upgrade = new System.Timers.Timer(6 * 1000);
                    timer_upgrade.Enabled = true;
                    timer_upgrade.Elapsed += new ElapsedEventHandler(timer_upgrade_Elapsed);
                    timer_upgrade.Start();

                    if (Communication.MySerialPortType != Receiver.SerialPortTypesEnum.USB)
                    {
                        Thread.Sleep(4 * 60 * 1000);
                    }
                    else if (Communication.MySerialPortType == Receiver.SerialPortTypesEnum.USB)
                    {
                        Thread.Sleep(40 * 1000);
                        do
                        {
                            Thread.Sleep(500);
                        }
                        while ((IsUSBPortAvailable() == false) && (myCancel == false) && (myTimerUpgradeEnd == false));
                        Debug.WriteLine("Port is available.");

                        do
                        {
                            Thread.Sleep(200);
                        }
                        while ((IsUSBPortAvailable()) && (myCancel == false) && (myTimerUpgradeEnd == false));
                        Debug.WriteLine("Port NOT available.");

                        do
                        {
                            Thread.Sleep(500);
                        }
                        while ((IsUSBPortAvailable() == false) && (myCancel == false) && (myTimerUpgradeEnd == false));
                        Debug.WriteLine("Port is available.");
                    }
                    else
                    {
                        Thread.Sleep(60 * 1000);
                    }
                    break;

                // Returns before any timer is created, which is why every path reaching the Stop
                // call below has one.
                default:
                    return false;
            }
            // myError is cleared on each attempt, so only an exception in the last attempt counts.
            // When RID answers OK, the end flag is set and continue jumps to the loop test, which
            // exits with the port still open. A non-OK answer closes the port and retries at once
            // unless the 15 s wait applies.
            do
            {
                myError = false;
                if ((Communication.MySerialPortType == Receiver.SerialPortTypesEnum.Unknown) ||
                    (Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80))
                {
                    // Unknown port types and SP80 wait 15 s before every attempt.
                    Thread.Sleep(15 * 1000);
                }

                try
                {
                    if (Communication.MySerialPort.IsOpen)
                    {
                        Debug.WriteLine("COM CLOSE???");
                        Communication.MySerialPort.Close();
                    }

                    Debug.WriteLine("COM OPEN");
                    Communication.MySerialPort.Open();
                    Thread.Sleep(200);

                    if (Communication.MySerialPort.IsOpen)
                    {
                        Debug.WriteLine("REQUEST RID");
                        if (Communication.MyPASHCommands.RequestRID(Communication.MySerialPort, myCancel, false) == Commands.CommandResultsEnum.OK)
                        {
                            myTimerUpgradeEnd = true;
                            myError = false;
                            myMessage = "";
                            continue;
                        }
                        else
                        {
                            Communication.MySerialPort.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    myError = true;
                    this.MyMessage = e.Message;
                    Debug.WriteLine(e.Message);
                    // After an exception the loop waits 1.5 s before trying again; it keeps trying
                    // until the timer ends.
                    Thread.Sleep(1500);
                }
            }
            while (myTimerUpgradeEnd == false);

            timer_upgrade.Stop();

            // Only a last attempt that threw fails here. A timer end with non-OK answers still
            // goes on to the retry phase below.
            if (myError)
            {
                try
                {
                    if (Communication.MySerialPort.IsOpen)
                    {
                        Communication.MySerialPort.Close();
                    }
                }
                catch (Exception e)
                {
                    this.MyMessage += e.Message;
                }
                return false;
            }

            // Each attempt waits 12 s, suspends output, waits 3 s more and reinitializes the
            // command object before sending RID. That is at least 15 s per attempt, so 10 silent
            // attempts take over 150 s before the timeout message.
            try
            {
                int iCpt = 0;
                do
                {
                    if (!Communication.MySerialPort.IsOpen)
                    {
                        Communication.MySerialPort.Open();
                    }
                    Debug.WriteLine("Request RID again");
                    Thread.Sleep(12 * 1000);

                    // A configured port character of '0' means the output of U, B, A and C is
                    // suspended. Otherwise only the configured port is. The results of
                    // SuspendOutput are not checked.
                    if (Communication.MyDetectingSettings.PortName == '0')
                    {
                        if (Communication.MyLog != null)
                        {
                            Communication.MyLog.WriteLine("Suspending all the output...");
                        }
                        Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, this.myCancel, 'U');
                        Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, this.myCancel, 'B');
                        Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, this.myCancel, 'A');
                        Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, this.myCancel, 'C');
                    }
                    else
                    {
                        if (Communication.MyLog != null)
                        {
                            Communication.MyLog.WriteLine(string.Format("Suspending output on port {0}...", Communication.MyDetectingSettings.PortName));
                        }
                        Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, this.myCancel, Communication.MyDetectingSettings.PortName);
                    }
                    Thread.Sleep(3 * 1000);

                    Communication.MyPASHCommands.Initialize();
                    if (Communication.MyPASHCommands.RequestRID(Communication.MySerialPort, myCancel, false) != Commands.CommandResultsEnum.OK)
                    {
                        Debug.WriteLine("No answer");
                        // On no answer the port is closed, and the next attempt reopens it at the
                        // top of the loop.
                        Communication.MySerialPort.Close();
                        iCpt++;
                        continue;
                    }

                    string sAnswer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                    if (sAnswer.Contains("$PASHR,RID,"))
                    {
                        // Text before the first "$PASHR,RID" is cut off, so RIDElements[0] is
                        // "$PASHR" and RIDElements[1] is "RID", for example.
                        sAnswer = sAnswer.Substring(sAnswer.IndexOf("$PASHR,RID"));
                        RIDElements = sAnswer.Split(',');
						Debug.WriteLine(string.Format("RID length {0}.",RIDElements.Length));
						if (RIDElements.Length < 9)
						{
							this.myError = true;
							this.MyMessage = string.Format("Receiver answers after upgrade with bad number of RID element ({0}).", RIDElements.Length);
							return false;
						}
                    }
                    else
                    {
                        Debug.WriteLine("No $PASHR,RID,");
                        this.myError = true;
                        this.MyMessage = "Receiver answers after upgrade with bad RID.";
                        return false;
                    }
                    break;
                }
                while (iCpt < 10 && myCancel == false);

                if (myCancel)
                {
                    return false;
                }

                if (iCpt >= 10)
                {
                    this.myError = true;
                    this.MyMessage = "Receiver doesn't answer after upgrade (time out).";
                    return false;
                }
            }
            catch (Exception e)
            {
                this.myError = true;
                this.MyMessage = "Receiver doesn't answer after upgrade:" + e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requests the alarm list and turns a non-OK result into a message naming the result code.
        /// If the answer lacks the "NONE" reply, each CRLF line is checked for alarm 104 or 139.
        /// Either one fails the check and sets progress to 100, so the tick and transfer handlers
        /// stop reporting. Any other alarm is ignored and the method returns true.
        /// </summary>
        public bool RequestAlarms()
        {
            try
            {
                Commands.CommandResultsEnum retRes = Communication.MyPASHCommands.RequestAlarms(Communication.MySerialPort, myCancel, 2);
                if (retRes != Commands.CommandResultsEnum.OK)
                {
                    if (retRes == Commands.CommandResultsEnum.BadAnswer)
                    {
                        this.myError = true;
                        this.myMessage = "Request Alarms failed (bad answer)";
                    }
                    else if (retRes == Commands.CommandResultsEnum.NoAnswer)
                    {
                        this.myError = true;
                        this.myMessage = "Request Alarms failed (No answer)";
                    }
                    else if (retRes == Commands.CommandResultsEnum.SendFailed)
                    {
                        this.myError = true;
                        this.myMessage = "Request Alarms failed (Send failed)";
                    }
                    else
                    {
                        this.myError = true;
                        this.myMessage = "Request Alarms failed";
                    }
                    return false;
                }
                string sAnswer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                if (!sAnswer.Contains("$PASHR,ALR,NONE"))
                {
                    string[] sAnswerLines;
                    sAnswerLines = sAnswer.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    foreach (string sLine in sAnswerLines)
                    {
                        if (sLine.Contains("$PASHR,ALR,104") || sLine.Contains("$PASHR,ALR,139"))//Upgrade failed or Upgrade Serial failed
                        {
                            this.myError = true;
                            string sAlarm = "";
                            if (sLine.Contains("$PASHR,ALR,104"))
                            {
                                sAlarm = "Alarm \"Upgrade Failed (104)\"";
                            }
                            else
                            {
                                sAlarm = "Alarm \"Upgrade Serial failed (139)\"";
                            }
                            this.myMessage = sAlarm + " raised on the unit.";
                            this.myProgress = 100;
                            return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.myError = true;
                this.MyMessage = "Request Alarms failed:" + e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes when the tar file name contains the version text as a substring, so
        /// "fw_1.2.3.tar" passes for "1.2.3". The failure message reports the whole file name as
        /// the upgrade version.
        /// </summary>
        public bool CheckVersion(string currentVersion)
        {
            if (!myTarFileNameToTransfer.Contains(currentVersion))
            {
                this.myError = true;
                this.myMessage = string.Format("Upgrade file version is {0}. Receiver version is {1}.", myTarFileNameToTransfer, currentVersion);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads the receiver's log file into the working folder through a new file-transfer
        /// connection, using the same busy-wait as the upload. Only Completed is subscribed, and
        /// with myIsUploadTransfer false the handler records no error, so only exceptions set
        /// myError here. The command port is left closed, so a later step must reopen it.
        /// </summary>
        public void GetUploadLog(string workingFolderPath)
        {
            myRemoteCopyFileComplete = false;
            myIsUploadTransfer = false;

            string sWorkingPath = "";
            try
            {
                if (Communication.MySerialPort.IsOpen)
                {
                    Communication.MySerialPort.Close();
                }

                AsyncConnection receiverConnection = new FileTransfer.SerialConnection(Communication.MySerialPort.PortName, Communication.MySerialPort.BaudRate);
                mySp4Device = new Sp4Device(receiverConnection);
                mySp4Device.Connect();

                sWorkingPath = Path.Combine(workingFolderPath, string.Format("SN{0}_{1}.log", Communication.MyDetectingSettings.SerialNumber, myUploadLogToTransfer));
                FileInfo fi = new FileInfo(sWorkingPath);
                // The remote size is passed as 0.
                FileTransfer.RemoteFileInfo rInfo = new FileTransfer.RemoteFileInfo(mySp4Device, FileTransfer.RemoteFileTypeEnum.File, "0\\" + myUploadLogToTransfer + ".log", 0, new DateTime());

                myRemoteFileCopyOperation = new RemoteFileCopy(rInfo, fi);
                this.myRemoteFileCopyOperation.Completed += new EventHandler<RemoteFileOperationCompletedEventArgs>(this.remoteFileCopyOperation_Completed);

                myRemoteFileCopyOperation.Start();
                do
                {
                    if (myCancel)
                    {
                        myRemoteFileCopyOperation.Cancel();
                        receiverConnection.Close();
                        Thread.Sleep(500);
                    }
                }
                while (this.myRemoteCopyFileComplete == false);
                Thread.Sleep(500);
            }
            catch (Exception e)
            {
                this.myError = true;
                this.myMessage = e.Message + string.Format(" ({0})", sWorkingPath);
            }
            finally
            {
                // Disconnects in every case.
                mySp4Device.Disconnect();
            }
        }

        /// <summary>
        /// Checks that the receiver answers RID on the current port. The failure text goes to the
        /// ref message and the port is closed on failure; on success the port stays open. myError
        /// and myMessage are not changed.
        /// </summary>
        public bool CheckingSerialCommunication(ref string message)
        {
            bool retVal = true;

            try
            {
                if (!Communication.MySerialPort.IsOpen)
                {
                    Communication.MySerialPort.Open();
                    Thread.Sleep(200);
                }

                if (Communication.MyPASHCommands.RequestRID(Communication.MySerialPort, myCancel, false) != Commands.CommandResultsEnum.OK)
                {
                    message = string.Format("Fail to communicate with the receiver on port {0} ({1}Bds).", Communication.MySerialPort.PortName, Communication.MySerialPort.BaudRate);
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                message = string.Format("Fail to communicate with the receiver {0} ({1}Bds).", Communication.MySerialPort.PortName, Communication.MySerialPort.BaudRate) + e.Message;
                retVal = false;
            }
            finally
            {
                if (retVal == false)
                {
                    if (Communication.MySerialPort.IsOpen)
                    {
                        Communication.MySerialPort.Close();
                    }
                }
            }


            return retVal;
        }

        /// <summary>
        /// Sets the completion flag first, which releases the wait loops in UploadTarFileToSP and
        /// GetUploadLog. For uploads, an error status records a message that adds the write error
        /// code when it is nonzero. A success moves progress straight to the end of the upload
        /// window.
        /// </summary>
        private void remoteFileCopyOperation_Completed(object sender, RemoteFileOperationCompletedEventArgs e)
        {
            this.myRemoteCopyFileComplete = true;

            if (this.myIsUploadTransfer)//Upload
            {
                string sMessageComplement = "";
                if (e.Status == RemoteFileOperationStatusEnum.CompletedWithError)
                {
                    if (this.myRemoteFileCopyOperation != null)
                    {
                        int i = this.myRemoteFileCopyOperation.Request.FilWriteError;
                        if (i != 0)
                        {
                            sMessageComplement = string.Format(" (error {0})", i);
                        }
                    }
                    this.myMessage = "Fail to copy tar file" + sMessageComplement + string.Format(" ({0})", this.myTarFileNameToTransfer);
                    this.myError = true;
                    return;
                }
                myProgress = myProgressEnd;
            }
        }

        /// <summary>
        /// Maps the transfer percentage into the upload window with integer math: start 1, end 51
        /// and 40% give 1 + 50*40/100 = 21. Zero percent is ignored, and values of 100 or more are
        /// stored but not reported.
        /// </summary>
        private void remoteFileCopyOperation_ProgressChanged(object sender, RemoteFileOperationProgressEventArgs e)
        {
            if (e.Percent == 0)
            {
                return;
            }

            myProgress = myProgressStart + ((myProgressEnd - myProgressStart) * e.Percent) / 100;
            if (myProgress < 100)
            {
                this.OnReportProgress(this.myProgress);
            }
        }

        /// <summary>
        /// Each tick adds one progress point, so the SP80 wait can add about 66 points. The tick
        /// also ends the wait once elapsed ticks times the interval pass the duration.
        /// </summary>
        private void timer_upgrade_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.myCounterTimerUpgradeCounter++;

            this.myProgress++;
            if (myProgress < 100)
            {
                this.OnReportProgress(this.myProgress);
            }

            if (myCounterTimerUpgradeCounter * myTimerUpgradeInterval > myTimerUpgradeDuration)
            {
                this.myTimerUpgradeEnd = true;
            }
        }

        /// <summary>
        /// Combines the port names left in the list by kernel32.ScanCommPorts with those from
        /// SerialPort.GetPortNames, ignoring exceptions from either call. It returns true only when
        /// one of them equals the current port name exactly, using a case-sensitive comparison.
        /// </summary>
        private bool IsUSBPortAvailable()
        {
            List<string> ports = new List<string>();
            try
            {
                kernel32.ScanCommPorts(100, ref ports);
            }
            catch (Exception e)
            {
                Debug.WriteLine(string.Format("ScanCommPorts {0}: Do nothing.", e.Message));
            }
				
            try
            {
                for (int i = 0; i < SerialPort.GetPortNames().Length; i++)
                {
                    ports.Add(SerialPort.GetPortNames()[i]);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(string.Format("SerialPort.GetPortNames() {0}: Do nothing.", e.Message));
            }
			
            foreach (string sPort in ports)
            {
                if (sPort == Communication.MySerialPort.PortName)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
