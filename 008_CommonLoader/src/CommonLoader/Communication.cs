namespace CommonLoader
{
    using System;
    using System.IO;
    using System.IO.Ports;

    /// <summary>
    /// Class representing a communication.
    /// </summary>
    public static class Communication
    {
        /// <summary>
        /// Define an event when the MySerialPorts_DataReceived is called.
        /// </summary>
        public static event OnSetDataReceivedCallback OnSetDataReceived;

        /// <summary>
        /// Notify form via text to follow the manufacturing test.
        /// </summary>
        private static bool isManufacturingTest = false;

        /// <summary>
        /// Variable for manufacturing test of SPARK-M/S.
        /// </summary>
        private static bool isManufacturingAutoTest = false;

        /// <summary>
        /// A variable for name of com port A.
        /// </summary>
        private static string comPortAName;

        /// <summary>
        /// A variable for name of com port B.
        /// </summary>
        private static string comPortBName;

        /// <summary>
        /// A variable for name of com port F.
        /// </summary>
        private static string comPortFName;

        /// <summary>
        /// A variable containing all settings detected automatically while communicating with the receiver.
        /// </summary>
        public static DetectedSettings MyDetectingSettings = new DetectedSettings();
        
        /// <summary>
        /// A variable for serial port.
        /// </summary>
        public static SerialPort MySerialPort = new SerialPort();

        /// <summary>
        /// A variable for a flag if it is serial port type -- file port or board port.
        /// </summary>
        public static Receiver.SerialPortTypesEnum MySerialPortType = Receiver.SerialPortTypesEnum.Unknown;

        /// <summary>
        /// The commands PASH.
        /// </summary>
        public static CommandsPASH MyPASHCommands = new CommandsPASH();

        /// <summary>
        /// A variable for commands DCOL.
        /// </summary>
        public static CommandsDCOL MyDCOLCommands = new CommandsDCOL();

        /// <summary>
        /// A variable for commands XDL Radio.
        /// </summary>
        public static CommandsXDLRadio MyXDLRadioCommands = new CommandsXDLRadio();

        /// <summary>
        /// A variable for Spark answer reconstituted from multiple fragments.
        /// </summary>
        public static string MyMessageSpark = "";

        /// <summary>
        /// A variable for output log file.
        /// </summary>
        public static TextWriter MyLog = null;

        /// <summary>
        /// Gets or sets a flag for the manufacturing test.
        /// </summary>
        public static bool IsManufacturingTest
        {
            get { return isManufacturingTest; }
            set { isManufacturingTest = value; }
        }

        /// <summary>
        /// Gets or sets a flag for the manufacturing auto test.
        /// </summary>
        public static bool IsManufacturingAutoTest
        {
            get { return isManufacturingAutoTest; }
            set { isManufacturingAutoTest = value; }
        }

        /// <summary>
        /// A variable for name of com port A.
        /// </summary>
        public static string ComPortAName
        {
            get { return comPortAName; }
            set { comPortAName = value; }
        }

        /// <summary>
        /// A variable for name of com port B.
        /// </summary>
        public static string ComPortBName
        {
            get { return comPortBName; }
            set { comPortBName = value; }
        }

        /// <summary>
        /// A variable for name of com port F.
        /// </summary>
        public static string ComPortFName
        {
            get { return comPortFName; }
            set { comPortFName = value; }
        }

        /// <summary>
        /// In SPARK receiver if Rescue Jumper has to be used to run SPARK Receiver in Rescue Mode (0 bytes file size of version).
        /// </summary>
        public static bool MyRescueMode = false;

        /// <summary>
        /// Device brand that the app can connect to.
        /// </summary>
        public static Receiver.BrandTypesEnum MyProductBrand = Receiver.BrandTypesEnum.Spectra;

        #region Public Functions

        /// <summary>
        /// Receive data, process it and send it to DCOL_Packet_Parse.
        /// </summary>
        /// <param name="sender">An object sending data.</param>
        /// <param name="e">The Serial data received events EventArgs.</param>
        public static void MySerialPorts_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // if we are in PASH
                if (MyPASHCommands.MyCommandStatus == Commands.CommandStatusEnum.Sent)
                {
                    // Only one reader runs per event, checked in the order PASH, DCOL, XDL Radio;
                    // if two command sets are both Sent, the later ones get no data.
                    MyPASHCommands.ReadAnswer(MySerialPort);
                }
                else if (MyDCOLCommands.MyCommandStatus == Commands.CommandStatusEnum.Sent) // if we are in DCOL
                {
                    MyDCOLCommands.ReadAnswer(MySerialPort);
                }
                else if (MyXDLRadioCommands.MyCommandStatus == Commands.CommandStatusEnum.Sent) // if we are in XDL Radio
                {
                    MyXDLRadioCommands.ReadAnswer(MySerialPort);
                }
                else if ((MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.PM700) || 
                         (MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.MM300)) // if PASH && some string was captured, reconstitute the strings
                {
                    try
                    {
                        // ReadExisting may return part of a line, so the fragments are kept in a
                        // static buffer that persists across events until a line ending arrives.
                        MyMessageSpark += MySerialPort.ReadExisting();

                        // if a new line appeared in the reconstituted string 
                        if (MyMessageSpark.Contains("\r\n"))
                        {
                            // This is the length of the first line including its two ending
                            // characters; for "OK\r\nNext" it is 4.
                            int charactersToRemove = MyMessageSpark.IndexOf("\r\n") + 2;

                            string stringToSend = string.Empty;
                            // When the buffer ends exactly at the first line ending, the whole
                            // buffer is one complete line and is sent as is.
                            if (charactersToRemove == MyMessageSpark.Length)
                            {
                                stringToSend = MyMessageSpark;
                                MyMessageSpark = "";
                            }
                            else
                            {
                                // if "Erase complete.\r\n" line appeared, send the whole reconstituted string
                                if (MyMessageSpark.Contains("Erase complete") && MyMessageSpark.Contains("program..."))
                                {
                                    stringToSend = MyMessageSpark;
                                    MyMessageSpark = "";
                                }
                                else
                                if (MyMessageSpark.Contains("Next") && MyMessageSpark.Contains("End"))
                                {
                                    stringToSend = MyMessageSpark;
                                    MyMessageSpark = "";
                                }
                                else
                                {
                                    // Only the first line is sent and the rest stays buffered; a
                                    // second complete line already in the buffer waits for the
                                    // next DataReceived event.
                                    stringToSend = MyMessageSpark.Substring(0, charactersToRemove);
                                    MyMessageSpark = MyMessageSpark.Substring(charactersToRemove, MyMessageSpark.Length - charactersToRemove);
                                }
                            }

                            // process and send the message corresponding to settings from the receiver
                            OnSetDataReceived(stringToSend);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
        

        #endregion
    }
}
