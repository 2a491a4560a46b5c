/*
 * Drives a receiver on one serial port through a set of public operations: reading its system
 * information, upgrading its firmware, writing a radio configuration from an XML license file or
 * checking the radio against one, and installing or checking passcode options. Each operation
 * reports progress, status and a final result to the caller, and the status and result arrive as
 * XML text through three events. All hardware access goes through the static
 * CommonLoader.Communication members: one shared serial port, one shared log writer, the
 * detected-product settings and the command objects, and these keep their values between calls.
 * GetReceiverInfo has to succeed first, because every other operation stops with a no-receiver
 * error while the detected model is NONE. Each operation opens the log and then the port itself,
 * and closes both through CloseAll on its way out; CancelOperation only raises flags that the
 * running operation and the XML builders read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.IO.Ports;

using Microsoft.Win32;
using System.Threading;

namespace RentaDex
{
    /// <summary>
    /// Instance state carries what one operation learns for later ones: the VERSION and OPTION
    /// answer lines, the power source, the radio firmware ID and the two radio configurations.
    /// FillXMLSystemInformation, SetRadioConfig and IsRadioUpdated read these fields after
    /// GetReceiverInfo or the radio methods have filled them.
    /// </summary>
    public class RentaDexOperations
    {
        /// <summary>
        /// Appended to the common application data folder to give the working folder; OpenLogFile
        /// keeps the daily log there and UpdateReceiverFirmware passes the same folder to
        /// GetUploadLog.
        /// </summary>
        const string MyWorkingFolderPath = @"\Brimeto\RentaDexTIM";
        /// <summary>
        /// Prefix of the daily log file: OpenLogFile adds the local date as yyyyMMdd and the .log
        /// extension, so all operations run on the same day append to one file.
        /// </summary>
        const string MyLogUpgradeFileName = "RentaDex";

        #region Interface

        /// <summary>
        /// Raised with the running progress value. The methods invoke this event and the two below
        /// without a null check, so a handler has to be attached to all three before any operation
        /// is called.
        /// </summary>
        public event ProgressCallback OnReportProgress;
        /// <summary>
        /// Carries a StatusInformation element from FillXMLStatus, as a string, each time an
        /// operation enters a new step.
        /// </summary>
        public event StatusCallback OnReportStatus;
        /// <summary>
        /// Carries the final XML of an operation as a string: SystemInformation from
        /// GetReceiverInfo and OperationResults from the others, apart from one SystemInformation
        /// failure result in IsOptionInstalled.
        /// </summary>
        public event ResultCallback OnReportResult;

        /// <summary>
        /// Set by CancelOperation and cleared at the start of each operation. Command calls receive
        /// it by value, so each sees the state at the moment it was called, while the polling loops
        /// re-read it on every pass; FillXMLResult and FillXMLSystemInformation turn any result
        /// into TIMErrorCancelled while it is true.
        /// </summary>
        bool myCancel = false;
        /// <summary>
        /// Text of the last failure. It is always written to the log; in a result it appears only
        /// where the caller passes it, because an empty message makes the builders use the standard
        /// string for the error code.
        /// </summary>
        string myMessage = "";
        /// <summary>
        /// Set to true on each failure path and cleared at the start of each operation.
        /// </summary>
        bool myError = false;
        /// <summary>
        /// Progress value sent through OnReportProgress. Each operation sets its own starting value
        /// and adds fixed steps; during a firmware upgrade it follows the upgrade object's own
        /// progress instead.
        /// </summary>
        int myProgress = 0;

        /// <summary>
        /// Lines of the VERSIONS answer, split on CR LF by GetReceiverInfo;
        /// FillXMLSystemInformation turns the lines that contain a colon into SubSystems entries.
        /// </summary>
        string[] myVERSIONElements = new string[] { };
        /// <summary>
        /// Lines of the OPTIONS answer, split on CR LF; FillXMLSystemInformation keeps only the
        /// $PASHR,OPTION lines and turns each one into an Option_ element.
        /// </summary>
        string[] myOPTIONElements = new string[] { };
        /// <summary>
        /// Bluetooth name, taken from the fourth comma-separated field of the BTH answer.
        /// </summary>
        string myBluetoothName = "";
        /// <summary>
        /// Starts with the " MAC " label; GetReceiverInfo appends the third BTH field, and the
        /// trimmed text becomes the Description of the BT subsystem.
        /// </summary>
        string myMACAddress = " MAC ";
        /// <summary>
        /// Hardware identifier, taken from the fourth field of the hardware ID answer;
        /// GetReceiverInfo fails when that field is empty.
        /// </summary>
        string myHID = "";
        /// <summary>
        /// Power source from the power answer. GetReceiverInfo resets it to Unknown at its start,
        /// and it is written as PowerSource in every SystemInformation result.
        /// </summary>
        RentaDexDefinitions.PowerTypeEnum myPowerType = RentaDexDefinitions.PowerTypeEnum.Unknown;

        /// <summary>
        /// Non-null only while GetReceiverInfo runs detection, which lets CancelOperation forward a
        /// cancel to the detector.
        /// </summary>
        CommonLoader.ProductDetection myProductDetection = null;
        /// <summary>
        /// Non-null from its creation in UpdateReceiverFirmware until that method ends, so
        /// CancelOperation can forward a cancel to the upgrade in progress.
        /// </summary>
        CommonLoader.UpgradeProductPASH myUpgradePASHProduct = null;

        /// <summary>
        /// True only between a successful StartUpgrade and the answer of WaitAndRequestRID;
        /// CancelOperation refuses to cancel while it is set.
        /// </summary>
        bool myIsReceiverUpgrading = false;
        /// <summary>
        /// Radio firmware identifier from field 15 of the radio parameter answer. SetRadioConfig
        /// refuses a radio whose identifier contains V01, and the system information shows it as
        /// RadioFWID; it stays empty until ReadReceiverRadioSettings reads it.
        /// </summary>
        string myRadioFWVersion = "";
        /// <summary>
        /// Settings read from the receiver's radio by ReadReceiverRadioSettings. Before each read
        /// it is replaced with a fresh object, so MyIsValid starts false.
        /// </summary>
        RadioConfiguration myReceiverRadioConfiguration = new RadioConfiguration();
        /// <summary>
        /// Settings parsed from the license file by ReadReceiverLicenseFile; SetRadioConfig writes
        /// them to the radio and IsRadioUpdated compares them with the receiver's settings.
        /// </summary>
        RadioConfiguration myLicenseFileRadioConfiguration = new RadioConfiguration();

        /// <summary>
        /// Sets up the static serial port each time an instance is built: 115200 baud, 8 data bits,
        /// no parity, one stop bit, RTS on, a 50000-byte read buffer and CR LF as the line end, and
        /// hooks the shared DataReceived handler. The port name is not set here; GetReceiverInfo
        /// sets it.
        /// </summary>
        public RentaDexOperations()
        {
            /////////////////////////////////
            // Serial port settings
            /////////////////////////////////

            CommonLoader.Communication.MySerialPort.DataBits = 8;
            CommonLoader.Communication.MySerialPort.BaudRate = 115200;
            CommonLoader.Communication.MySerialPort.StopBits = StopBits.One;
            CommonLoader.Communication.MySerialPort.Parity = Parity.None;
            CommonLoader.Communication.MySerialPort.RtsEnable = true;
            CommonLoader.Communication.MySerialPort.ReadBufferSize = 50000;
            // CR LF matches the separator that GetReceiverInfo and SendOption use to split
            // multi-line answers.
            CommonLoader.Communication.MySerialPort.NewLine = "\x0D" + "\x0A";
            CommonLoader.Communication.MySerialPort.DataReceived += new SerialDataReceivedEventHandler(CommonLoader.Communication.MySerialPorts_DataReceived);
        }

        /// <summary>
        /// Detects the receiver on the named port and collects its versions, power source, options,
        /// Bluetooth data and hardware ID, and for part numbers containing -6 also its radio
        /// settings. Each failure closes the port and the log and reports a SystemInformation
        /// result with its own error code. A STOCK product ends early with success. On success the
        /// method also records the port type from the registry, and the detected model stays in the
        /// shared settings as the precondition that the other operations check.
        /// </summary>
        public bool GetReceiverInfo(string stringConnection)
        {
            /////////////////////////////////
            // Reset Fields
            /////////////////////////////////
            myMessage = "";
            myError = false;
            myCancel = false;
            myPowerType = RentaDexDefinitions.PowerTypeEnum.Unknown;
            // Reset to NONE first, so that after a failed detection the later operations see no
            // receiver and stop, instead of working with the previous one.
            CommonLoader.Communication.MyDetectingSettings.ModelName = CommonLoader.Receiver.ProductTypesEnum.NONE;

            string logMessageToSend;

            /////////////////////////////////
            // Open Log File
            /////////////////////////////////
            if (OpenLogFile() == false)
            {
                // There is no log to write to and no open port yet, so the result is sent without
                // CloseAll; myMessage holds the reason that OpenLogFile gave.
                OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorLogFailed, myMessage, myPowerType).ToString());
                return false;
            }

            /////////////////////////////////
            // Detect the receiver connected 
            /////////////////////////////////
            logMessageToSend = "Detecting receiver...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusConnecting).ToString());

            CommonLoader.Communication.MyLog.WriteLine(string.Format("Detecting receiver on {0}...", stringConnection));
            myProgress = 5;
            OnReportProgress(myProgress);

            // The port name is set on the shared port before detection runs; GetCOMPortType reads
            // the same name at the end.
            CommonLoader.Communication.MySerialPort.PortName = stringConnection;

            myProductDetection = new CommonLoader.ProductDetection();
            // Detection only gets the log writer; the switch below reads the model that detection
            // leaves in MyDetectingSettings.
            myProductDetection.Detect(CommonLoader.Communication.MyLog);

            if (myProductDetection.MyError)
            {
                myMessage = "Fail to detect the receiver: " + myProductDetection.MyMessage;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorConnectionFailed,
                                                        myMessage, myPowerType).ToString());
                myProductDetection = null;
                return false;
            }
            // Cleared once detection is over, so CancelOperation stops forwarding cancels to a
            // detector that has finished.
            myProductDetection = null;

            // Only the four models listed first are supported. NONE becomes a connection failure
            // and any other detected model an unsupported-device error, and both close the port
            // and the log before the result is sent.
            switch (CommonLoader.Communication.MyDetectingSettings.ModelName)
            {
                case CommonLoader.Receiver.ProductTypesEnum.R4s:
                case CommonLoader.Receiver.ProductTypesEnum.SPS785:
                case CommonLoader.Receiver.ProductTypesEnum.BP4:
                case CommonLoader.Receiver.ProductTypesEnum.MPS865:
                    logMessageToSend = string.Format("{0} has been detected.", CommonLoader.Receiver.GetProductName(CommonLoader.Communication.MyDetectingSettings.ModelName));
                    break;
                case CommonLoader.Receiver.ProductTypesEnum.NONE:
                    myMessage = "Fail to detect the receiver.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorConnectionFailed,
                                                            myMessage, myPowerType).ToString());
                    return false;
                default:
                    myMessage = string.Format("This receiver {0} is not supported.", CommonLoader.Receiver.GetProductName(CommonLoader.Communication.MyDetectingSettings.ModelName));
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUnsupportedDevice,
                                                            myMessage, myPowerType).ToString());
                    return false;
            }

            // The detection line is written to the log only once the switch has accepted the
            // model.
            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            logMessageToSend = "Getting receiver info...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusRetrievingSysInfo).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            // Progress goes to 5 after detection, then to 10, 15, 20, 25 and 30 as the versions,
            // power, options, Bluetooth and hardware ID are requested; ReadReceiverRadioSettings
            // adds more on top.
            myProgress += 5;
            OnReportProgress(myProgress);

            try
            {
                /////////////////////////////////
                // VERSIONS request part
                /////////////////////////////////
                if (CommonLoader.Communication.MyPASHCommands.RequestVERSIONS(CommonLoader.Communication.MySerialPort, myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Fail to get VERSION.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                            myMessage, myPowerType).ToString());
                    return false;
                }
                // The raw answer bytes are decoded as UTF-8 and split on CR LF, with empty entries
                // kept; the lines are parsed only later, when the XML is built.
                string hs = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                myVERSIONElements = hs.Split(new string[] { "\x0D" + "\x0A" }, StringSplitOptions.None);

                /////////////////////////////////
                // Power request part
                /////////////////////////////////
                CommonLoader.Communication.MyLog.WriteLine("Getting Power info...");
                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyPASHCommands.RequestPowerParameters(CommonLoader.Communication.MySerialPort, myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    // A failed power request is accepted only if the answer says STOCK product. In
                    // that case the receiver is reported as a success right away, without options,
                    // Bluetooth, hardware ID or radio data, and the power type stays Unknown.
                    string resultsAnswered = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                    if (resultsAnswered.Contains("This is a STOCK product") == false)
                    {
                        myMessage = "Power request failed.";
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                                myMessage, myPowerType).ToString());
                        return false;
                    }

                    CommonLoader.Communication.MyLog.WriteLine("This is a STOCK product");
                    OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusStockProduct).ToString());
                    // The port is closed before the result is sent; GetCOMPortType only needs the
                    // port name, not an open port.
                    CloseAll();

                    CommonLoader.Communication.MySerialPortType = GetCOMPortType(CommonLoader.Communication.MySerialPort.PortName);
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, myMessage, myPowerType).ToString());
                    return true;
                }
                string hs1 = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                // A successful power answer is split on commas only, and the third field chooses
                // the source: 2 gives External, 1 or 0 gives Battery, anything else leaves
                // Unknown. An answer with fewer than three fields throws and ends in the catch
                // below as a communication error.
                string[] hs2 = hs1.Split(new char[] { ',' });
                if (hs2[2] == "2")
                {
                    myPowerType = RentaDexDefinitions.PowerTypeEnum.External;
                }
                else if ((hs2[2] == "1") || (hs2[2] == "0"))
                {
                    myPowerType = RentaDexDefinitions.PowerTypeEnum.Battery;
                }

                /////////////////////////////////
                // Options request part
                /////////////////////////////////
                CommonLoader.Communication.MyLog.WriteLine("Getting options...");
                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyPASHCommands.RequestOPTIONS(CommonLoader.Communication.MySerialPort, myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Fail to get OPTIONS.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                            myMessage, myPowerType).ToString());
                    return false;
                }
                // The options answer is kept line by line for the Options element that is built
                // later.
                string hs3 = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                myOPTIONElements = hs3.Split(new string[] { "\x0D" + "\x0A" }, StringSplitOptions.None);

                /////////////////////////////////
                // Bluetooth request part
                /////////////////////////////////
                CommonLoader.Communication.MyLog.WriteLine("Getting Bluetooth MAC address...");
                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyPASHCommands.RequestBTH(CommonLoader.Communication.MySerialPort, myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request Bluetooth MAC address failed.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                            myMessage, myPowerType).ToString());
                    return false;
                }
                string hs4 = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                // The third comma field is appended to the MAC label and the fourth is the
                // Bluetooth name; a shorter answer throws into the catch below.
                string[] hs5 = hs4.Split(new char[] { ',' });
                myMACAddress += hs5[2];
                myBluetoothName = hs5[3];

                /////////////////////////////////
                // Hardware ID request part
                /////////////////////////////////
                CommonLoader.Communication.MyLog.WriteLine("Getting hardware identifier...");
                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyPASHCommands.RequestHardwareId(CommonLoader.Communication.MySerialPort, myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request HID failed.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                            myMessage, myPowerType).ToString());
                    return false;
                }
                string hs6 = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                // Splitting on both comma and asterisk makes the checksum a field of its own. A
                // well-formed answer therefore has exactly five parts, as in a,b,c,ID*CS, with the
                // identifier at index 3.
                string[] hs7 = hs6.Split(new char[] { ',', '*' });
                if (hs7.Length != 5)
                {
                    myMessage = string.Format("Answer HID not enough fields ({0}).", hs7.Length);
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                            myMessage, myPowerType).ToString());
                    return false;
                }
                if (hs7[3] == string.Empty)
                {
                    myMessage = "Empty hardware ID.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                            myMessage, myPowerType).ToString());
                    return false;
                }
                myHID = hs7[3];

            }
            catch (Exception e)
            {

                // Any exception from the requests above, including an index error from a short
                // answer, is reported as a communication failure after the port and the log are
                // closed.
                myMessage = "Get receiver info failed: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                        myMessage, myPowerType).ToString());
                return false;
            }

            /////////////////////////////////
            // Read radio settings
            /////////////////////////////////
            if (CommonLoader.Communication.MyDetectingSettings.PartNumber.Contains("-6"))
            {
                // Only part numbers containing -6 get their radio read. The port is still open at
                // this point because none of the steps above closed it, and the fresh
                // configuration keeps MyIsValid false unless this read completes.
                myReceiverRadioConfiguration = new RadioConfiguration();

                RentaDexDefinitions.TIMErrorCodeEnum error = ReadReceiverRadioSettings();
                if (error != RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
                {
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    // A radio read failure keeps TIMErrorSuccess as the main code and passes the
                    // radio error as radioErrorCode, which goes into ErrorCode. Because the main
                    // code is success, the system details are still built, and RadioConfig shows
                    // the radio error because the configuration is not valid. The method still
                    // returns false.
                    OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess,
                                                            RentaDexDefinitions.TIMErrorString[RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSettingsRead],
                                                            myPowerType, error).ToString());
                    return false;
                }
            }
            

            /////////////////////////////////
            // Nothing to do more: close serial port and save log file and return success
            /////////////////////////////////
            CommonLoader.Communication.MyPASHCommands.ConfigureBacklight(CommonLoader.Communication.MySerialPort,
                                                                         myCancel,
                                                                         10);
            // The backlight call above passes 10, and its result is not checked, so it does not
            // change the outcome. The log is closed before the success result is built.
            CloseAll();

            OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, "", myPowerType).ToString());

            CommonLoader.Communication.MySerialPortType = GetCOMPortType(CommonLoader.Communication.MySerialPort.PortName);
            return true;

        }

        /// <summary>
        /// Upgrades the receiver firmware from the given file. It prepares an empty temporary
        /// folder and lets ProcessUpgradeFile process the file. UpgradeProductPASH then uploads it,
        /// starts the upgrade, waits for the receiver to answer again, checks the alarms and the
        /// new version, and fetches the upload log. Each stage that fails copies the message, error
        /// and cancel state from the helper, closes the port and the log, and reports its own error
        /// code. The method needs a receiver detected by GetReceiverInfo and a closed port.
        /// </summary>
        public bool UpdateReceiverFirmware(string filePath, string fileName)
        {
            string operationName = "UpdateReceiverFirmware";

            myMessage = "";
            myError = false;
            myCancel = false;
            myIsReceiverUpgrading = false;

            // The full firmware path is attached as FirmwareName to every result of this
            // operation, success or failure.
            XElement xmlResult = new XElement("FirmwareName", Path.Combine(filePath, fileName));

            /////////////////////////////////
            // Open Log File
            /////////////////////////////////
            if (OpenLogFile() == false)
            {
                // myMessage already holds the reason from OpenLogFile, but the empty message
                // passed here makes the result carry the standard log-failure text.
                myError = true;
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorLogFailed, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Nothing detected before -> error
            /////////////////////////////////
            if (CommonLoader.Communication.MyDetectingSettings.ModelName == CommonLoader.Receiver.ProductTypesEnum.NONE)
            {
                // GetReceiverInfo must have detected a receiver first; ModelName is still NONE
                // after a failed detection or when no detection has run.
                myMessage = "No receiver detected.";
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorNoReceiverDetected, "", operationName, xmlResult).ToString());
                return false;
            }
            // Every operation opens the port itself, and SerialPort.Open throws on a port that is
            // already open, so an open port is rejected here with its own error code.
            if (CommonLoader.Communication.MySerialPort.IsOpen)
            {
                myMessage = string.Format("{0} is already opened.", CommonLoader.Communication.MySerialPort.PortName);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCOMportIsOpen, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Request file checking part
            /////////////////////////////////
            string logMessageToSend = "Validating the receiver firmware...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusFirmwareValidating).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            // Progress restarts at 1 for this operation; later the upgrade object drives it
            // through OnReportProgressUpdate.
            myProgress = 1;
            OnReportProgress(myProgress);

            try
            {
               
                string tempFolderPath = "";
                try
                {
                    // The folder name is the TemporaryFolder constant followed by the local time
                    // down to milliseconds, so each run gets a folder of its own; if building the
                    // path throws, the system temp folder itself is used.
                    tempFolderPath = Path.Combine(Path.GetTempPath(), string.Format("{0}{1}", CommonLoader.Constants.TemporaryFolder, DateTime.Now.ToString("yyyyMMddHHmmssfff")));
                }
                catch
                {
                    tempFolderPath = Path.GetTempPath(); // if error -> use the system folder
                }
                // A leftover folder with the same name is deleted with its contents, so the
                // upgrade file is processed into an empty folder.
                if (Directory.Exists(tempFolderPath))
                {
                    try
                    {
                        Directory.Delete(tempFolderPath, true);
                    }
                    catch (Exception e)
                    {
                        myMessage = string.Format("Delete Folder failed {0}", e.Message);
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareManageTempFolder, "", operationName, xmlResult).ToString());
                        return false;
                    }
                }
                try
                {
                    Directory.CreateDirectory(tempFolderPath);
                }
                catch (Exception e)
                {
                    myMessage = string.Format("Folder creation failed {0}", e.Message);
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareManageTempFolder, "", operationName, xmlResult).ToString());
                    return false;
                }
                // The folder's existence is checked again after creation. If it is missing, the
                // result carries the message that names the folder instead of the standard string.
                if (Directory.Exists(tempFolderPath) == false)
                {
                    myMessage = "Fail to create the temporary folder. If you have a Windows Explorer opened on " + tempFolderPath + ", please close it and retry.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareManageTempFolder, myMessage, operationName, xmlResult).ToString());
                    return false;
                }

                /////////////////////////////////
                // Upgrading part
                /////////////////////////////////
                CommonLoader.Communication.MySerialPort.Open();

                Thread.Sleep(200);

                CommonLoader.Communication.MyPASHCommands.Initialize();
                CommonLoader.Communication.MyDCOLCommands.Initialize();

                /////
                // Process
                /////
                CommonLoader.Communication.MyLog.WriteLine("Processing the upgrade file...");

                CommonLoader.ProcessUpgradeFile myProcessUpgradeFile = new CommonLoader.ProcessUpgradeFile();
                // filePath is passed by reference, so Process may replace it, and the value it
                // leaves is the one handed to UpgradeProductPASH below. A failure here is reported
                // as a wrong-file error.
                if (myProcessUpgradeFile.Process(CommonLoader.Communication.MyLog, ref filePath, fileName, tempFolderPath) == false)
                {
                    myMessage = myProcessUpgradeFile.MyMessage;
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareWrongFile, "", operationName, xmlResult).ToString());
                    return false;
                }

                /////
                // Upload
                /////
                CommonLoader.Constants.DCOLUpgradeType myDCOLUpgradeType = myProcessUpgradeFile.MyDCOLUpgradeType;

                // A beta image only adds a status and a log line; the upgrade goes on.
                if (myProcessUpgradeFile.MyIsBetaVersion)
                {
                    logMessageToSend = "Be careful, validity of this BETA version is 3 months.";
                    OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusFirmwareBetaDetected).ToString());
                    CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
                }

                logMessageToSend = "Copying the receiver firmware...";
                OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusFirmwareCopying).ToString());

                CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
                myUpgradePASHProduct = new CommonLoader.UpgradeProductPASH(filePath, fileName);

                // The upgrade object's progress is forwarded through OnReportProgressUpdate, which
                // overwrites myProgress with each value.
                myUpgradePASHProduct.OnReportProgress += OnReportProgressUpdate;

                if (myUpgradePASHProduct.UploadTarFileToSP() == false)
                {
                    // The cancel state is copied back along with the message, so a cancel inside
                    // the upgrade object makes FillXMLResult report TIMErrorCancelled instead of
                    // the stage's error; each later stage does the same.
                    myMessage = myUpgradePASHProduct.MyMessage;
                    myError = myUpgradePASHProduct.MyError;
                    myCancel = myUpgradePASHProduct.MyCancel;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareCopy, "", operationName, xmlResult).ToString());
                    myUpgradePASHProduct = null;
                    return false;
                }
                
                /////
                // Update
                /////
                logMessageToSend = "Firmware updating...";
                OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusFirmwareUpdating).ToString());

                CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);

                if (myUpgradePASHProduct.StartUpgrade() == false)
                {
                    myMessage = myUpgradePASHProduct.MyMessage;
                    myError = myUpgradePASHProduct.MyError;
                    myCancel = myUpgradePASHProduct.MyCancel;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmware, "", operationName, xmlResult).ToString());
                    myUpgradePASHProduct = null;
                    return false;
                }

                // From here until the receiver answers the RID request, CancelOperation refuses to
                // cancel; the flag is cleared on both the failure path and the success path.
                myIsReceiverUpgrading = true;
                CommonLoader.Communication.MyLog.WriteLine("Waiting RID...");
                string[] m_hardwareInformations = new string[] { };
                // WaitAndRequestRID fills the array by reference, and its element at index 3 is
                // the version that is later passed to CheckVersion.
                if (myUpgradePASHProduct.WaitAndRequestRID(ref m_hardwareInformations) == false)
                {
                    myMessage = myUpgradePASHProduct.MyMessage;
                    myError = myUpgradePASHProduct.MyError;
                    myCancel = myUpgradePASHProduct.MyCancel;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareNoAnswer, "", operationName, xmlResult).ToString());
                    myUpgradePASHProduct = null;
                    myIsReceiverUpgrading = false;
                    return false;
                }
                myIsReceiverUpgrading = false;

                /////
                // Check
                /////
                logMessageToSend = "Firmware update checking...";
                OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusFirmwareChecking).ToString());

                CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);

                // Progress continues from the upgrade object's value plus one, and that sum is
                // stored back into the upgrade object.
                myUpgradePASHProduct.MyProgress += 1;
                myProgress = myUpgradePASHProduct.MyProgress;
                OnReportProgress(myProgress);

                CommonLoader.Communication.MyLog.WriteLine("Requesting alarms...");
                if (myUpgradePASHProduct.RequestAlarms() == false)
                {
                    myMessage = myUpgradePASHProduct.MyMessage;
                    myError = myUpgradePASHProduct.MyError;
                    myCancel = myUpgradePASHProduct.MyCancel;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmware, "", operationName, xmlResult).ToString());
                    myUpgradePASHProduct = null;
                    return false;
                }

                CommonLoader.Communication.MyLog.WriteLine("Checking version number...");
                if (myUpgradePASHProduct.CheckVersion(m_hardwareInformations[3]) == false)
                {
                    myMessage = myUpgradePASHProduct.MyMessage;
                    myError = myUpgradePASHProduct.MyError;
                    myCancel = myUpgradePASHProduct.MyCancel;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmware, "", operationName, xmlResult).ToString());
                    myUpgradePASHProduct = null;
                    return false;
                }

                CommonLoader.Communication.MyLog.WriteLine("Getting upload file...");
                // The upload log goes into the same working folder that holds the operation log.
                myUpgradePASHProduct.GetUploadLog(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + MyWorkingFolderPath);

                // Progress is set to 100 once all checks have passed.
                myUpgradePASHProduct.MyProgress = 100;
                myProgress = myUpgradePASHProduct.MyProgress;
                OnReportProgress(myProgress);
            }
            catch (Exception e)
            {
                // Exceptions from any stage, including opening the port, end here with the generic
                // update error code and the exception text as the message.
                myMessage = "Update receiver failed: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmware, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            // After a successful upgrade the port is kept open four more seconds before CloseAll.
            Thread.Sleep(4000);
            CloseAll();
           
            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, "", operationName, xmlResult).ToString());
            myUpgradePASHProduct = null;
            return true;
        }

        /// <summary>
        /// Requests cancellation of the running operation. It always sets myCancel first, which the
        /// polling loops and the XML builders read, and it forwards the cancel to the detector or
        /// to the upgrade object when one exists. It returns false, and clears myCancel again, only
        /// while the receiver is in the middle of upgrading.
        /// </summary>
        public bool CancelOperation()
        {
            myMessage = "";
            myError = false;
            myCancel = true;

            // MyLog is null outside the span between OpenLogFile and CloseAll of an operation. In
            // that case the flag is set but nothing is logged or reported, and the next operation
            // clears the flag at its start.
            if (CommonLoader.Communication.MyLog == null)
            {
                return true;
            }

            string logMessageToSend = "Cancelling operation...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusCancellingOperation).ToString());
                
            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);

            // Detection takes precedence; the upgrade object is only checked when no detection is
            // running.
            if (myProductDetection != null)
            {
                CommonLoader.Communication.MyLog.WriteLine("Cancelling detection...");
                myProductDetection.MyCancel = true;
            }
            else if (myUpgradePASHProduct != null)
            {
                // During the upgrade itself a cancel is refused. myCancel is reset so the running
                // upgrade's result is not rewritten as cancelled, and false tells the caller that
                // the cancel was refused.
                if (myIsReceiverUpgrading)
                {
                    logMessageToSend = "Cancel is not allowed.";
                    OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusCancelIsNotAllowed).ToString());
                    CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
                    myCancel = false;
                    return false;
                }
                CommonLoader.Communication.MyLog.WriteLine("Cancelling Upgrade...");
                myUpgradePASHProduct.MyCancel = true;
            }

            // For the other operations only myCancel is set; they notice it in their polling
            // loops, in the command calls made after this point, and when the result is built.
            return true;
        }

        /// <summary>
        /// Writes the radio settings from an XML license file into the receiver's radio. After the
        /// usual checks it parses the file, opens the port and reads the radio parameters, which
        /// tell whether the radio is off and at what power. It turns the radio on if needed, then
        /// in command and dealer mode sets the country code, power limit and channel spacing,
        /// clears and refills the frequency table, selects channel 1 and saves. Each failure after
        /// command mode was entered tries to leave it before closing the port and the log.
        /// </summary>
        public bool SetRadioConfig(string filePath, string fileName)
        {
            string operationName = "SetRadioConfig";

            myMessage = "";
            myError = false;
            myCancel = false;

            // The license file path is attached as RadioConfigFileName to every result of this
            // operation.
            XElement xmlResult = new XElement("RadioConfigFileName", Path.Combine(filePath, fileName));
            
            /////////////////////////////////
            // Open Log File
            /////////////////////////////////
            if (OpenLogFile() == false)
            {
                myError = true;
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorLogFailed, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Nothing detected before -> error
            /////////////////////////////////
            if (CommonLoader.Communication.MyDetectingSettings.ModelName == CommonLoader.Receiver.ProductTypesEnum.NONE)
            {
                myMessage = "No receiver detected.";
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorNoReceiverDetected, "", operationName, xmlResult).ToString());
                return false;
            }
            if (CommonLoader.Communication.MySerialPort.IsOpen)
            {
                myMessage = string.Format("{0} is already opened.", CommonLoader.Communication.MySerialPort.PortName);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCOMportIsOpen, "", operationName, xmlResult).ToString());
                return false;
            }
            // myRadioFWVersion comes from the last radio read done by GetReceiverInfo or
            // IsRadioUpdated; if no read has set it, it is empty and this check passes.
            if (myRadioFWVersion.Contains("V01"))
            {
                myMessage = string.Format("Firmware version of the radio module not supported ({0}).", myRadioFWVersion);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioReceiverNotSupported, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Analyse the radio license file (XML)
            /////////////////////////////////
            string logMessageToSend = "Parsing the radio license file...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusRadioLicenseFileReading).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress = 1;
            OnReportProgress(myProgress);

            try
            {
                // A fresh configuration is filled on each call, so no values from an earlier
                // license file remain.
                myLicenseFileRadioConfiguration = new RadioConfiguration();

                RentaDexDefinitions.TIMErrorCodeEnum error = ReadReceiverLicenseFile(Path.Combine(filePath, fileName));
                if (error != RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
                {
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    // The specific license error goes out with an empty message, so the result
                    // carries the standard text for that code; the detailed myMessage only goes to
                    // the log.
                    OnReportResult(FillXMLResult(error, "", operationName, xmlResult).ToString());
                    return false;
                }     
            }
            catch (Exception e)
            {
                myMessage = "Parsing the radio license file failed: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRead, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Write over the radio
            /////////////////////////////////
            logMessageToSend = "Updating the radio configuration...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusRadioUpdatingSettings).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress += 5;
            OnReportProgress(myProgress);

            try
            {
                // No pause follows the opening here, unlike the other operations, before the PASH
                // commands are re-initialized and the radio parameters are requested.
                CommonLoader.Communication.MySerialPort.Open();

                bool turnedOn = false;

                // Force Re-Initialize
                CommonLoader.Communication.MyPASHCommands.Initialize();
                // The request is sent once; its answer is then polled with GetAnswer, passing 20
                // as the second argument, at most 20 times.
                if (CommonLoader.Communication.MyPASHCommands.RequestRadioSettings(CommonLoader.Communication.MySerialPort,
                                                                                   myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request radio parameter failed.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                    return false;
                }
                int nb = 0;
                // fields keeps the last parsed answer for the power-state checks that follow the
                // loop.
                string[] fields = new string[] { };

                do
                {
                    if (CommonLoader.Communication.MyPASHCommands.GetAnswer(myCancel,
                                                                            20))
                    {
                        // Answer Format: $PASHR,RPP,PAR,D,XDL,*,//<sn>,<swbase>,<cc>,<cs>,<rfba>,<sl>,<isfl>,<afc>,<ecf>,<*swid>,<rf>,<pwrfail>,<pupin>,<fmin>,<fmax>,<rfp>,<bspl>,<es>*60
                        //   XDL, *                radio module
                        //   //                     SN.   Serial number
                        //   //                     XDL90-XXXXXXXX
                        //   <swbase>              S/W version (e.g., "8.2") of firmware image in XDL base memory (2nd from the top)
                        //   <cc>=[0 - 3]          Country code:
                        //                            [0] 900-928 MHz Non-US
                        //                            [1] Unassigned
                        //                            [2] 400-495 MHz ISM1
                        //                            [3] 400-495 MHz ISM2
                        //                            [4] 2405-2484 MHz
                        //                            [5] 6.25kHz XDL Narrow
                        //   <cs>=[25.0/12.5]      Channel Spacing 
                        //   <rfba>=[false/true]   Auto baud-rate feature active [false] or not [true]
                        //   <sl>=[300-19200]      Baudrate for the normal serial port
                        //   <isfl>=[300-19200]    Baudrate for the transmitting IS serial port
                        //   <afc>=[0 - 255]       Automatic frequency correction (AFC) adjustment
                        //   <ecf>=[0/1]           Error correction scheme currently implemented:
                        //                            [0] Scheme 3, 14 byte
                        //                            [1] Scheme 4, 10 byte
                        //   <*swid>=[E4630026]    Combined CRC of firmware in XDL base side
                        //   <rf>=[900-932.0]      Operating frequency (in MHz)
                        //   <pwrfail>=[0 - 10001] Human-readable level at which "low power failure"
                        //                         serial port message is to be generated
                        //   <pupin>=[0/0999]      Combined hex UPIN of radio
                        //   <fmin>=[900]          Minimum of allowed frequency range (in MHz)
                        //   <fmax>=[932]          Maximum of allowed frequency range (in MHz)
                        //   <rfp>=[.5/1/2]        RF Power Output (in Watts)
                        //   <bslp>=[0/1]          High bit rate, highly efficient 16QAM
                        //   <es>=[00/01]          Error cancellation algorithm currently active
                        //                            [00] None
                        //                            [03] Hamming SEC-DED
                        //                            [04] Triple Modulo-Redundancy (TMR)
                        //   <csum>                Checksum

                        /*
                        XDL,
                        XDL12715S13S,
                        V1.06,
                        Xdl-Base-v812,
                        2,
                        900.0000,
                        12.5,
                        83000,
                        False,
                        9600,
                        9600,
                        255,
                        0,449D03CD,
                        1,
                        Low Power Failure at 11.20 V,
                        36000,
                        $PASHS,RDP,CHT
                        ,RxBaseChCnt,RxBaseCh1,RxBaseCh2
                        1,900,932
                        $PASHR,CHT,33502*48
                        $PASHS,RDP,CHT,SWL
                        $PASHR,CHT,SWL,200.000*6B
                        $PASHS,RDP,CHT,SWH
                        $PASHR,CHT,SWH,200.000*6A
                        $PASHS,RDP,COC
                        XDL_FlowControl=CTS_or_XON:CTS
                        XDL_RTS=Permanent:Permanent
                        XDL_TXTIMEOUT=0
                        RangeTo=15
                        SpeedTo=40
                        FlexEnabled=YES
                        Monitor_Mode=Disable
                        $PASHR,COC,33808*4E
                        $PASHS,RDP,BST,**,1,0,0,0
                        $PASHR,BST,91036*4A
                        ,.5,1,14,0,4108120001003855FF000000,36000,0,0,0,21,3,N,0,NONE,900W,932W,25.0,1W
                        $PASHR,PAR,D*67
                         */

                        string radioSettingsAnswered = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                        // Splitting on comma and asterisk turns the checksum into a field of its
                        // own. Only answers with 9, 25, 26 or 28 parts are accepted, and field 4
                        // must name the module: NONE and anything without XDL are rejected.
                        fields = radioSettingsAnswered.Split(new char[] { ',', '*' });
                        if (fields.Length != 9 && fields.Length != 25 && fields.Length != 26 && fields.Length != 28)
                        {
                            myMessage = string.Format("Answer RDP,PAR not enough fields ({0}).", fields.Length);
                            myError = true;
                            CommonLoader.Communication.MyLog.WriteLine(myMessage);
                            CloseAll();
                            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                            return false;
                        }
                        if (fields[4].Contains("NONE"))
                        {
                            myMessage = "Radio answers NONE";
                            myError = true;
                            CommonLoader.Communication.MyLog.WriteLine(myMessage);
                            CloseAll();
                            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                            return false;
                        }
                        if (fields[4].Contains("XDL") == false)
                        {
                            myMessage = string.Format("Radio module detected but not supported ({0}).", fields[4]);
                            myError = true;
                            CommonLoader.Communication.MyLog.WriteLine(myMessage);
                            CloseAll();
                            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                            return false;
                        }
                        // turnedOn is set when field 19 reads 1W or 2W. It is used only at the
                        // end, to decide whether the current power is also set when the license
                        // limit is 0.5 W.
                        if (fields[19] == "1W" || fields[19] == "2W")
                        {
                            turnedOn = true;
                        }

                        break;
                    }
                    else
                    {
                        // Each empty poll adds 5 to progress, so 20 misses add 100 before the
                        // timeout below.
                        nb++;
                        myProgress += 5;
                        OnReportProgress(myProgress);
                    }

                } while (nb < 20 && myCancel == false);

                // Cancel is checked before the timeout because a cancel also ends the loop with nb
                // below 20. myMessage may be empty here, but the result is rewritten as cancelled
                // anyway.
                if (myCancel)
                {
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCancelled, "", operationName, xmlResult).ToString());
                    return false;
                }

                // nb reaches 20 only when all 20 polls returned nothing; an answer on the last
                // poll leaves it at 19, and the method goes on.
                if (nb == 20)
                {
                    myMessage = "Radio detection timeout";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                    return false;
                }

                // When field 5 reads OFF, the radio power is switched on first, and a 2 s wait
                // follows before command mode is entered.
                if (fields[5] == "OFF")
                {
                    if (CommonLoader.Communication.MyPASHCommands.ConfigureRadioPowerState(CommonLoader.Communication.MySerialPort,
                                                                                           myCancel,
                                                                                           true)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage = "Turn ON the radio failed.";
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                        return false;
                    }
                    Thread.Sleep(2000);
                }

                // From here on the radio command object drives the radio. Once EnterCommandMode
                // has succeeded, each failure calls LeaveCommandMode with false and appends that
                // call's own failure to the message.
                CommonLoader.Communication.MyXDLRadioCommands.Initialize();

                if (CommonLoader.Communication.MyXDLRadioCommands.EnterCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                   myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Enter command mode failed.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                    return false;
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyXDLRadioCommands.EnterDealerMode(CommonLoader.Communication.MySerialPort,
                                                                                  myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Enter dealer mode failed.";
                    myError = true;
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                    return false;
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                // The country code, power limit and channel spacing come from the parsed license
                // configuration; each has its own error code so the caller can tell which setting
                // failed.
                if (CommonLoader.Communication.MyXDLRadioCommands.ConfigureCountryCode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       myLicenseFileRadioConfiguration.MyCountryCode)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = string.Format("Configure Country Code failed: {0}", myLicenseFileRadioConfiguration.MyCountryCode.ToString());
                    myError = true;
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSetCountryCode, "", operationName, xmlResult).ToString());
                    return false;
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyXDLRadioCommands.ConfigurePowerLimitLevel(CommonLoader.Communication.MySerialPort,
                                                                                           myCancel,
                                                                                           myLicenseFileRadioConfiguration.MyRFPowerLimit)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = string.Format("Configure power limit failed: {0}", myLicenseFileRadioConfiguration.MyRFPowerLimit.ToString());
                    myError = true;
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSetPowerLevel, "", operationName, xmlResult).ToString());
                    return false;
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyXDLRadioCommands.ConfigureChannekBandWidth(CommonLoader.Communication.MySerialPort,
                                                                                            myCancel,
                                                                                            myLicenseFileRadioConfiguration.MyChannelBandwidth)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = string.Format("Configure channel spacing failed: {0}", myLicenseFileRadioConfiguration.MyChannelBandwidth.ToString());
                    myError = true;
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSetChannelSpacing, "", operationName, xmlResult).ToString());
                    return false;
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyXDLRadioCommands.DeleteFrequencyTable(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel) 
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Reset frequency table failed.";
                    myError = true;
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioResetChannelTable, "", operationName, xmlResult).ToString());
                    return false;
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                // Channels whose RX and TX are both zero are skipped. The others are written with
                // 1-based channel numbers, so table index 0 becomes channel 1, and progress rises
                // by one between the RX write and the TX write.
                for (int i = 0; i < myLicenseFileRadioConfiguration.MyFrequenciesTable.Length; i++)
                {
                    if (myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency != 0
                        || myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency != 0)
                    {
                        if (CommonLoader.Communication.MyXDLRadioCommands.ConfigureRXFrequency(CommonLoader.Communication.MySerialPort,
                                                                                               myCancel,
                                                                                               (byte)(i + 1),
                                                                                               myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency)
                            != CommonLoader.Commands.CommandResultsEnum.OK)
                        {
                            myMessage = string.Format("Configure RX frequency failed for channel {0}: {1}",
                                                      (i + 1).ToString(),
                                                      myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency.ToString());
                            myError = true;
                            if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                               myCancel,
                                                                                               false)
                                != CommonLoader.Commands.CommandResultsEnum.OK)
                            {
                                myMessage += "Fail to leave command mode.";
                            }
                            CommonLoader.Communication.MyLog.WriteLine(myMessage);
                            CloseAll();
                            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSetChannelTable, "", operationName, xmlResult).ToString());
                            return false;
                        }
                        myProgress += 1;
                        OnReportProgress(myProgress);

                        if (CommonLoader.Communication.MyXDLRadioCommands.ConfigureTXFrequency(CommonLoader.Communication.MySerialPort,
                                                                                               myCancel,
                                                                                               (byte)(i + 1),
                                                                                               myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency)
                            != CommonLoader.Commands.CommandResultsEnum.OK)
                        {
                            myMessage = string.Format("Configure TX frequency failed {0}: {1}",
                                                      i + 1,
                                                      myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency.ToString());
                            myError = true;
                            if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                               myCancel,
                                                                                               false)
                                != CommonLoader.Commands.CommandResultsEnum.OK)
                            {
                                myMessage += "Fail to leave command mode.";
                            }
                            CommonLoader.Communication.MyLog.WriteLine(myMessage);
                            CloseAll();
                            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSetChannelTable, "", operationName, xmlResult).ToString());
                            return false;
                        }
                    }
                }

                myProgress += 5;
                OnReportProgress(myProgress);

                // Channel 1 is made current only after the whole table has been written.
                if (CommonLoader.Communication.MyXDLRadioCommands.SetCurrentChannelTo1(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Set current channel to #1 failed.";
                    myError = true;
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSetCurrentChannel, "", operationName, xmlResult).ToString());
                    return false;
                }

                // A failed save is reported without trying to leave command mode, and its message
                // is sent in the result.
                if (CommonLoader.Communication.MyXDLRadioCommands.SaveConfiguration(CommonLoader.Communication.MySerialPort,
                                                                                    myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Fail to save the configuration.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, myMessage, operationName, xmlResult).ToString());
                    return false;
                }

                // Leaving command mode passes true here, where the error paths pass false.
                if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                   myCancel,
                                                                                   true)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Fail to leave command mode.";
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, myMessage, operationName, xmlResult).ToString());
                    return false;
                }

                // Only when the license limit is 0.5 W and the radio had reported 1W or 2W, a
                // fixed PASHS command is sent through the PASH command object, and an answer
                // containing $PASHR,ACK is expected.
                if (myLicenseFileRadioConfiguration.MyRFPowerLimit == CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_0_5
                    && turnedOn == true)
                {
                    if (CommonLoader.Communication.MyPASHCommands.RequestSendCommand(CommonLoader.Communication.MySerialPort, myCancel,
                                                                                     "$PASHS,RDP,PAR,D,XDL,1,,,,,,,0\x0D\x0A", "$PASHR,ACK")
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage = "Fail to Set the current power to 0.5W.";
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, "", operationName, xmlResult).ToString());
                        return false;
                    }
                }                            
            }
            catch (Exception e)
            {
                // Exceptions from any radio step, including opening the port, are reported as a
                // radio communication error with the exception text.
                myMessage = "Updating the radio failed: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioCommunication, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            CloseAll();

            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, "", operationName, xmlResult).ToString());

            return true;
        }

        /// <summary>
        /// Checks whether the receiver's radio already matches a license file. It parses the file,
        /// reads the radio through ReadReceiverRadioSettings, then compares the country code, power
        /// limit, channel spacing and each channel's RX and TX frequency. The first difference
        /// stops the check with TIMErrorRadioNotUpdatedCorrectly and a message giving the expected
        /// and the actual value.
        /// </summary>
        public bool IsRadioUpdated(string filePath, string fileName)
        {
            string operationName = "IsRadioUpdated";

            myMessage = "";
            myError = false;
            myCancel = false;

            // RadioConfigUpToDate starts as False and is attached as False to every failure
            // result.
            XElement xmlResult = new XElement("RadioConfigUpToDate","False");

            /////////////////////////////////
            // Open Log File
            /////////////////////////////////
            if (OpenLogFile() == false)
            {
                myError = true;
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorLogFailed, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Nothing detected before -> error
            /////////////////////////////////
            if (CommonLoader.Communication.MyDetectingSettings.ModelName == CommonLoader.Receiver.ProductTypesEnum.NONE)
            {
                myMessage = "No receiver detected.";
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorNoReceiverDetected, "", operationName, xmlResult).ToString());
                return false;
            }
            // Same closed-port rule as the other operations, because the port is opened below.
            if (CommonLoader.Communication.MySerialPort.IsOpen)
            {
                myMessage = string.Format("{0} is already opened.", CommonLoader.Communication.MySerialPort.PortName);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCOMportIsOpen, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Analyse the radio license file (XML)
            /////////////////////////////////
            string logMessageToSend = "Parsing the radio license file...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusRadioLicenseFileReading).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress = 1;
            OnReportProgress(myProgress);

            try
            {
                myLicenseFileRadioConfiguration = new RadioConfiguration();

                RentaDexDefinitions.TIMErrorCodeEnum error = ReadReceiverLicenseFile(Path.Combine(filePath, fileName));
                if (error != RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
                {
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(error, "", operationName, xmlResult).ToString());
                    return false;
                }
            }
            catch (Exception e)
            {
                myMessage = "Parsing the radio license file failed: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRead, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Read radio value
            /////////////////////////////////
            logMessageToSend = "Reading the radio receiver settings...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusRadioSettingsReading).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress += 5;
            OnReportProgress(myProgress);

            try
            {
                // The port is opened here and left open for ReadReceiverRadioSettings, which needs
                // both an open port and an open log.
                CommonLoader.Communication.MySerialPort.Open();

                Thread.Sleep(200);

                myReceiverRadioConfiguration = new RadioConfiguration();

                RentaDexDefinitions.TIMErrorCodeEnum error = ReadReceiverRadioSettings();
                if (error != RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
                {
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(error, "", operationName, xmlResult).ToString());
                    return false;
                }
            }
            catch (Exception e)
            {
                myMessage = "Read radio configuration failed: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioSettingsRead, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Check the parameters
            /////////////////////////////////
            logMessageToSend = "Checking the values...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusRadioCheckingSettings).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress += 5;
            OnReportProgress(myProgress);

            // Country code
            if (myLicenseFileRadioConfiguration.MyCountryCode != myReceiverRadioConfiguration.MyCountryCode)
            {
                // The message gives the license value first and the receiver's value in brackets;
                // the three following checks use the same form.
                myMessage = string.Format("Country code needs to be updated. Should be {0} ({1})", 
                    myLicenseFileRadioConfiguration.MyCountryCode.ToString(), myReceiverRadioConfiguration.MyCountryCode.ToString());
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioNotUpdatedCorrectly, "", operationName, xmlResult).ToString());
                return false;
            }
            // Progress rises by 2 after the country code check and by 2 after the power check,
            // then by 1 before each RX comparison and by 1 before each TX comparison.
            myProgress += 2;
            OnReportProgress(myProgress);

            // Power limit
            if (myLicenseFileRadioConfiguration.MyRFPowerLimit != myReceiverRadioConfiguration.MyRFPowerLimit)
            {
                myMessage = string.Format("Power limit needs to be updated. Should be {0} ({1})", 
                    myLicenseFileRadioConfiguration.MyRFPowerLimit.ToString(), myReceiverRadioConfiguration.MyRFPowerLimit.ToString());
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioNotUpdatedCorrectly, "", operationName, xmlResult).ToString());
                return false;
            }
            myProgress += 2;
            OnReportProgress(myProgress);

            // Bandwidth
            if (myLicenseFileRadioConfiguration.MyChannelBandwidth != myReceiverRadioConfiguration.MyChannelBandwidth)
            {
                myMessage = string.Format("Channel spacing needs to be updated. Should be {0} ({1})", 
                    myLicenseFileRadioConfiguration.MyChannelBandwidth.ToString(), myReceiverRadioConfiguration.MyChannelBandwidth.ToString());
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioNotUpdatedCorrectly, "", operationName, xmlResult).ToString());
                return false;
            }

            // Frequencies
            for (int i = 0; i < myLicenseFileRadioConfiguration.MyFrequenciesTable.Length; i++)
            {
                // Both tables are indexed with the same i over the length of the license table.
                // Unused license entries are zero, so a radio channel that the license leaves
                // empty also counts as a mismatch.
                myProgress += 1;
                OnReportProgress(myProgress);

                // RX
                if (myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency != myReceiverRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency)
                {
                    myMessage = string.Format("RX frequency needs to be updated for channel #{0}. Should be {1} ({2})", 
                        (i+1).ToString(),
                        myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency.ToString(), 
                        myReceiverRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency.ToString());
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioNotUpdatedCorrectly, "", operationName, xmlResult).ToString());
                    return false;
                }
                myProgress += 1;
                OnReportProgress(myProgress);

                // TX
                if (myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency != myReceiverRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency)
                {
                    myMessage = string.Format("TX frequency needs to be updated for channel #{0}. Should be {1} ({2})", 
                        (i+1).ToString(),
                        myLicenseFileRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency.ToString(),
                        myReceiverRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency.ToString());
                    myError = true;
                    CommonLoader.Communication.MyLog.WriteLine(myMessage);
                    CloseAll();
                    OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioNotUpdatedCorrectly, "", operationName, xmlResult).ToString());
                    return false;
                }
            }

            // close serial port and save log file and return success
            CloseAll();
            // Reached only when every comparison passed; the element is replaced, so the success
            // result carries True.
            xmlResult = new XElement("RadioConfigUpToDate", "True");
            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, "", operationName, xmlResult).ToString());

            return true;
        }

        /// <summary>
        /// Installs one or more option passcodes joined by '-'. The whole string is checked for the
        /// expected length, the port is opened, and the codes are sent in order with SendOption;
        /// the first code that fails stops the loop with TIMErrorOptionsInstallation.
        /// </summary>
        public bool SetOption(string passcode)
        {
            string operationName = "SetOption";

            myMessage = "";
            myError = false;
            myCancel = false;

            // The passcode string itself is attached as OptionPassword to every result.
            XElement xmlResult = new XElement("OptionPassword", passcode);

            /////////////////////////////////
            // Open Log File
            /////////////////////////////////
            if (OpenLogFile() == false)
            {
                myError = true;
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorLogFailed, "", operationName, xmlResult).ToString());
                return false;
            }
 
            /////////////////////////////////
            // Nothing detected before -> error
            /////////////////////////////////
            if (CommonLoader.Communication.MyDetectingSettings.ModelName == CommonLoader.Receiver.ProductTypesEnum.NONE)
            {
                myMessage = "No receiver detected.";
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorNoReceiverDetected, "", operationName, xmlResult).ToString());
                return false;
            }
            if (CommonLoader.Communication.MySerialPort.IsOpen)
            {
                myMessage = string.Format("{0} is already opened.", CommonLoader.Communication.MySerialPort.PortName);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCOMportIsOpen, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Parsing passcode
            /////////////////////////////////
            string logMessageToSend = "Checking the passcode format...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusOptionsCheckingFormat).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress = 5;
            OnReportProgress(myProgress);

            string[] passcodes = passcode.Split(new char[] { '-' });
            // Each code has 13 characters, and n codes are joined by n-1 dashes, so the length
            // must be 13n + n - 1: 13 for one code, 27 for two. Only the total length is compared.
            // An empty string splits into one empty part and fails, since its length 0 is not 13.
            if (passcode.Length != 13 * passcodes.Length + passcodes.Length - 1)
            {
                myMessage = string.Format("Bad passcode {0}, length is {1} (#{2} '-')", passcode, passcode.Length, passcodes.Length - 1);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsPasscodeLength, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Install part
            /////////////////////////////////
            logMessageToSend = "Installing the option...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusOptionsInstalling).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress += 5;
            OnReportProgress(myProgress);

            try
            {
                CommonLoader.Communication.MySerialPort.Open();

                // The PASH command object is re-initialized once before all the codes are sent.
                CommonLoader.Communication.MyPASHCommands.Initialize();

                /////
                // Send Option
                /////
                foreach (string p in passcodes)
                {
                    // SendOption gets an empty label, so the label part of its log line and
                    // messages stays empty. On failure myMessage holds its reason, which goes only
                    // to the log.
                    if (SendOption("", p) == false)
                    {
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsInstallation, "", operationName, xmlResult).ToString());
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                myMessage = "Fail to install the option: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsInstallation, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            CloseAll();

            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, "", operationName, xmlResult).ToString());

            return true;
        }

        /// <summary>
        /// Checks each '-' joined passcode against the receiver with a check-option request. Every
        /// code must answer 1 in its sixth field, and the first that does not ends the check with
        /// TIMErrorOptionsNotInstalled.
        /// </summary>
        public bool IsOptionInstalled(string passcode)
        {
            string operationName = "IsOptionInstalled";

            myMessage = "";
            myError = false;
            myCancel = false;

            // OptionUpToDate stays False on every failure and is replaced with True only after all
            // codes have passed.
            XElement xmlResult = new XElement("OptionUpToDate", "False");

            /////////////////////////////////
            // Open Log File
            /////////////////////////////////
            if (OpenLogFile() == false)
            {
                myError = true;
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorLogFailed, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Nothing detected before -> error
            /////////////////////////////////
            if (CommonLoader.Communication.MyDetectingSettings.ModelName == CommonLoader.Receiver.ProductTypesEnum.NONE)
            {
                myMessage = "No receiver detected.";
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorNoReceiverDetected, "", operationName, xmlResult).ToString());
                return false;
            }
            if (CommonLoader.Communication.MySerialPort.IsOpen)
            {
                myMessage = string.Format("{0} is already opened.", CommonLoader.Communication.MySerialPort.PortName);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCOMportIsOpen, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Parsing passcode
            /////////////////////////////////
            string logMessageToSend = "Checking the passcode format...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusOptionsCheckingFormat).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress = 5;
            OnReportProgress(myProgress);

            string[] passcodes = passcode.Split(new char[] { '-' });
            // Same length rule as in SetOption: 13 characters per code plus one dash between
            // codes.
            if (passcode.Length != 13 * passcodes.Length + passcodes.Length - 1)
            {
                myMessage = string.Format("Bad passcode {0}, length is {1} (#{2} '-')", passcode, passcode.Length, passcodes.Length - 1);
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsPasscodeLength, "", operationName, xmlResult).ToString());
                return false;
            }

            /////////////////////////////////
            // Check part
            /////////////////////////////////
            logMessageToSend = "Checking the option into the receiver...";
            OnReportStatus(FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum.TIMStatusOptionsChecking).ToString());

            CommonLoader.Communication.MyLog.WriteLine(logMessageToSend);
            myProgress += 5;
            OnReportProgress(myProgress);

            try
            {
                CommonLoader.Communication.MySerialPort.Open();

                Thread.Sleep(200);
                /////
                // Force Re-Initialize
                //   Normally already Initialize in SendOption
                /////
                CommonLoader.Communication.MyPASHCommands.Initialize();

                foreach (string p in passcodes)
                {
                    // A failed request is reported through FillXMLSystemInformation, so this one
                    // result is a SystemInformation element, not OperationResults.
                    if (CommonLoader.Communication.MyPASHCommands.RequestCheckOption(CommonLoader.Communication.MySerialPort,
                                                                                     myCancel,
                                                                                     p)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage = "Check option request failed.";
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                                myMessage, myPowerType).ToString());
                        return false;
                    }
                    string hs6 = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                    // With the checksum split off, a valid answer has 7 or 8 parts; index 4 names
                    // the option, and index 5 must be 1 for the option to count as installed.
                    string[] hs7 = hs6.Split(new char[] { ',', '*' });
                    if (hs7.Length != 7 && hs7.Length != 8)
                    {
                        myMessage = string.Format("Check option request failed. Wrong number of elements: {0}", hs7.Length);
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication,
                                                    "", operationName, xmlResult).ToString());
                        return false;
                    }
                    if (hs7[5] != "1")
                    {
                        myMessage = string.Format("Option {0}-{1} is not installed: {2}.", hs7[4], p, hs7[5]);
                        myError = true;
                        CommonLoader.Communication.MyLog.WriteLine(myMessage);
                        CloseAll();
                        OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsNotInstalled,
                                                    "", operationName, xmlResult).ToString());
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                myMessage = "Fail to Check the option: " + e.Message;
                myError = true;
                CommonLoader.Communication.MyLog.WriteLine(myMessage);
                CloseAll();
                OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsCheck, myMessage, operationName, xmlResult).ToString());
                return false;
            }

            CloseAll();

            xmlResult = new XElement("OptionUpToDate", "True");
            OnReportResult(FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess, "", operationName, xmlResult).ToString());
            return true;
        }

        #region Privates
        /// <summary>
        /// Handler for the upgrade object's progress event: the value replaces myProgress and is
        /// passed straight on to the caller.
        /// </summary>
        private void OnReportProgressUpdate(int progress)
        {
            myProgress = progress;
            OnReportProgress(myProgress);
        }

        /// <summary>
        /// Finds how a COM port is attached from the Windows SERIALCOMM registry map, where each
        /// value's data is a port name and the value's name is the device. A device name containing
        /// Bth gives Bluetooth, one containing USB gives USB, any other match gives Serial, and a
        /// port that is not listed gives Unknown. The Contains tests are case-sensitive, and Bth is
        /// tested first.
        /// </summary>
        private CommonLoader.Receiver.SerialPortTypesEnum GetCOMPortType(string name)
        {
            // The registry exists only on Windows; elsewhere the port type stays Unknown.
            if (!OperatingSystem.IsWindows()) return CommonLoader.Receiver.SerialPortTypesEnum.Unknown;
            RegistryKey lm = Registry.LocalMachine.CreateSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM", RegistryKeyPermissionCheck.ReadSubTree);
            string[] v = lm.GetValueNames();
            for (int i = 0; i < v.Length; i++)
            {
                if ((string)lm.GetValue(v[i]) == name)
                {
                    if (v[i].Contains("Bth"))
                    {
                        return CommonLoader.Receiver.SerialPortTypesEnum.Bluetooth;
                    }
                    else if (v[i].Contains("USB"))
                    {
                        return CommonLoader.Receiver.SerialPortTypesEnum.USB;
                    }
                    return CommonLoader.Receiver.SerialPortTypesEnum.Serial;
                }
            }
            return CommonLoader.Receiver.SerialPortTypesEnum.Unknown;
        }

        /// <summary>
        /// Wraps a status code as StatusInformation, with the numeric code and the text that
        /// TIMStatusString holds for the same code.
        /// </summary>
        private XElement FillXMLStatus(RentaDexDefinitions.TIMStatusCodeEnum statusCode)
        {
            XElement Status = new XElement("StatusInformation");
            Status.Add(new XElement("StatusCode", string.Format("{0}", (int)statusCode)));
            Status.Add(new XElement("StatusString", RentaDexDefinitions.TIMStatusString[statusCode]));
            return Status;
        }

        /// <summary>
        /// Builds the OperationResults element for the operations other than GetReceiverInfo. While
        /// myCancel is set, the code and message passed in are replaced by TIMErrorCancelled and
        /// its text. An empty message means the standard text for the code, and the operation name
        /// and the optional result element follow. For example, a SetRadioConfig that fails after a
        /// cancel reports TIMErrorCancelled, whatever code was passed in.
        /// </summary>
        private XElement FillXMLResult(RentaDexDefinitions.TIMErrorCodeEnum errorCode, string message, string operationName, XElement xmlResult)
        {
            XElement Operation = new XElement("OperationResults");

            if (myCancel)
            {
                errorCode = RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCancelled;
                message = RentaDexDefinitions.TIMErrorString[errorCode];
            }
            Operation.Add(new XElement("ErrorCode", string.Format("{0}", (int)errorCode)));
            if (message == "")
            {
                Operation.Add(new XElement("ErrorString", RentaDexDefinitions.TIMErrorString[errorCode]));
            }
            else
            {
                Operation.Add(new XElement("ErrorString", message));
            }

            Operation.Add(new XElement("OperationName", operationName));
            if (xmlResult != null)
            {
                Operation.Add(xmlResult);
            }

            return Operation;
        }

        /// <summary>
        /// Builds the SystemInformation result of GetReceiverInfo. ErrorCode and ErrorString come
        /// first, then the product name, serial number, part number and power source; the System
        /// element with firmware, subsystems, options and radio data is added only when the code is
        /// success. A radioErrorCode other than success replaces the number in ErrorCode but not
        /// the text. If anything throws during the build, a reduced element with the exception text
        /// is returned.
        /// </summary>
        private XElement FillXMLSystemInformation(RentaDexDefinitions.TIMErrorCodeEnum errorCode, string message, RentaDexDefinitions.PowerTypeEnum powerType,
                                                  RentaDexDefinitions.TIMErrorCodeEnum radioErrorCode = RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
        {
            XElement SysInfo = new XElement("SystemInformation");

            // The System element is attached to SysInfo only after all of its children have been
            // built.
            XElement GPS = new XElement("System");

            try
            {
                if (myCancel)
                {
                    errorCode = RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCancelled;
                    message = RentaDexDefinitions.TIMErrorString[errorCode];
                }
                if (radioErrorCode != RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
                {
                    SysInfo.Add(new XElement("ErrorCode", string.Format("{0}", (int)radioErrorCode)));
                }
                else
                {
                    SysInfo.Add(new XElement("ErrorCode", string.Format("{0}", (int)errorCode)));
                }
                if (message == "")
                {
                    SysInfo.Add(new XElement("ErrorString", RentaDexDefinitions.TIMErrorString[errorCode]));
                }
                else
                {
                    SysInfo.Add(new XElement("ErrorString", message));
                }

                SysInfo.Add(new XElement("ProductName", CommonLoader.Receiver.GetProductName(CommonLoader.Communication.MyDetectingSettings.ModelName)));
                SysInfo.Add(new XElement("SerialNumber", CommonLoader.Communication.MyDetectingSettings.SerialNumber));
                SysInfo.Add(new XElement("ProductNumber", CommonLoader.Communication.MyDetectingSettings.PartNumber));
                SysInfo.Add(new XElement("PowerSource", powerType.ToString()));
                // Only a successful code gets the detailed System element; after a cancel the code
                // has already become TIMErrorCancelled, so no details are sent.
                if (errorCode == RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess)
                {
                    int nb = 0;
                    foreach (char c in CommonLoader.Communication.MyDetectingSettings.FirmwareVersion)
                    {
                        if (c == '.') nb++;
                    }
                    // A version with exactly two dots gets 0 inserted as its third part: 1.2.3
                    // becomes 1.2.0.3.
                    if (nb == 2)
                    {
                        string[] v = CommonLoader.Communication.MyDetectingSettings.FirmwareVersion.Split(new char[] { '.' });
                        GPS.Add(new XElement("FirmwareVersion", String.Format("{0}.{1}.0.{2}", v[0], v[1], v[2])));
                    }
                    else
                    {
                        GPS.Add(new XElement("FirmwareVersion", String.Format("{0}.{1}", CommonLoader.Communication.MyDetectingSettings.FirmwareVersion, CommonLoader.Communication.MyDetectingSettings.FirmwareVersion)));
                    }

                    // Day and month are padded to two digits and the year is written as it stands,
                    // in day/month/year order.
                    GPS.Add(new XElement("FirmwareDate", string.Format("{0:00}/{1:00}/{2:00}", CommonLoader.Communication.MyDetectingSettings.FirmwareDate.Day, CommonLoader.Communication.MyDetectingSettings.FirmwareDate.Month, CommonLoader.Communication.MyDetectingSettings.FirmwareDate.Year)));

                    // Year 1 is the DateTime default and is taken to mean no expiration date,
                    // which leaves FirmwareWarranty empty.
                    if (CommonLoader.Communication.MyDetectingSettings.ExpirationDate.Year != 1)
                    {
                        GPS.Add(new XElement("FirmwareWarranty", string.Format("{0:00}/{1:00}/{2:00}", CommonLoader.Communication.MyDetectingSettings.ExpirationDate.Day, CommonLoader.Communication.MyDetectingSettings.ExpirationDate.Month, CommonLoader.Communication.MyDetectingSettings.ExpirationDate.Year)));
                    }
                    else
                    {
                        GPS.Add(new XElement("FirmwareWarranty", ""));
                    }

                    XElement Subsystems = new XElement("SubSystems");
                    // Each VERSIONS line is split on ':'. Lines without a colon, REGION RESTRICTED
                    // lines and lines with VERSION or EXPIRATION before the colon are skipped. The
                    // part before the first colon, with spaces removed, becomes the element name,
                    // so a character that XML names do not allow sends the whole build into the
                    // catch.
                    foreach (string line in myVERSIONElements)
                    {
                        if (line.Contains("REGION RESTRICTED"))
                        {
                            continue;
                        }
                        // <line> = GSM, VER 4.06 build 19 IMEI 350723010239617
                        string[] hs = line.Split(new char[] { ':' });
                        if (hs.Length == 1)
                            continue;
                        if (hs[0].Contains("VERSION") || hs[0].Contains("EXPIRATION"))
                            continue;

                        XElement subsystem = new XElement(hs[0].Replace(" ", string.Empty));
                        //GSM IMEI
                        if (hs[0].Contains("GSM"))
                        {
                            // GSM lines use four colon parts: the third, without IMEI, is the
                            // firmware version, and the description joins the second part without
                            // VER, the text IMEI and the fourth part.
                            subsystem.Add(new XElement("FWVersion", hs[2].Trim().Replace("IMEI", string.Empty)));
                            subsystem.Add(new XElement("Description", hs[1].Replace("VER", string.Empty).Trim() + " IMEI" + hs[3]));
                        }
                        else if (hs[0].Contains("BT"))
                        {
                            // BT lines take the second part as the version and the MAC text built
                            // in GetReceiverInfo as the description.
                            subsystem.Add(new XElement("FWVersion", hs[1].Trim()));
                            subsystem.Add(new XElement("Description", myMACAddress.Trim()));
                        }
                        // NAV VER
                        else if (hs.Length <= 2)
                        {
                            // Remove non-printable char
                            char[] hs2 = hs[1].ToCharArray();
                            int l = 0;
                            foreach (char c in hs2)
                            {
                                // Characters outside the printable ASCII range 32 to 126 are
                                // replaced by spaces in place, so the string keeps its length
                                // until it is trimmed.
                                if (c < 32 || c > 126)
                                {
                                    hs2[l] = ' ';
                                }
                                l++;
                            }
                            string modifiedString = new string(hs2);
                            subsystem.Add(new XElement("FWVersion", modifiedString.Trim()));
                            subsystem.Add(new XElement("Description", ""));
                        }
                        // 16GB GPS, VER 4.54 build 31, SN 2433K25928
                        else
                        {
                            // Lines with three or more parts that are neither GSM nor BT: the
                            // trimmed second part is joined directly to the untrimmed third.
                            subsystem.Add(new XElement("FWVersion", hs[1].Trim() + hs[2]));
                            subsystem.Add(new XElement("Description", ""));
                        }
                        Subsystems.Add(subsystem);
                    }
                    GPS.Add(Subsystems);

                    XElement Options = new XElement("Options");
                    foreach (string line in myOPTIONElements)
                    {
                        // Only $PASHR,OPTION lines count, and the serial number line among them is
                        // skipped. Of the comma fields, index 3 without spaces names the element
                        // after Option_, index 2 is the ID, and index 4 up to the '*' is the code.
                        if (line.Contains("$PASHR,OPTION") == false || line.Contains("SERIAL NUMBER") == true)
                        {
                            continue;
                        }
                        // CUI,1124W,Anyone,1,000003,*5a
                        string[] hs = line.Split(new char[] { ',' });
                        XElement option = new XElement("Option_" + hs[3].Replace(" ", string.Empty));
                        option.Add(new XElement("ID", hs[2]));
                        string[] hs2 = hs[4].Split(new char[] { '*' });
                        option.Add(new XElement("Code", hs2[0]));
                        Options.Add(option);
                    }
                    GPS.Add(Options);

                    // Radio data is added only for part numbers containing -6, the same test that
                    // decided whether GetReceiverInfo read the radio.
                    if (CommonLoader.Communication.MyDetectingSettings.PartNumber.Contains("-6"))
                    {
                        XElement RadioConfigurations = new XElement("RadioConfig");
                        // A valid configuration lists the class, firmware ID, country code,
                        // spacing and power as text from the radio command tables, plus each
                        // channel with a non-zero RX or TX frequency; an invalid one carries only
                        // the radio error code and its text.
                        if (myReceiverRadioConfiguration.MyIsValid)
                        {
                            RadioConfigurations.Add(new XElement("RadioClass", "450MHz"));
                            RadioConfigurations.Add(new XElement("RadioFWID", myRadioFWVersion));
                            RadioConfigurations.Add(new XElement("CountryCode", CommonLoader.CommandsXDLRadio.CountryCodeString[myReceiverRadioConfiguration.MyCountryCode]));
                            RadioConfigurations.Add(new XElement("ChannelSpacing", CommonLoader.CommandsXDLRadio.ChannelBandwidthString[myReceiverRadioConfiguration.MyChannelBandwidth]));
                            RadioConfigurations.Add(new XElement("RFPowerLevel", CommonLoader.CommandsXDLRadio.PowerLimitString[myReceiverRadioConfiguration.MyRFPowerLimit]));
                            XElement Freqarray = new XElement("FrequencyTable");
                            for (int i = 0; i < myReceiverRadioConfiguration.MyFrequenciesTable.Length; i++)
                            {
                                if (myReceiverRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency != 0 || myReceiverRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency != 0)
                                {
                                    XElement Frequency = new XElement("Channel");
                                    // Channel numbers here are the zero-based table indexes,
                                    // whereas SetRadioConfig writes channel i+1 to the radio.
                                    Frequency.Add(new XElement("Number", i));
                                    Frequency.Add(new XElement("RXFrequency", myReceiverRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency));
                                    Frequency.Add(new XElement("TXFrequency", myReceiverRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency));
                                    Freqarray.Add(Frequency);
                                }
                            }
                            RadioConfigurations.Add(Freqarray);
                        }
                        else
                        {
                            RadioConfigurations.Add(new XElement("ErrorCode", string.Format("{0}", (int)radioErrorCode)));
                            RadioConfigurations.Add(new XElement("ErrorString", RentaDexDefinitions.TIMErrorString[radioErrorCode]));
                        }
                        GPS.Add(RadioConfigurations);
                    }

                    SysInfo.Add(GPS);
                }
            }
            catch (Exception e)
            {
                // The fallback repeats the header fields without the System element; it keeps the
                // error code passed in, but the text becomes the build failure.
                myMessage = string.Format("Fail to build XML: {0}", e.Message);
                myError = true;

                SysInfo.Add(new XElement("ErrorCode", string.Format("{0}", (int)errorCode)));
                SysInfo.Add(new XElement("ErrorString", myMessage));

                SysInfo.Add(new XElement("ProductName", CommonLoader.Receiver.GetProductName(CommonLoader.Communication.MyDetectingSettings.ModelName)));
                SysInfo.Add(new XElement("SerialNumber", CommonLoader.Communication.MyDetectingSettings.SerialNumber));
                SysInfo.Add(new XElement("ProductNumber", CommonLoader.Communication.MyDetectingSettings.PartNumber));
                SysInfo.Add(new XElement("PowerSource", powerType.ToString()));

                return SysInfo;
            }

            return SysInfo;
        }

        /// <summary>
        /// Makes sure the shared log writer exists and writes a header line to it. When no writer
        /// is open, it creates the working folder under common application data if needed and opens
        /// the day's file. An open writer is reused as it is. Each failure leaves its reason in
        /// myMessage and returns false, and the callers then report TIMErrorLogFailed.
        /// </summary>
        bool OpenLogFile()
        {
            string logFolderPath;
            if (CommonLoader.Communication.MyLog == null)
            {
                logFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + MyWorkingFolderPath;
                if (Directory.Exists(logFolderPath) == false)
                {
                    try
                    {
                        Directory.CreateDirectory(logFolderPath);
                    }
                    catch (Exception e)
                    {
                        myMessage = "Folder creation failed: " + e.Message;
                        myError = true;
                        return false;
                    }
                }
                if (Directory.Exists(logFolderPath) == false)
                {
                    myMessage = "Fail to create the log folder. If you have a Windows Explorer opened on " + logFolderPath + ", please close it and retry.";
                    myError = true;
                    return false;
                }

                // An existing file for the day is opened for append, so the day's runs stack up in
                // one file, and the header written below marks the start of each run.
                string fileName = string.Format("{0}{1}.log", MyLogUpgradeFileName, System.DateTime.Now.ToString("yyyyMMdd"));
                try
                {
                    if (File.Exists(Path.Combine(logFolderPath, fileName)) == true)
                        CommonLoader.Communication.MyLog = new System.IO.StreamWriter(Path.Combine(logFolderPath, fileName), true);
                    else
                        CommonLoader.Communication.MyLog = new System.IO.StreamWriter(Path.Combine(logFolderPath, fileName));
                }
                catch (Exception e)
                {
                    myMessage = "Fail to create log file: " + e.Message;
                    myError = true;
                    return false;
                }
                if (CommonLoader.Communication.MyLog == null)
                {
                    myMessage = "Fail to create log file.";
                    myError = true;
                    return false;
                }
            }
            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();

                string[] v = asm.FullName.Split(new string[] { "Version=", "." }, StringSplitOptions.None);

                CommonLoader.Communication.MyLog.WriteLine(string.Format("{0} V{1}.{2}.{3}", DateTime.Now.ToString(), v[1], v[2], v[3]));
            }
            catch (Exception e)
            {
                myMessage = "Fail to Write log file: " + e.Message;
                myError = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the shared port if it is open and ends the log. A close error is written to the
        /// log, then a closing line with the time and a blank line follow, the writer is closed and
        /// MyLog is set to null. With no log open, it only closes the port.
        /// </summary>
        void CloseAll()
        {
            try
            {
                if (CommonLoader.Communication.MySerialPort.IsOpen)
                {
                    CommonLoader.Communication.MySerialPort.Close();
                }
            }
            catch (Exception e)
            {
                // A close failure is logged first, so the log still gets its closing lines in the
                // finally block.
                if (CommonLoader.Communication.MyLog != null)
                {
                    CommonLoader.Communication.MyLog.WriteLine("" + e.Message);
                }
            }
            finally
            {
                if (CommonLoader.Communication.MyLog != null)
                {
                    CommonLoader.Communication.MyLog.WriteLine("Close requested: " + System.DateTime.Now.ToString());
                    CommonLoader.Communication.MyLog.WriteLine("");
                    CommonLoader.Communication.MyLog.Close();
                    // With MyLog null, the next OpenLogFile reopens the day's file in append mode,
                    // and CancelOperation treats the class as idle.
                    CommonLoader.Communication.MyLog = null;
                }
            }
        }

        /// <summary>
        /// Reads the radio's settings into myReceiverRadioConfiguration over the already open port,
        /// writing to the open log. It switches the radio on, requests the parameter answer and
        /// polls for it up to 40 times, and takes the firmware ID, spacing, power and band from
        /// fixed fields. Then it reads the channel table and, in command mode, the country code. It
        /// reports nothing itself and returns an error code with myMessage set; MyIsValid becomes
        /// true only when every step passed.
        /// </summary>
        RentaDexDefinitions.TIMErrorCodeEnum ReadReceiverRadioSettings()
        {
            CommonLoader.Communication.MyPASHCommands.Initialize();
            CommonLoader.Communication.MyXDLRadioCommands.Initialize();

            CommonLoader.Communication.MyLog.WriteLine("Getting Radio settings...");
            myProgress += 5;
            OnReportProgress(myProgress);

            try
            {
                string[] fields = new String[] { };

                // The radio is switched on before every read, whatever its state.
                if (CommonLoader.Communication.MyPASHCommands.ConfigureRadioPowerState(CommonLoader.Communication.MySerialPort,
                                                                                           myCancel,
                                                                                           true)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Turn ON the radio failed.";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                }
                if (CommonLoader.Communication.MyPASHCommands.RequestRadioSettings(CommonLoader.Communication.MySerialPort,
                                                                                   myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request radio parameter failed.";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                }
                // Up to 40 polls here, twice the limit used in SetRadioConfig; each miss adds 5 to
                // progress.
                int nb = 0;
                do
                {
                    if (CommonLoader.Communication.MyPASHCommands.GetAnswer(myCancel,
                                                                            20))
                    {
                        // Answer Format: $PASHR,RPP,PAR,D,XDL,*,<sn>,<swbase>,<cc>,<cs>,<rfba>,<sl>,<isfl>,<afc>,<ecf>,<*swid>,<rf>,<pwrfail>,<pupin>,<fmin>,<fmax>,<rfp>,<bspl>,<es>*60
                        //   XDL, *                radio module
                        //   //                     SN.   Serial number
                        //   //                     XDL90-XXXXXXXX
                        //   <swbase>              S/W version (e.g., "8.2") of firmware image in XDL base memory (2nd from the top)
                        //   <cc>=[0 - 3]          Country code:
                        //                            [0] 900-928 MHz Non-US
                        //                            [1] Unassigned
                        //                            [2] 400-495 MHz ISM1
                        //                            [3] 400-495 MHz ISM2
                        //                            [4] 2405-2484 MHz
                        //                            [5] 6.25kHz XDL Narrow
                        //   <cs>=[25.0/12.5]      Channel Spacing 
                        //   <rfba>=[false/true]   Auto baud-rate feature active [false] or not [true]
                        //   <sl>=[300-19200]      Baudrate for the normal serial port
                        //   <isfl>=[300-19200]    Baudrate for the transmitting IS serial port
                        //   <afc>=[0 - 255]       Automatic frequency correction (AFC) adjustment
                        //   <ecf>=[0/1]           Error correction scheme currently implemented:
                        //                            [0] Scheme 3, 14 byte
                        //                            [1] Scheme 4, 10 byte
                        //   <*swid>=[E4630026]    Combined CRC of firmware in XDL base side
                        //   <rf>=[900-932.0]      Operating frequency (in MHz)
                        //   <pwrfail>=[0 - 10001] Human-readable level at which "low power failure"
                        //                         serial port message is to be generated
                        //   <pupin>=[0/0999]      Combined hex UPIN of radio
                        //   <fmin>=[900]          Minimum of allowed frequency range (in MHz)
                        //   <fmax>=[932]          Maximum of allowed frequency range (in MHz)
                        //   <rfp>=[.5/1/2]        RF Power Output (in Watts)
                        //   <bslp>=[0/1]          High bit rate, highly efficient 16QAM
                        //   <es>=[00/03/04]          Error cancellation algorithm currently active
                        //                            [00] None
                        //                            [03] Hamming SEC-DED
                        //                            [04] Triple Modulo-Redundancy (TMR)
                        //   <csum>                Checksum

                        /*
                        XDL,
                        XDL12715S13S,
                        V1.06,
                        Xdl-Base-v812,
                        2,
                        900.0000,
                        12.5,
                        83000,
                        False,
                        9600,
                        9600,
                        255,
                        0,449D03CD,
                        1,
                        Low Power Failure at 11.20 V,
                        36000,
                        $PASHS,RDP,CHT
                        ,RxBaseChCnt,RxBaseCh1,RxBaseCh2
                        1,900,932
                        $PASHR,CHT,33502*48
                        $PASHS,RDP,CHT,SWL
                        $PASHR,CHT,SWL,200.000*6B
                        $PASHS,RDP,CHT,SWH
                        $PASHR,CHT,SWH,200.000*6A
                        $PASHS,RDP,COC
                        XDL_FlowControl=CTS_or_XON:CTS
                        XDL_RTS=Permanent:Permanent
                        XDL_TXTIMEOUT=0
                        RangeTo=15
                        SpeedTo=40
                        FlexEnabled=YES
                        Monitor_Mode=Disable
                        $PASHR,COC,33808*4E
                        $PASHS,RDP,BST,**,1,0,0,0
                        $PASHR,BST,91036*4A
                        ,.5,1,14,0,4108120001003855FF000000,36000,0,0,0,21,3,N,0,NONE,900W,932W,25.0,1W
                        $PASHR,PAR,D*67
                         */

                        string radioSettingsAnswered = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                        // Same field-count rule as in SetRadioConfig: 9, 25, 26 or 28 parts after
                        // splitting on comma and asterisk.
                        fields = radioSettingsAnswered.Split(new char[] { ',', '*' });
                        if (fields.Length != 9 && fields.Length != 25 && fields.Length != 26 && fields.Length != 28)
                        {
                            myMessage = string.Format("Answer RDP,PAR not enough fields ({0}).", fields.Length);
                            myError = true;
                            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                        }
                        if (fields[4].Contains("NONE"))
                        {
                            myMessage = "Radio answers NONE";
                            myError = true;
                            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioReceiverNotDetected;
                        }
                        if (fields[4].Contains("XDL") == false)
                        {
                            myMessage = string.Format("Radio module detected but not supported ({0}).", fields[4]);
                            myError = true;
                            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioReceiverNotSupported;
                        }
                        break;
                    }
                    else
                    {
                        nb++;
                        myProgress += 5;
                        OnReportProgress(myProgress);
                    }

                } while (nb < 40 && myCancel == false);

                // A cancel returns without a message; the result builders rewrite the outcome as
                // cancelled anyway.
                if (myCancel)
                {
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCancelled;
                }
                // nb is 40 only when every poll failed; an answer on the last poll leaves it at
                // 39.
                if (nb == 40)
                {
                    myMessage = "Radio detection timeout";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioReceiverNotDetected;
                }

                // FW Version
                myRadioFWVersion = fields[15];

                // Channel Spacing
                if (fields[13] == "25.0")
                {
                    // Field 13 must read exactly 25.0 or 12.5; any other text fails with
                    // TIMErrorRadioGetChannelSpacing.
                    myReceiverRadioConfiguration.MyChannelBandwidth = CommonLoader.CommandsXDLRadio.ChannelBandwidthEnum.B_25_KHz;
                }
                else if (fields[13] == "12.5")
                {
                    myReceiverRadioConfiguration.MyChannelBandwidth= CommonLoader.CommandsXDLRadio.ChannelBandwidthEnum.B_12_5_KHz;
                }
                else
                {
                    myMessage = string.Format("Channel Spacing value not supported: {0}.", fields[13]);
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioGetChannelSpacing;
                }

                // Power
                if (fields[20].Contains("500"))
                {
                    // Field 20 is tested by substring for 500 first, then 1, then 2. The order
                    // matters: a value containing both 1 and 2 is taken as 1 W.
                    myReceiverRadioConfiguration.MyRFPowerLimit = CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_0_5;
                }
                else if (fields[20].Contains("1"))
                {
                    myReceiverRadioConfiguration.MyRFPowerLimit = CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_1;
                }
                else if (fields[20].Contains("2"))
                {
                    myReceiverRadioConfiguration.MyRFPowerLimit = CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_2;
                }
                else
                {
                    myError = true;
                    myMessage = string.Format("RF Power Level value not supported: {0}.", fields[20]);
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioGetPowerLevel;
                }

                // Band
                myReceiverRadioConfiguration.MyRFBand = fields[14];

                /////////////////////////////////
                // Channel Table
                /////////////////////////////////
                CommonLoader.Communication.MyLog.WriteLine("Getting radio channel table...");
                myProgress += 5;
                OnReportProgress(myProgress);

                // The channel table answer is split on comma and asterisk. Field 3 containing a 0
                // means that no table exists, field 4 holds the channel count, and each channel
                // takes three fields, with RX at 6+3i and TX at 7+3i.
                String hexResults = "";
                if (CommonLoader.Communication.MyPASHCommands.RequestRadioChannelTable(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request Radio Channel Table failed.";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                }
                hexResults = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                string[] hs1 = hexResults.Split(new char[] { ',', '*' });
                if (hs1.Length < 4)
                {
                    myMessage = string.Format("Answer RDP,CHT not enough fields ({0}).", hs1.Length);
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                }
                if (hs1[3].Contains("0"))
                {
                    myMessage = "The channel table doesn’t exist.";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioGetChannelTable;
                }
                // Parsing under the invariant culture makes '.' the decimal separator whatever the
                // thread's culture, and the old culture is restored in finally. The values are in
                // MHz and are multiplied by 1,000,000 into Hz as UInt32: 455.000 becomes
                // 455000000, the unit that the license file uses.
                System.Globalization.CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;            
                int i = 0;
                try
                {
                    for (i = 0; i < Convert.ToInt32(hs1[4]); i++)
                    {
                        myReceiverRadioConfiguration.MyFrequenciesTable[i].MyRXFrequency = (UInt32)(Convert.ToDouble(hs1[6 + 3 * i]) * 1000000);
                        myReceiverRadioConfiguration.MyFrequenciesTable[i].MyTXFrequency = (UInt32)(Convert.ToDouble(hs1[7 + 3 * i]) * 1000000);
                    }
                }
                catch (Exception e)
                {
                    myError = true;
                    // i still holds the index of the channel that failed, so the message shows
                    // that channel's two raw fields.
                    myMessage = string.Format("Fail to parse the frequencies: {0} ({1}-{2}).", e.Message, hs1[6 + 3 * i], hs1[7 + 3 * i]);
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioGetChannelTable;
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = oldCulture;
                }

                /////////////////////////////////
                // Country Code
                /////////////////////////////////
                CommonLoader.Communication.MyLog.WriteLine("Getting country code...");
                myProgress += 5;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyXDLRadioCommands.EnterCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                   myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request Radio command mode failed.";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                }

                myProgress += 1;
                OnReportProgress(myProgress);

                // ccRequest starts as RestOfWorld and is overwritten by RequestCountryCode through
                // ref.
                CommonLoader.CommandsXDLRadio.CountryCodeEnum ccRequest = CommonLoader.CommandsXDLRadio.CountryCodeEnum.RestOfWorld;
                if (CommonLoader.Communication.MyXDLRadioCommands.RequestCountryCode(CommonLoader.Communication.MySerialPort,
                                                                                     myCancel,
                                                                                     ref ccRequest)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Request Radio radio conutry code failed.";
                    myError = true;
                    // On failure the method still tries to leave command mode, and appends that
                    // call's failure to the message.
                    if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                       myCancel,
                                                                                       false)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        myMessage += "Fail to leave command mode.";
                    }
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioGetCountryCode;
                }

                myReceiverRadioConfiguration.MyCountryCode = ccRequest;

                myProgress += 1;
                OnReportProgress(myProgress);

                if (CommonLoader.Communication.MyXDLRadioCommands.LeaveCommandMode(CommonLoader.Communication.MySerialPort,
                                                                                   myCancel,
                                                                                   false)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myMessage = "Fail to leave command mode.";
                    myError = true;
                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
                }
            }
            catch (Exception e)
            {
                myError = true;
                myMessage = string.Format("Fail to read the radio settings: {0}", e.Message);
                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCommunication;
            }

            // Reached only after every read passed; FillXMLSystemInformation uses MyIsValid to
            // choose between the radio details and the error code.
            myReceiverRadioConfiguration.MyIsValid = true;
            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess;
        }

        /// <summary>
        /// Parses the radio settings from the license XML into myLicenseFileRadioConfiguration.
        /// Each radioconfig node under /license/receiver is read child by child, and each value
        /// must be one of the accepted forms; the first value that is not returns its own license
        /// error with myMessage set. Any exception, from loading to number parsing, becomes
        /// TIMErrorRadioLicenseFileRead, and MyIsValid is set only when the whole file was read.
        /// </summary>
        RentaDexDefinitions.TIMErrorCodeEnum ReadReceiverLicenseFile(string filePath)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, XmlDocument does not fetch external DTDs or entities while
                // loading.
                xml.XmlResolver = null;
                xml.Load(filePath);
                XmlNodeList xmlList = xml.SelectNodes("/license/receiver/radioconfig");

                string FreqMin = "";
                string FreqMax = "";
                /*
                 * <radioconfig compatibility="XDL90 450 RSHQ6150S13S">
                      <radioclass>XDL90 450 RSHQ6150S13S</radioclass>
                      <countrycode value="11">Restofworld</countrycode>
                      <rfpowerlevel>1.0</rfpowerlevel>
                      <channelspacing>12500</channelspacing>
                      <frequencymin>450000000</frequencymin>
                      <frequencymax>490000000</frequencymax>
                      <frequencytable>
                        <transmit>
                          <frequency>455000000</frequency>
                        </transmit>
                        <receive>
                          <frequency>465000000</frequency>
                        </receive>
                      </frequencytable>
                    </radioconfig>
                 */

                foreach (XmlNode node in xmlList)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name == "radioclass")
                        {
                            myLicenseFileRadioConfiguration.MyRadioClass = child.InnerText;
                        }
                        else if (child.Name == "countrycode")
                        {
                            // The country code is found by searching the element's outer XML for a
                            // quoted value: "1" gives RestOfWorld, "3" CanAustNZE, "9" Europe and
                            // "11" USA. The quotes keep 1 from matching inside 11, and a matching
                            // value in any attribute counts.
                            if (child.OuterXml.Contains("\"1\""))
                            {
                                myLicenseFileRadioConfiguration.MyCountryCode = CommonLoader.CommandsXDLRadio.CountryCodeEnum.RestOfWorld;
                            }
                            else if (child.OuterXml.Contains("\"3\""))
                            {
                                myLicenseFileRadioConfiguration.MyCountryCode = CommonLoader.CommandsXDLRadio.CountryCodeEnum.CanAustNZE;
                            }
                            else if (child.OuterXml.Contains("\"9\""))
                            {
                                myLicenseFileRadioConfiguration.MyCountryCode = CommonLoader.CommandsXDLRadio.CountryCodeEnum.Europe;
                            }
                            else if (child.OuterXml.Contains("\"11\""))
                            {
                                myLicenseFileRadioConfiguration.MyCountryCode = CommonLoader.CommandsXDLRadio.CountryCodeEnum.USA;
                            }
                            else
                            {
                                myError = true;
                                myMessage = string.Format("Country code value not supported: {0}.", child.OuterXml);
                                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileCountryCode;
                            }
                        }
                         // Power
                        else if (child.Name == "rfpowerlevel")
                        {
                            // The power limit is matched as exact text: 0.5, 1 or 1.0, and 2 or
                            // 2.0.
                            if (child.InnerText == "0.5")
                            {
                                myLicenseFileRadioConfiguration.MyRFPowerLimit = CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_0_5;
                            }
                            else if (child.InnerText == "1" || child.InnerText == "1.0")
                            {
                                myLicenseFileRadioConfiguration.MyRFPowerLimit = CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_1;
                            }
                            else if (child.InnerText == "2" || child.InnerText == "2.0")
                            {
                                myLicenseFileRadioConfiguration.MyRFPowerLimit = CommonLoader.CommandsXDLRadio.PowerLimitEnum.Watt_2;
                            }
                            else
                            {
                                myError = true;
                                myMessage = string.Format("RF power level value not supported: {0}.", child.InnerText);
                                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFilePowerLevel;
                            }
                        }
                        // Channel Spacing
                        else if (child.Name == "channelspacing")
                        {
                            // Channel spacing is given in Hz: 25000 or 12500.
                            if (child.InnerText == "25000")
                            {
                                myLicenseFileRadioConfiguration.MyChannelBandwidth = CommonLoader.CommandsXDLRadio.ChannelBandwidthEnum.B_25_KHz;
                            }
                            else if (child.InnerText == "12500")
                            {
                                myLicenseFileRadioConfiguration.MyChannelBandwidth = CommonLoader.CommandsXDLRadio.ChannelBandwidthEnum.B_12_5_KHz;
                            }
                            else
                            {
                                myError = true;
                                myMessage = string.Format("Channel Spacing value not supported: {0}.", child.InnerText);
                                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileChannelSpacing;
                            }
                        }
                        // Frequency Band
                        else if (child.Name == "frequencymin")
                        {
                            // Only this exact minimum and the maximum below are accepted; both are
                            // kept as the bounds for every frequency in the table.
                            if (child.InnerText != "403000000")
                            {
                                myError = true;
                                myMessage = string.Format("Frequency min value not supported: {0}.", child.InnerText);
                                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRFBand;
                            }
                            FreqMin = child.InnerText;
                        }
                        else if (child.Name == "frequencymax")
                        {
                            if (child.InnerText != "473000000")
                            {
                                myError = true;
                                myMessage = string.Format("Frequency max value not supported: {0}.", child.InnerText);
                                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRFBand;
                            }
                            FreqMax = child.InnerText;
                            // The band text joins the first three characters of each bound, giving
                            // 403-473. FreqMin is set only by frequencymin, so that element has to
                            // come first, or Substring on the empty string throws into the catch.
                            myLicenseFileRadioConfiguration.MyRFBand = String.Format("{0}-{1}", FreqMin.Substring(0, 3), child.InnerText.Substring(0, 3));
                        }
                        else if (child.Name == "frequencytable")
                        {
                            // frequencymin and frequencymax must come before this element: with an
                            // empty bound IsValidFrequency cannot parse it and rejects every
                            // frequency.
                            int Index = 0;
                            foreach (XmlNode freqtag in child)
                            {
                                // The check runs before each child, so a table with more channels
                                // than MyFrequenciesTable can hold stops with a read error instead
                                // of writing past its end.
                                if (Index == myLicenseFileRadioConfiguration.MyFrequenciesTable.Length)
                                {
                                    myError = true;
                                    myMessage = "Wrong channel index.";
                                    return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRead;
                                }
                                if (freqtag.Name == "transmit")
                                {
                                    foreach (XmlNode freqvalue in freqtag)
                                    {
                                        if (IsValidFrequency(freqvalue.FirstChild.InnerText, FreqMin, FreqMax) == false)
                                        {
                                            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileFrequency;
                                        }
                                        // A transmit entry sets both TX and RX for its channel. The
                                        // receive entry that follows overrides RX on the same
                                        // channel, and only it moves Index on.
                                        myLicenseFileRadioConfiguration.MyFrequenciesTable[Index].MyTXFrequency = Convert.ToUInt32(freqvalue.FirstChild.InnerText);
                                        myLicenseFileRadioConfiguration.MyFrequenciesTable[Index].MyRXFrequency = Convert.ToUInt32(freqvalue.FirstChild.InnerText);
                                    }
                                }
                                else if (freqtag.Name == "receive")
                                {
                                    foreach (XmlNode freqvalue in freqtag)
                                    {
                                        if (IsValidFrequency(freqvalue.FirstChild.InnerText, FreqMin, FreqMax) == false)
                                        {
                                            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileFrequency;
                                        }
                                        // With the sample above, the transmit entry sets channel 0
                                        // to 455000000 for both TX and RX, and the receive entry
                                        // then changes RX to 465000000 and moves Index on to
                                        // channel 1.
                                        myLicenseFileRadioConfiguration.MyFrequenciesTable[Index].MyRXFrequency = Convert.ToUInt32(freqvalue.FirstChild.InnerText);
                                        Index += 1;
                                    }
                                }
                                else
                                    {
                                        // Any other child node, including an XML comment, ends the
                                        // read with its node name in the message.
                                        myError = true;
                                        myMessage = string.Format("Wrong field in frequency table: {0}.", freqtag.Name);
                                        return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRead;
                                    }
                            }
                        }
                    }
                }

                /* Results
                 * Radio Class:         XDL90 450 RSHQ6150S13S
                 * Country Code:        restofworld
                 * Power limit:         1W
                 * Channel spacing:     12.5 kHz
                 * frequency min:        450 MHz
                 * frequency max:        490 MHz
                 * 
                 * Frequency table:
                 * Start 0
                 *  Tx  455.000000 MHz
                 *  Rx  465.000000 MHz
                 */
            }
            catch (Exception e)
            {
                myError = true;
                myMessage = string.Format("Fail to read {0}: {1}", filePath, e.Message);
                return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileRead;
            }

            myLicenseFileRadioConfiguration.MyIsValid = true;
            return RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorSuccess;
        }

        /// <summary>
        /// Converts the frequency and both bounds to UInt32 and accepts the frequency when it lies
        /// within the bounds, both ends included: with bounds 403000000 and 473000000, 455000000
        /// passes and 480000000 fails. A value out of range, or any string that fails to parse,
        /// such as an empty bound or one with a decimal point, returns false with myMessage set.
        /// </summary>
        bool IsValidFrequency(string frequency, string frequencyMin, string frequencyMax)
        {
            try
            {
                UInt32 dwFreq = Convert.ToUInt32(frequency);
                UInt32 dwFreqMin = Convert.ToUInt32(frequencyMin);
                UInt32 dwFreqMax = Convert.ToUInt32(frequencyMax);
                if (dwFreq >= dwFreqMin && dwFreq <= dwFreqMax)
                {
                    return true;
                }
                myError = true;
                myMessage = string.Format("Frequency {0} is outside the bounds ({1}/{2}).", frequency, frequencyMin, frequencyMax);
            }
            catch (Exception e)
            {

                myError = true;
                myMessage = string.Format("Fail to parse the frequency {0} ({1}/{2}): {3}", frequency, frequencyMin, frequencyMax, e.Message);
            }

            return false;
        }

        /// <summary>
        /// Installs one passcode. It resets the alarms, sends the code, waits a minute and resets
        /// the alarms again when the receiver answers GeoFence, then requests the alarms and
        /// accepts the code only if the answer contains $PASHR,ALR,NONE. Each failure returns false
        /// with myError and myMessage set, and the caller closes the port. Progress rises by 2 per
        /// step: 6 in all, or 8 with the GeoFence wait.
        /// </summary>
        bool SendOption(string label, string unlockCode)
        {
            try
            {
                CommonLoader.Communication.MyLog.WriteLine(string.Format("Send option {0} ({1}).", unlockCode, label));
                myProgress += 2;
                OnReportProgress(myProgress);
                if (CommonLoader.Communication.MyPASHCommands.RequestAlarmsReset(CommonLoader.Communication.MySerialPort,
                                                                                 myCancel)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    // A STOCK product refuses the alarm reset; that answer is logged and the
                    // option is still sent.
                    string resultsAnswered = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                    if (resultsAnswered.Contains("This is a STOCK product") == false)
                    {
                        myError = true;
                        myMessage = "Request Alarms reset failed";
                        return false;
                    }

                    CommonLoader.Communication.MyLog.WriteLine("This is a STOCK product");
                }
                myProgress += 2;
                OnReportProgress(myProgress);

                CommonLoader.Commands.CommandResultsEnum results = CommonLoader.Communication.MyPASHCommands.SendOption(CommonLoader.Communication.MySerialPort,
                                                                                                                        myCancel,
                                                                                                                        label, unlockCode);
                // GeoFence counts as success after a blocking 60 s wait and a second alarm reset,
                // and myCancel is not checked during the wait. If the second reset fails, the
                // result becomes BadAnswer and the option fails.
                if (results == CommonLoader.Commands.CommandResultsEnum.GeoFence)
                {
                    results = CommonLoader.Commands.CommandResultsEnum.OK;
                    CommonLoader.Communication.MyLog.WriteLine("You are in a restricted area! Please wait the end of the process (at least 1mn)...");
                    Thread.Sleep(60 * 1000);
                    if (CommonLoader.Communication.MyPASHCommands.RequestAlarmsReset(CommonLoader.Communication.MySerialPort,
                                                                                     myCancel)
                        != CommonLoader.Commands.CommandResultsEnum.OK)
                    {
                        results = CommonLoader.Commands.CommandResultsEnum.BadAnswer;
                    }
                    myProgress += 2;
                    OnReportProgress(myProgress);
                }
                if (results != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myError = true;
                    myMessage = string.Format("Send option {0} failed {1}.", unlockCode, label);
                    return false;
                }
                myProgress += 2;
                OnReportProgress(myProgress);
                // The alarm request passes 2 as its third argument; its answer decides whether the
                // receiver accepted the code.
                if (CommonLoader.Communication.MyPASHCommands.RequestAlarms(CommonLoader.Communication.MySerialPort, myCancel, 2)
                    != CommonLoader.Commands.CommandResultsEnum.OK)
                {
                    myError = true;
                    myMessage = "Request Alarms failed";
                    return false;
                }
                string resultsAnswered1 = System.Text.Encoding.UTF8.GetString(CommonLoader.Communication.MyPASHCommands.MyAnswer);
                if (resultsAnswered1.Contains("$PASHR,ALR,NONE") == false)
                {
                    string[] hs = resultsAnswered1.Split(new string[] { "\x0D" + "\x0A" }, StringSplitOptions.None);
                    string displayAlarms = "";
                    foreach (string line in hs)
                    {
                        if (line.Contains("$PASHR,ALR"))
                        {
                            CommonLoader.Communication.MyLog.WriteLine(line);
                            // Each ALR line is logged and split on commas and asterisks, and
                            // fields 7, 2 and 3 are joined into the rejection message.
                            string[] fields = line.Split(new string[] { ",", "*" }, StringSplitOptions.None);
                            displayAlarms += string.Format("{0} ({1},{2}) ", fields[7], fields[2], fields[3]);
                        }
                    }
                    myError = true;
                    myMessage = "Receiver rejects the option: " + displayAlarms;
                    return false;
                }
            }
            catch (Exception e)
            {
                // The message puts together the code, the label and the exception text.
                myError = true;
                myMessage = string.Format("Send option {0} failed: {1} ({2})", unlockCode, label, e.Message);
                return false;
            }

            return true;
        }
        #endregion

        #endregion
    }
}
