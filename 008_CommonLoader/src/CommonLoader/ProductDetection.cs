/*
 * Identifies the GNSS receiver on the serial port and fills the detection settings reached through
 * Communication.MyDetectingSettings. Detect first tries PASH commands: it finds which receiver
 * port it is attached to and suspends output there or on all ports. It then parses the RID reply
 * into model, firmware, options, part number and serial number, and runs beta-bomb, anti-theft,
 * lock, validity-period and expiration checks in that order. If RID fails, it falls back to DCOL
 * commands and takes identity from the DCOL command object instead. Results reach the caller only
 * through MyMessage and MyError, and MyCancel is handed to each command request.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using CommonLoader;
using System.Threading;

namespace CommonLoader
{
    /// <summary>
    /// Holds only the three outcome fields. All port, command and settings state lives in members
    /// reached through Communication, so Detect changes shared objects rather than its own.
    /// </summary>
    class ProductDetection
    {
        /// <summary>
        /// Explanatory text for the caller. It holds a failure reason or the message of an
        /// exception caught in Detect, and is left unchanged when no stopping condition is found.
        /// </summary>
        public string MyMessage
        {
            get { return myMessage; }
            set { myMessage = value; }
        }

        /// <summary>
        /// Becomes true when Detect meets a stopping condition. Detect sets it but never clears it.
        /// </summary>
        public bool MyError
        {
            get { return myError; }
            set { myError = value; }
        }

        /// <summary>
        /// Passed by value into every PASH and DCOL request. Detect also tests it directly before
        /// starting the DCOL fallback.
        /// </summary>
        public bool MyCancel
        {
            get { return myCancel; }
            set { myCancel = value; }
        }

        /// <summary>
        /// Runs the whole detection sequence. Every early return leaves its outcome in MyMessage
        /// and MyError, and a null log only suppresses the progress lines.
        /// </summary>
        public void Detect(TextWriter log)
        {
            try
            {
                // The port is opened only if it is closed, followed by a 200 ms pause before the
                // first command. An already open port is reused as it is.
                if (Communication.MySerialPort.IsOpen == false)
                {
                    Communication.MySerialPort.Open();
                    Thread.Sleep(200);
                }

                // Both command objects are initialized before either one sends a request in this
                // run.
                Communication.MyPASHCommands.Initialize();
                Communication.MyDCOLCommands.Initialize();

                if (log != null) log.WriteLine("Detecting receiver with PASH commands...");

                if (log != null) log.WriteLine("Getting connected port name...");
                // index doubles as a flag: it stays -1 unless a valid port letter is found, and
                // that decides later whether one port or four get suspended. PortName '0' marks
                // that no port is known.
                int index = -1;
                Communication.MyDetectingSettings.PortName = '0';
                if (Communication.MyPASHCommands.RequestPRT(Communication.MySerialPort, myCancel, '0') == Commands.CommandResultsEnum.OK)
                {
                    string answer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                    {
                        // The port name is the single character right after the token, so an
                        // answer containing "$PASHR,PRT,B" yields 'B'.
                        string token = "$PASHR,PRT,";
                        index = answer.IndexOf(token);
                        if (index != -1)
                        {
                            Communication.MyDetectingSettings.PortName = answer[index + token.Length];
                            // Only an uppercase letter counts as a port. Any other character
                            // resets index and PortName so that the all-ports branch below runs.
                            if ('A' <= Communication.MyDetectingSettings.PortName && Communication.MyDetectingSettings.PortName <= 'Z')
                            {
                                if (log != null) log.WriteLine(string.Format("Suspending output on port {0}...", Communication.MyDetectingSettings.PortName));
                                Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, myCancel, Communication.MyDetectingSettings.PortName);
                            }
                            else
                            {
                                index = -1;
                                Communication.MyDetectingSettings.PortName = '0';
                            }
                        }
                    }
                }

                // Reached when the PRT request failed, its reply had no token, or the character
                // after the token was not a letter. Output is then suspended on U, B, A and C in
                // turn.
                if (index == -1)
                {
                    if (log != null) log.WriteLine("Suspending all the output...");
                    Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, myCancel, 'U');
                    Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, myCancel, 'B');
                    Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, myCancel, 'A');
                    Communication.MyPASHCommands.SuspendOutput(Communication.MySerialPort, myCancel, 'C');
                }

                // Waits three seconds, then initializes the PASH object again before the RID
                // identity request. An RID result other than OK switches detection to the DCOL
                // path.
                System.Threading.Thread.Sleep(3000);
                Communication.MyPASHCommands.Initialize();
                if (Communication.MyPASHCommands.RequestRID(Communication.MySerialPort, myCancel, false) != Commands.CommandResultsEnum.OK)
                {
                    // A cancelled run skips the DCOL block and returns without setting MyError.
                    if (!myCancel)
                    {
                        Communication.MyPASHCommands.Initialize();
                        if (log != null) log.WriteLine("Detecting receiver with DCOL commands...");
                        // The connection check below fills this through ref. NONE means no product
                        // type was recognized.
                        Receiver.ProductTypesEnum newProductType = Receiver.ProductTypesEnum.NONE;

                        // If the break request fails, output is stopped on both 0 and 1. If it
                        // succeeds, output is stopped and DCOL is initialized again only when the
                        // unit is not in monitor mode.
                        if (Communication.MyDCOLCommands.RequestBreakRets(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                        {
                            Communication.MyDCOLCommands.RequestStopAllOutput(Communication.MySerialPort, 0, myCancel);
                            Communication.MyDCOLCommands.RequestStopAllOutput(Communication.MySerialPort, 1, myCancel);
                        }
                        else
                        {
                            if (Communication.MyDCOLCommands.MyInMonitorMode)
                            {
                                if (log != null) log.WriteLine("BD is in monitor mode");
                            }
                            else
                            {
                                Communication.MyDCOLCommands.RequestStopAllOutput(Communication.MySerialPort, 0, myCancel);
                                Communication.MyDCOLCommands.RequestStopAllOutput(Communication.MySerialPort, 1, myCancel);
                                Communication.MyDCOLCommands.Initialize();
                            }
                        }

                        // When this check returns false, the method returns with MyError
                        // unchanged. Only a true result with a NONE type is reported as a
                        // communication failure.
                        if (Communication.MyDCOLCommands.CheckIfSparkConnected(Communication.MySerialPort, ref newProductType, myCancel))
                        {
                            if (newProductType != Receiver.ProductTypesEnum.NONE)
                            {
                                // A second break request must succeed before any identity values
                                // are copied into the settings.
                                if (Communication.MyDCOLCommands.RequestBreakRets(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                                {
                                    myMessage = "Request BREAKRET failed";
                                    myError = true;
                                    return;
                                }

                                // Identity values come from the DCOL object after the calls above.
                                // The log application name is then built as SN followed by the
                                // serial, an underscore and the upgrade log name.
                                Communication.MyDetectingSettings.ModelName = newProductType;
                                Communication.MyDetectingSettings.SerialNumber = Communication.MyDCOLCommands.MySerialNumber;
                                Communication.MyDetectingSettings.FirmwareVersion = Communication.MyDCOLCommands.MyVersionMSLFW;
                                Communication.MyDetectingSettings.FirmwareBDVersion = Communication.MyDCOLCommands.MyVersionBDFW;
                                Communication.MyDetectingSettings.FirmwareDate = Communication.MyDCOLCommands.MyDateMSLFirmware;
                                Communication.MyDetectingSettings.FirmwareBDDate = Communication.MyDCOLCommands.MyDateBDFirmware;
                                GarviRo.Diagnostics.LogFile.Settings.ApplicationName = string.Format("SN{0}_{1}",
                                    Communication.MyDetectingSettings.SerialNumber, Constants.LogUpgradeFileName);

                                // A beta-bomb flag on the DCOL side stops detection with
                                // instructions that include the BD firmware date, formatted as
                                // day, short month name and year.
                                if (Communication.MyDCOLCommands.MyIsBetaBomb)
                                {
                                    myMessage = string.Format("Beta-Bomb has expired (firmware end date: {0}).\r\nYou can't upgrade your unit in this state.\r\n\r\nPlease, stop the GNSS reception (ex: go to an office without GNSS reception or stop the radiated signals in your office).\r\n\r\nRestart you unit by pressing the power ON/OFF button.\r\n\r\nAnd run again GarviRo Loader.", Communication.MyDCOLCommands.MyDateBDFirmware.ToString("d MMM yyyy"));
                                    myError = true;
                                    return;
                                }

                                // Options are requested only outside monitor mode, and a failed
                                // request stops detection.
                                if (Communication.MyDCOLCommands.MyInMonitorMode == false)
                                {
                                    if (Communication.MyDCOLCommands.RequestOptions(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                                    {
                                        myMessage = "Request options failed";
                                        myError = true;
                                        return;
                                    }

                                    // Expiration is set only when byte 3 of the options answer is
                                    // 51 or 49 and byte 51 is non-zero. Byte 51 counts months from
                                    // the start of 2010, so a value of 24 lands two years after
                                    // that base; otherwise ExpirationDate keeps its previous
                                    // value.
                                    if ((Communication.MyDCOLCommands.MyAnswer[3] == 51 || Communication.MyDCOLCommands.MyAnswer[3] == 49) && Communication.MyDCOLCommands.MyAnswer[51] != 0)
                                    {
                                        DateTime baseTime = new DateTime(2010, 1, 1);
                                        DateTime expiration = baseTime.AddMonths(Communication.MyDCOLCommands.MyAnswer[51]);
                                        Communication.MyDetectingSettings.ExpirationDate = expiration;
                                    }
                                }
                            }
                            else
                            {
                                myMessage = "Fail to communicate with the receiver.";
                                myError = true;
                            }
                        }
                    }
                    // Every DCOL outcome returns here. The PASH parsing below runs only after an
                    // OK RID.
                    return;
                }

                string receivedAnswer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                // Text before "$PASHR,RID" is dropped so that field positions count from the
                // header.
                receivedAnswer = receivedAnswer.Substring(receivedAnswer.IndexOf("$PASHR,RID"));

                // Splitting on both ',' and '*' makes the text after '*' its own field. A full
                // reply therefore gives exactly 10 fields: header, RID, model, firmware version,
                // firmware date, a second date, options, part number, serial number and the
                // trailing field.
                string[] answerFields = receivedAnswer.Split(new Char[] { ',', '*' });
                // Any other field count stops detection. A field containing REGION RESTRICTED
                // gives the restricted-area message; otherwise the message reports how many fields
                // were found.
                if (answerFields.Length != 10)
                {
                    foreach (string f in answerFields)
                    {
                        if (f.Contains("REGION RESTRICTED"))
                        {
                            myMessage = "Be careful, you are in a restricted area!\n\nPlease, disconnect the GNSS antenna or block satellites reception, in one way or another.\n\nThen restart the Loader program.";
                            myError = true;
                            break;
                        }
                    }

                    if (!myError)
                    {
                        myMessage = string.Format("Answer RID not enough fields ({0}).", answerFields.Length);
                        myError = true;
                    }

                    return;
                }

                // Field 4 is read as day, month, year: characters 0-1 are the day, 3-4 the month
                // and 6 onward the year, so the characters at positions 2 and 5 are skipped.
                Communication.MyDetectingSettings.ModelName = Receiver.GetProductEnumWithRIDName(answerFields[2]);
                Communication.MyDetectingSettings.FirmwareVersion = answerFields[3];
                Communication.MyDetectingSettings.FirmwareDate = new DateTime(Convert.ToInt32(answerFields[4].Substring(6)), Convert.ToInt32(answerFields[4].Substring(3, 2)), Convert.ToInt32(answerFields[4].Substring(0, 2)));
                // Field 6 carries two lists. Its first 10 characters are stored as the geofence
                // list and the rest as the options list.
                Communication.MyDetectingSettings.OptionsList = answerFields[6].Substring(10);
                Communication.MyDetectingSettings.GeofenceList = answerFields[6].Substring(0, 10);
                Communication.MyDetectingSettings.PartNumber = answerFields[7];
                Communication.MyDetectingSettings.SerialNumber = answerFields[8];
                Communication.IsManufacturingTest = false;
                // The backlight is configured with 0 once identity is known, and the reply is not
                // checked.
                Communication.MyPASHCommands.ConfigureBacklight(Communication.MySerialPort, myCancel, 0);

                GarviRo.Diagnostics.LogFile.Settings.ApplicationName = string.Format("SN{0}_{1}",
                    Communication.MyDetectingSettings.SerialNumber, Constants.LogUpgradeFileName);

                bool flagValide = false;
                int dot = 0;
                foreach (char c in Communication.MyDetectingSettings.FirmwareVersion)
                {
                    if (c == '.') dot++;
                }
                if (dot == 2)
                {
                    flagValide = true;
                }

                if (flagValide)
                {
                    // Both date fields must be 10 characters long. Otherwise the else branch
                    // treats the unit as beta-bomb with an unreadable date.
                    if (answerFields[4] != string.Empty && answerFields[4].Length == 10 && answerFields[5] != string.Empty && answerFields[5].Length == 10)
                    {
                        DateTime expiration = new DateTime();
                        // If field 5 does not parse as a date, the expiration falls back to the
                        // firmware date in field 4 plus three months.
                        try
                        {
                            expiration = new DateTime(Convert.ToInt32(answerFields[5].Substring(6)), Convert.ToInt32(answerFields[5].Substring(3, 2)), Convert.ToInt32(answerFields[5].Substring(0, 2)));
                        }
                        catch
                        {
                            expiration = new DateTime(Convert.ToInt32(answerFields[4].Substring(6)), Convert.ToInt32(answerFields[4].Substring(3, 2)), Convert.ToInt32(answerFields[4].Substring(0, 2)));
                            expiration = expiration.AddMonths(3);
                        }

                        // Once the local clock reaches the expiration, the PASH object is flagged
                        // as beta-bomb and detection ends. The files-list request decides whether
                        // an error is raised, because a successful list leaves MyError false.
                        if (DateTime.Now >= expiration)
                        {
                            if (log != null) log.WriteLine("BetaBomb was detected on this receiver.");

                            Communication.MyPASHCommands.MyIsBetaBomb = true;

                            if (Communication.MyPASHCommands.RequestFilesList(Communication.MySerialPort, myCancel, 0) != Commands.CommandResultsEnum.OK)
                            {
                                myMessage = "BetaBomb was detected on your receiver.\r\n\r\nYour firmware version doesn't support upgrade in this mode with this tool.\r\nIt is strongly required to update your receiver firmware with the *.tar file copied to SD card or USB.";
                                myError = true;
                            }
                            return;
                        }
                    }
                    else
                    {
                        if (log != null) log.WriteLine("BetaBomb was detected on this receiver but the expiration date cannot be read.");

                        // The same ending as the expired case: the beta-bomb flag is set and only
                        // a failed files-list request becomes an error.
                        Communication.MyPASHCommands.MyIsBetaBomb = true;

                        if (Communication.MyPASHCommands.RequestFilesList(Communication.MySerialPort, myCancel, 0) != Commands.CommandResultsEnum.OK)
                        {
                            myMessage = "Your firmware version doesn't support upgrade in Beta-Bomb mode with this tool. It is strongly required to update your receiver firmware with the *.tar file copied to SD card or USB";
                            myError = true;
                        }
                        return;
                    }
                }

                // Each flag mirrors the error set in its own block and triggers the return placed
                // right after that block.
                bool anti_theft = false;
                bool expired_termporary_mode = false;
                bool lock_mode = false;

                // Anti-theft is queried for every model type except the one excluded here. A
                // failed request only logs, and detection continues.
                if (Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.MBOne)
                {
                    if (Communication.MyPASHCommands.RequestAntiTheftSettings(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                    {
                        if (log != null) log.WriteLine("Request ANTI-THEFT failed");
                    }
                    else
                    {
                        string answer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                        string[] fields = answer.Split(new Char[] { ',' });
                        // Anti-theft matches any field 2 containing ON, while the lock and
                        // validity checks below compare field 2 exactly.
                        if (fields[2].Contains("ON"))
                        {
                            if (log != null) log.WriteLine("Anti-Theft is enabled");
                            anti_theft = true;
                            myMessage = "Process is stopped because ANTI-THEFT is enabled.";
                            myError = true;
                        }
                    }
                }

                if (anti_theft)
                {
                    return;
                }

                // Passes any model other than the two named types, and those two only when the
                // firmware version's first character is a digit above 1. For "2.0.1", '2' - '0' is
                // 2 and passes; "1.5.0" gives 1 and does not.
                if ((Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.MBOne && Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.SP80) ||
                        ((Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.MBOne || Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80) && Communication.MyDetectingSettings.FirmwareVersion[0] - '0' > 1))
                {
                    if (Communication.MyPASHCommands.RequestLockModeSettings(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                    {
                        if (log != null) log.WriteLine("Request Lock Mode failed");
                    }
                    else
                    {
                        string answer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                        string[] fields = answer.Split(new Char[] { ',' });
                        // Only a field 2 of exactly "ON" counts as locked.
                        if (fields[2] == "ON")
                        {
                            if (log != null) log.WriteLine("Receiver is locked");
                            lock_mode = true;
                            myMessage = "Process is stopped because your receiver is locked.";
                            myError = true;
                        }
                    }
                }
                if (lock_mode)
                {
                    return;
                }

                // Uses the same model and firmware gate as the lock check.
                if ((Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.MBOne && Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.SP80) ||
                        ((Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.MBOne || Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80) && Communication.MyDetectingSettings.FirmwareVersion[0] - '0' > 1))
                {
                    if (Communication.MyPASHCommands.RequestValidityPeriodSettings(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                    {
                        if (log != null) log.WriteLine("Request Validity Period failed");
                    }
                    else
                    {
                        string answer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                        string[] fields = answer.Split(new Char[] { ',' });
                        // Only a field 2 of exactly "0" is treated as an expired validity period.
                        if (fields[2] == "0")
                        {
                            expired_termporary_mode = true;
                            myMessage = "Process is stopped because the Validity Period has expired on your receiver. Communication is limited.";
                            myError = true;
                        }
                    }
                }
                if (expired_termporary_mode)
                {
                    return;
                }

                // A failed expiration request only logs, with a separate line when the reply says
                // the unit is a stock product. Detection still ends without an error.
                if (Communication.MyPASHCommands.RequestTST_EXP(Communication.MySerialPort, myCancel) != Commands.CommandResultsEnum.OK)
                {
                    string answer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                    if (log != null)
                    {
                        if (answer.Contains("This is a STOCK product"))
                        {
                            log.WriteLine("This is a STOCK product, to enable GNSS tracking and data you must purchase activation code");
                        }
                        else
                        {
                            log.WriteLine("Request expiration date failed");
                        }
                    }
                }
                else
                {
                    string answer = Encoding.UTF8.GetString(Communication.MyPASHCommands.MyAnswer);
                    string[] expirationFields = answer.Split(new Char[] { ',' });
                    // The date is the part of field 3 before '*'. It must be 8 characters in day,
                    // month, year order: characters 0-1 are the day, 2-3 the month and 4 onward
                    // the year.
                    string[] expirationDate = expirationFields[3].Split(new Char[] { '*' });
                    if (expirationDate[0] != string.Empty && expirationDate[0].Length == 8)
                    {
                        Communication.MyDetectingSettings.ExpirationDate = new DateTime(Convert.ToInt32(expirationDate[0].Substring(4)), Convert.ToInt32(expirationDate[0].Substring(2, 2)), Convert.ToInt32(expirationDate[0].Substring(0, 2)));
                    }

                    // The same gate again decides whether a newer expiration date is looked up.
                    if ((Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.MBOne && Communication.MyDetectingSettings.ModelName != Receiver.ProductTypesEnum.SP80) ||
                        ((Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.MBOne || Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80) && Communication.MyDetectingSettings.FirmwareVersion[0] - '0' > 1))
                    {
                        if (log != null) log.WriteLine("Check new expiration date available...");

                        GetWarrantybyInternet getMB1Expiration = new GetWarrantybyInternet();
                        string sDate = "";
                        int year = 0;
                        int month = 0;
                        int day = 0;
                        string serialnumber = "";
                        // NewExpirationDate is reset to the default DateTime first. It keeps that
                        // value unless Get returns true after filling year, month and day through
                        // ref.
                        Communication.MyDetectingSettings.NewExpirationDate = new DateTime();
                        if (getMB1Expiration.Get(log, Communication.MyDetectingSettings.ModelName, Communication.MyDetectingSettings.SerialNumber, ref serialnumber, ref year, ref month, ref day, ref sDate))
                        {
                            Communication.MyDetectingSettings.NewExpirationDate = new DateTime(year, month, day);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, whether from the port, a command or the parsing above, ends
                // detection with its message as MyMessage.
                myMessage = e.Message;
                myError = true;
            }
        }

        /// <summary>
        /// Initial outcome state. Detect only ever sets MyError to true and never resets either
        /// field, so a reused instance keeps earlier results.
        /// </summary>
        private string myMessage = "";
        private bool myError = false;
        private bool myCancel = false;
    }
}
