/*
 * Sends short framed binary commands to a receiver over a SerialPort and checks or parses the
 * replies. Each public request calls a private Send method that builds a frame (0x02, a zero byte,
 * a command byte, a payload length, the payload, a one-byte additive checksum, then 0x03) and
 * writes it if the port is open. The request then calls the inherited GetAnswer and reads the
 * inherited myAnswer buffer, either comparing fixed header bytes or, in RequestBreakRets,
 * splitting the reply text into tokens. RequestBreakRets stores the serial number, both firmware
 * versions, their dates and the monitor-mode flag in this object's fields, and those values
 * persist between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;

namespace CommonLoader
{
    /// <summary>
    /// This class is for sending and receiving command attached to SparkView
    /// </summary>
    public class CommandsDCOL : Commands
    {
        /// <summary>
        /// Get the serial number
        /// </summary>
        public String MySerialNumber
        {
            get { return mySerialNumber; }
            set { mySerialNumber = value; }
        }

        /// <summary>
        /// Get the firmware version for MSL core
        /// </summary>
        public String MyVersionMSLFW
        {
            get { return myVersionMSLFW; }
            set { myVersionMSLFW = value; }
        }

        /// <summary>
        /// Get the firmware version for BD core
        /// </summary>
        public String MyVersionBDFW
        {
            get { return myVersionBDFW; }
            set { myVersionBDFW = value; }
        }

        /// <summary>
        /// Set to true by RequestBreakRets when a reply token contains MONITOR; while true, that
        /// method skips the BD query. Inside this class only the constructor and this setter ever
        /// make it false again.
        /// </summary>
        public bool MyInMonitorMode
        {
            get { return myInMonitorMode; }
            set { myInMonitorMode = value; }
        }

        /// <summary>
        /// Holds DateTime's default value (year 1, January 1) until RequestBreakRets parses an MSL
        /// date token.
        /// </summary>
        public DateTime MyDateMSLFirmware
        {
            get { return myDateMSLFirmware; }
            set { myDateMSLFirmware = value; }
        }

        /// <summary>
        /// Set from the BD date token and moved three months later when the BD reply carries an
        /// EXPIRED token.
        /// </summary>
        public DateTime MyDateBDFirmware
        {
            get { return myDateBDFirmware; }
            set { myDateBDFirmware = value; }
        }
        /// <summary>
        /// These fields are overwritten only when RequestBreakRets finds the matching token. When a
        /// token is missing or a parse fails, the value from an earlier call or the initializer
        /// stays in place.
        /// </summary>
        private String mySerialNumber = "";
        private String myVersionMSLFW = "";
        private String myVersionBDFW = "";
        private bool myInMonitorMode = false;
        private DateTime myDateMSLFirmware = new DateTime();
        private DateTime myDateBDFirmware = new DateTime();
     
        /// <summary>
        /// Constructor
        /// </summary>
        public CommandsDCOL()
            : base()
        {
            // Runs after the Commands base constructor; RequestBreakRets is the only method here
            // that later changes either field.
            myInMonitorMode = false;
            myVersionBDFW = "";
        }

        /// <summary>
        /// Check if spark is connected and get information about it
        /// </summary>
        /// <param name="serialPort">Serial port of SparkView</param>
        /// <param name="productTypes"> Information about Spark family product</param>
        /// <param name="isCancel">Is request cancels?</param>
        /// <returns>Do we have answer?</returns>
        public bool CheckIfSparkConnected(SerialPort serialPort, ref Receiver.ProductTypesEnum productTypes, bool isCancel)
        {
            // Send Get ID
            bool retVal = SendGETID(serialPort);
            // A closed port gives false here, and productTypes is left as the caller passed it.
            if (retVal == false)
            {
                return false;
            }
            // Receive Answer
            retVal = GetAnswer(isCancel, 40);
            if (retVal == false)
            {
                return false;
            }
            // check product type
            retVal = !((myAnswer[6] != (Byte)'P'
                || myAnswer[7] != (Byte)'r'
                || myAnswer[8] != (Byte)'o'
                || myAnswer[9] != (Byte)'M'
                || myAnswer[10] != (Byte)'a'
                || myAnswer[11] != (Byte)'r'
                || myAnswer[12] != (Byte)'k'
                || myAnswer[13] != (Byte)'7'
                || myAnswer[14] != (Byte)'0'
                || myAnswer[15] != (Byte)'0')
                && (myAnswer[6] != (Byte)'M'
                || myAnswer[7] != (Byte)'M'
                || myAnswer[8] != (Byte)'3'
                || myAnswer[9] != (Byte)'0'
                || myAnswer[10] != (Byte)'0'));
            // The expression above is true only when bytes 6 to 15 spell the PM700 identifier or
            // bytes 6 to 10 spell the MM300 identifier. It is written as the negation of "neither
            // matches". Both tests index up to byte 15 of myAnswer.
            if (retVal == false)
            {
                // Any other identifier reports NONE and returns false, even though a reply did
                // arrive.
                productTypes = Receiver.ProductTypesEnum.NONE;
                return false;
            }
            // MM300
            retVal = myAnswer[6] == (Byte)'M'
                && myAnswer[7] == (Byte)'M'
                && myAnswer[8] == (Byte)'3'
                && myAnswer[9] == (Byte)'0'
                && myAnswer[10] == (Byte)'0';
           
            // MM300 is recognised from five bytes only, so whatever follows byte 10 is ignored for
            // it.
            if (retVal == true)
            {   
                productTypes = Receiver.ProductTypesEnum.MM300;
            }
            // PM700
            retVal = myAnswer[6] == (Byte)'P'
                && myAnswer[7] == (Byte)'r'
                && myAnswer[8] == (Byte)'o'
                && myAnswer[9] == (Byte)'M'
                && myAnswer[10] == (Byte)'a'
                && myAnswer[11] == (Byte)'r'
                && myAnswer[12] == (Byte)'k'
                && myAnswer[13] == (Byte)'7'
                && myAnswer[14] == (Byte)'0'
                && myAnswer[15] == (Byte)'0';
              
            // The two tests cannot both pass, because byte 6 must be 'M' for one and 'P' for the
            // other. On this path exactly one of the two assignments runs.
            if (retVal == true)
            {

                productTypes = Receiver.ProductTypesEnum.PM700;

            }

            return true;
        }

        /// <summary>
        /// Send Reset
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum RequestReset(SerialPort serialPort, bool isCancel)
        {
            // Send command
            bool statusOK = SendReset(serialPort);
            if (statusOK == false)
            {
                // SendFailed here means only that the port was closed. An exception thrown by
                // SerialPort.Write is not caught and reaches the caller.
                return CommandResultsEnum.SendFailed;
            }

            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // Check answer
            statusOK = myAnswer[0] == 6;
            // Success means the first reply byte equals 6; no other byte of the buffer is
            // inspected.
            if (statusOK == false)
            {
                return CommandResultsEnum.BadAnswer;
            }
            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send Get Auto test 
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum RequestAutoTest(SerialPort serialPort, bool isCancel)
        {
            // Send command
            bool statusOK = SendGETAUTOTEST(serialPort);
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // Check answer
            statusOK = !(myAnswer[0] != 2 ||
                       myAnswer[1] != 0 ||
                       myAnswer[2] != 153 ||
                       myAnswer[3] != 9 ||
                       myAnswer[4] != 10 ||
                       myAnswer[5] != 179);
            // Compares the six header bytes of the reply. Byte 0 must be 2 (the same start byte
            // the senders write), byte 2 must be 153 (0x99) and byte 4 must be 10 (0x0A), as in
            // the request layout. Byte 3 must be 9 here, versus 8 in RequestPowerTemp. Payload
            // bytes after index 5 are not checked.
            if (statusOK == false)
            {
                return CommandResultsEnum.BadAnswer;
            }
            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send Get PowerTemp
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum RequestPowerTemp(SerialPort serialPort, bool isCancel)
        {
            // Send command
            bool statusOK = SendGETPOWERTEMP(serialPort);
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // Check answer
            statusOK = !(myAnswer[0] != 2 ||
                       myAnswer[1] != 0 ||
                       myAnswer[2] != 153 ||
                       myAnswer[3] != 8 ||
                       myAnswer[4] != 10 ||
                       myAnswer[5] != 171);
            // Same header shape as RequestAutoTest, but byte 3 must be 8 and byte 5 must be 171.
            if (statusOK == false)
            {
                return CommandResultsEnum.BadAnswer;
            }
            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send Switch off leds
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum SwitchOFFLeds(SerialPort serialPort, bool isCancel)
        {
            // Send command
            bool statusOK = SendSwitchOFFLeds(serialPort);
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // Check answer
            statusOK = myAnswer[0] == 6;

            // As in RequestReset, a first byte of 6 is the only thing checked.
            if (statusOK == false)
            {
                return CommandResultsEnum.BadAnswer;
            }
            return CommandResultsEnum.OK;
        }



        /// <summary>
        /// Send Break request
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum RequestBreakRets(SerialPort serialPort, bool isCancel)
        {
            // Send command
            bool statusOK = SendSPARKBREAKRET(serialPort);
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // parse answer
            String answerStr = Encoding.UTF8.GetString(myAnswer);
            // Decodes the whole myAnswer array, not just this reply's length, and splits it on
            // both ';' and ','. StringSplitOptions.None keeps empty tokens, so two adjacent
            // separators yield an empty token that still advances the step machines below.
            String[] separator = { ";", "," };
            String[] strings = answerStr.Split(separator, StringSplitOptions.None);
            // Read MSL CORE answer
            int step = 0;
            // First pass: the token right after the first one containing PRODUCT decides monitor
            // mode. The loop breaks on that token whether or not it matches, so only that one
            // token is examined.
            foreach (String str in strings)
            {
                // find "PRODUCT"
                if (step == 0 && str.Contains("PRODUCT"))
                {
                    step = 1;
                    continue;
                }
                // find MONITOR answer
                if (step == 1)
                {
                    // Only sets the flag to true. A reply without MONITOR leaves any true value
                    // from an earlier call in place.
                    if (str.Contains("MONITOR"))
                    {
                        myInMonitorMode = true;
                    }
                    break;
                }
            }
            // find Version and Date of firmware
            DateTime myDate = new DateTime();
            // Second pass, a small state machine. Step 1 means VERSION was seen, step 2 expects
            // the date, step 3 looks for SERIAL, and step 4 takes the serial number and stops.
            step = 0;
            foreach (String str in strings)
            {
                // find Version
                if (str.Contains("VERSION"))
                {
                    // This test runs before the step checks. Any later token containing VERSION
                    // therefore restarts at step 1 and overwrites the version read so far.
                    step = 1;
                    continue;
                }
                // Get Version
                if (step == 1)
                {
                    myVersionMSLFW = str;
                    step = 2;
                    continue;
                }

                // Get Firmware version date
                if (step == 2)
                {
                    try
                    {
                        // Expects MM/DD/YY with a two-digit year. For "03/15/21": Substring(6)
                        // gives 21, plus 2000 is 2021; month is "03" and day is "15", giving 15
                        // March 2021. A shorter token, non-digits or an out-of-range month or day
                        // throws and lands in the catch.
                        myDate = new DateTime(Convert.ToInt32(str.Substring(6)) + 2000, Convert.ToInt32(str.Substring(0, 2)), Convert.ToInt32(str.Substring(3, 2)));
                        myDateMSLFirmware = myDate;
                    }
                    catch
                    {
                        // A token that is not a date is kept as part of the version. For version
                        // "1.2" and token "RC" the result is "1.2 (RC)". The MSL date keeps its
                        // previous value.
                        myVersionMSLFW += " (" + str + ")";             // Firmware can have a labelled version code
                    }
                    step = 3;
                    continue;
                }

                // find serial number
                if (step == 3 && str.Contains("SERIAL"))
                {
                    // SERIAL is only looked for after the date step, so a SERIAL token before
                    // VERSION is ignored.
                    step = 4;
                    continue;
                }

                // Extract serial number
                if (step == 4)
                {
                    // The serial number is stored exactly as received, including any spaces or
                    // trailing bytes it carries.
                    mySerialNumber = str;
                    break;
                }
            }

            // Check Version MSL
            statusOK = myVersionMSLFW.Length != 0;
            // myVersionMSLFW is not cleared at the start of this method. An empty value therefore
            // means no version was ever parsed, and that case is reported as SendFailed rather
            // than BadAnswer.
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }

            // If spark is in monitor mode, we do not request BD
            if (myInMonitorMode)
            {
                // In monitor mode no BD frame is sent, so the BD version and date keep whatever
                // values they already had.
                return CommandResultsEnum.OK;
            }

            // BD
            // Send command
            statusOK = SendBDBREAKRET(serialPort);
            // Same send, wait and split sequence as the MSL query, now for the frame built by
            // SendBDBREAKRET.
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }


            // parse answer
            answerStr = Encoding.UTF8.GetString(myAnswer);
            String[] separator2 = { ";", "," };
            String[] strings2 = answerStr.Split(separator2, StringSplitOptions.None);
            // Read BD CORE answer
            step = 0;
            String tmpVersion = "";
            // BD pass: after VERSION, step 1 stores the version and step 2 parses the date. Step 3
            // scans for EXPIRED, REFVER or CORE_VER, and step 4 builds the reference version.
            // myVersionBDFW is assigned only at step 4, on CORE_VER, or in monitor mode.
            foreach (String str in strings2)
            {
                // find MONITOR answer
                if (str.Contains("MONITOR"))
                {
                    // Unlike the MSL pass, MONITOR is accepted anywhere in the BD reply. It is
                    // tested before VERSION, so it changes how the version token is handled.
                    myInMonitorMode = true;
                    continue;
                }

                // find Version
                if (str.Contains("VERSION"))
                {
                    step = 1;
                    continue;
                }
                // Get Version
                if (step == 1)
                {
                    // In monitor mode the token after VERSION becomes the BD version directly; no
                    // date or expiry is read.
                    if (myInMonitorMode)
                    {
                        myVersionBDFW = str;
                        break;

                    }
                    tmpVersion = str;
                    step = 2;

                    continue;
                }

                // Get Firmware version date
                if (step == 2)
                {
                    try
                    {
                        // Accepts four date shapes, chosen by where the slashes sit. The shapes
                        // are MM/DD/YY (slashes at 2 and 5), MM/D/YY (slash at 2 but not 5),
                        // M/DD/YY (slash at 4) and M/D/YY. The year always adds 2000. A token
                        // shorter than six characters makes the first Substring throw, which the
                        // catch absorbs.
                        if (str.Substring(2, 1) == "/")
                        {
                            if (str.Substring(5, 1) == "/")
                            {
                                myDate = new DateTime(Convert.ToInt32(str.Substring(6)) + 2000, Convert.ToInt32(str.Substring(0, 2)), Convert.ToInt32(str.Substring(3, 2)));
                            }
                            else
                            {
                                // MM/D/YY, for example "11/5/21": day is Substring(3,1) "5" and
                                // year is Substring(5) "21", giving 5 November 2021.
                                myDate = new DateTime(Convert.ToInt32(str.Substring(5)) + 2000, Convert.ToInt32(str.Substring(0, 2)), Convert.ToInt32(str.Substring(3, 1)));

                            }
                        }
                        else
                        {
                            if (str.Substring(4, 1) == "/")
                            {
                                // M/DD/YY, for example "3/15/21": month is Substring(0,1) "3", day
                                // is Substring(2,2) "15" and year is Substring(5) "21".
                                myDate = new DateTime(Convert.ToInt32(str.Substring(5)) + 2000, Convert.ToInt32(str.Substring(0, 1)), Convert.ToInt32(str.Substring(2, 2)));

                            }
                            else
                            {
                                // M/D/YY, for example "3/5/21": month "3", day "5", year from
                                // Substring(4) "21", giving 5 March 2021.
                                myDate = new DateTime(Convert.ToInt32(str.Substring(4)) + 2000, Convert.ToInt32(str.Substring(0, 1)), Convert.ToInt32(str.Substring(2, 1)));

                            }
                        }
                        myDateBDFirmware = myDate;
                    }
                    catch
                    {
                        // No further info on version available, so just ignore
                    }                    
                    // After a failed parse, myDate still holds the MSL date from the first pass,
                    // or DateTime's default if that pass found none. The EXPIRED step below shifts
                    // that value.
                    step = 3;
                    continue;
                }

                // is BD expired?
                if (step == 3)
                {
                    // Step stays at 3, so several EXPIRED tokens each add another three months and
                    // also set the inherited myIsBetaBomb flag.
                    if (str.Contains("EXPIRED"))
                    {
                        myIsBetaBomb = true;
                        myDate = myDate.AddMonths(3);
                        myDateBDFirmware = myDate;
                    }
                    else if (str.Contains("REFVER"))
                    {
                        // REFVER means the next token is a reference version, which is combined
                        // with the stored version in step 4.
                        step = 4;
                    }
                    else if (str.Contains("CORE_VER"))
                    {
                        // CORE_VER ends the pass with the plain version read after VERSION.
                        myVersionBDFW = tmpVersion;
                        break;
                    }
                    // else ignore answer
                    continue;
                }


                if (step == 4)
                {
                    // Joins the reference token, "b" and the stored version; for "2.0" and "15"
                    // the result is "2.0b15".
                    myVersionBDFW = str + "b" + tmpVersion;
                    break;
                }
            }

            // Check Version BD
            statusOK = myVersionBDFW.Length != 0;
            // If neither REFVER nor CORE_VER appears, myVersionBDFW keeps its earlier value. It is
            // empty only if no BD version was ever stored, and that case is reported as
            // SendFailed.
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send Get Options with full spark hardware description
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum RequestOptions(SerialPort serialPort, bool isCancel)
        {
            // Send command
            bool statusOK = SendGETOptions(serialPort);
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // Check answer
            statusOK = myAnswer[0] == 2 ||
                       myAnswer[2] == 75;
            // The reply is accepted when either byte 0 is 2 or byte 2 is 75; nothing else in the
            // reply is read here.
            if (statusOK == false)
            {
                return CommandResultsEnum.BadAnswer;
            }

            // Everything is done in CommLibThread
            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send Stop all output
        /// </summary>
        /// <param name="serialPort">Serial port of SPAN</param>
        /// <param name="isCancel">Stop waiting for answer</param>
        /// <returns>Command status</returns>
        public CommandResultsEnum RequestStopAllOutput(SerialPort serialPort, int port, bool isCancel)
        {
            // Send command
            bool statusOK = SendStopAllOutput(serialPort, port);
            // port is passed straight to SendStopAllOutput, which writes it into the frame as a
            // single byte.
            if (statusOK == false)
            {
                return CommandResultsEnum.SendFailed;
            }
            // Get answer
            statusOK = GetAnswer(isCancel, 40);
            if (statusOK == false)
            {
                return CommandResultsEnum.NoAnswer;
            }

            // Check answer
            statusOK = myAnswer[0] == 6;
            if (statusOK == false)
            {
                return CommandResultsEnum.BadAnswer;
            }
            return CommandResultsEnum.OK;
        }





        // ==================PRIVATE METHODS===================

        /// <summary>
        /// Send Reset instruction (With wake up sequence)
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendReset(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[8];
            // Frame layout shared by every sender: 0x02, 0, the command byte, the payload length,
            // the payload bytes, the checksum, then 0x03. The array length must equal the bytes
            // built plus two, or the last writes go out of range.
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x99;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x0A;
            message[indexMessage++] = 0xB1;
            // The length byte counts payload bytes after the four-byte header; here indexMessage
            // is 6, so it is 2.
            message[3] = (byte)(indexMessage - 4);
            // Compute CheckSum
            byte checkSum = 0;
            // Sums bytes 1 up to the end of the payload, including the length byte, in a byte
            // variable, so the total wraps modulo 256 in the default unchecked context. Here it is
            // 0+153+2+10+177 = 342, stored as 86.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                // Writes the whole frame in one call, then clears the inherited error text, marks
                // the command Sent and sets the answer length to 0 before the caller waits for the
                // reply.
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            // A closed port is only logged to the debug output; the caller turns false into
            // SendFailed.
            System.Diagnostics.Debug.WriteLine("SendReset failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Get Spark ID instruction
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendGETID(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[8];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x99;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x0A;
            message[indexMessage++] = 0xAE;
            // Same frame as SendReset with a different last payload byte, so the length is again
            // 2.
            message[3] = (byte)(indexMessage - 4);
            // Compute CheckSum
            byte checkSum = 0;
            // Checksum here: 0+153+2+10+174 = 339, which wraps to 83.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("SendGETID failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Get Auto test instruction
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendGETAUTOTEST(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[8];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x99;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x0A;
            message[indexMessage++] = 0xB2;
            message[3] = (byte)(indexMessage - 4);
            // Compute CheckSum
            byte checkSum = 0;
            // Checksum here: 0+153+2+10+178 = 343, which wraps to 87.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("SendGETAUTOTEST failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Get Powertemp instruction
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendGETPOWERTEMP(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[8];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x99;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x0A;
            message[indexMessage++] = 0xAA;
            message[3] = (byte)(indexMessage - 4);
            // Compute CheckSum
            byte checkSum = 0;
            // Checksum here: 0+153+2+10+170 = 335, which wraps to 79.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("SendGETPOWERTEMP failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Break Send
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendSPARKBREAKRET(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[6];
            // No payload: a six-byte frame of header, checksum and end byte.
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x6F;
            message[indexMessage++] = 0;
            // With indexMessage at 4 the length byte is 0.
            message[3] = (byte)(indexMessage - 4);

            // Compute CheckSum
            byte checkSum = 0;
            // Only bytes 1 to 3 are summed, so the checksum equals the command byte, 0x6F.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("SendSPARKBREAKRET failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Break Send for BD
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendBDBREAKRET(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[8];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x99;
            // The 2 written here is overwritten a few lines below by the computed length, which is
            // also 2, so the frame is unchanged.
            message[indexMessage++] = 2;                    // 2 is the flag to read the BSL
            message[indexMessage++] = 0x0A;
            message[indexMessage++] = 0xB6;
            message[3] = (byte)(indexMessage - 4);

            // Compute CheckSum
            byte checkSum = 0;
            // Checksum here: 0+153+2+10+182 = 347, which wraps to 91.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("SendSPARKBREAKRET failed. COM is closed.");
            return false;
        }


        /// <summary>
        /// Send Switch Off Leds
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendSwitchOFFLeds(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[10];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x99;
            message[indexMessage++] = 0x04;
            message[indexMessage++] = 0x0A;
            message[indexMessage++] = 0xB5;
            message[indexMessage++] = 0x01;
            message[indexMessage++] = 0x00;
            // Four payload bytes, so the computed length 4 equals the 0x04 already written at
            // index 3.
            message[3] = (byte)(indexMessage - 4);

            // Compute CheckSum
            byte checkSum = 0;
            // Checksum here: 0+153+4+10+181+1+0 = 349, which wraps to 93.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("SendSwitchOFFLeds failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Get Option
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendGETOptions(SerialPort stream)
        {
            // Build message
            byte[] message = new byte[6];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;     // STX
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x4A;     // OPTIONS
            message[indexMessage++] = 0;
            // No payload, so the length is 0 and the checksum equals the command byte 0x4A.
            message[3] = (byte)(indexMessage - 4);
            // Compute CheckSum
            byte checkSum = 0;
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03; // ETX

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("Send Get Option failed. COM is closed.");
            return false;
        }

        /// <summary>
        /// Send Stop All Output
        /// </summary>
        /// <param name="stream">Serial Port of SPAN</param>
        /// <returns>Sending was successful or not</returns>
        private bool SendStopAllOutput(SerialPort stream, int port)
        {
            // Build message
            byte[] message = new byte[19];
            int indexMessage = 0;
            message[indexMessage++] = 0x02;                 // STX
            message[indexMessage++] = 0;
            message[indexMessage++] = 0x64;      // OUTPUT TRANSPORT   
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x03;                 // OUTPUT TRANSPORT SET RATE
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x01;
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x07;
            message[indexMessage++] = 0x04;                 // OUTPUT TRANSPORT SET NMEA PORT
            message[indexMessage++] = 0x00;
            // The int is cast to a byte, so only its low 8 bits are sent; for example 257 goes out
            // as 1.
            message[indexMessage++] = (byte)port;               // Send port number
            message[indexMessage++] = 0x00;
            message[indexMessage++] = 0x00;

            // Seventeen bytes are built, so the length is 13 and the array holds 19 with the
            // checksum and end byte.
            message[3] = (byte)(indexMessage - 4);
            // Compute CheckSum
            byte checkSum = 0;
            // Fixed bytes 1 to 16 other than the port sum to 128, so the checksum is 128 + port
            // modulo 256; port 1 gives 129.
            for (int indexCalcCheckSum = 1; indexCalcCheckSum < indexMessage; indexCalcCheckSum++)
            {
                checkSum += message[indexCalcCheckSum];
            }
            message[indexMessage++] = checkSum;
            message[indexMessage++] = 0x03;                 // ETX

            // Send message
            if (stream.IsOpen)
            {
                stream.Write(message, 0, message.Length);
                myErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;
                return true;
            }
            System.Diagnostics.Debug.WriteLine("Send STOP NMEA failed. COM is closed.");
            return false;
        }
    }
}
