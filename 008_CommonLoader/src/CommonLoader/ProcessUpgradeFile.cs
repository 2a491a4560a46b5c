namespace CommonLoader
{
    using System;
    using System.IO;

    /// <summary>
    /// Class representing a processing of upgrade files.
    /// </summary>
    internal class ProcessUpgradeFile
    {
        /// <summary>
        /// A variable for a message.
        /// </summary>
        private string myMessage = "";

        /// <summary>
        /// True, if an error occurred, else False.
        /// </summary>
        private bool myError = false;

        /// <summary>
        /// A variable for ProcessUpgradeFileBin class.
        /// </summary>
        private ProcessUpgradeFileBin myProcessBinFile = null;

        /// <summary>
        /// A variable for ProcessUpgradeFileTar class.
        /// </summary>
        private ProcessUpgradeFileTar myProcessTarFile = null;

        /// <summary>
        /// True, if the file is beta version, else False.
        /// </summary>
        private bool myIsBetaVersion = false;

        /// <summary>
        /// A variable containing the type of DCOL upgrade file.
        /// </summary>
        private Constants.DCOLUpgradeType myDCOLUpgradeType = Constants.DCOLUpgradeType.Failed;

        /// <summary>
        /// Gets or sets a message.
        /// </summary>
        public string MyMessage
        {
            get
            {return myMessage;}
            set
            {myMessage = value;}
        }

        /// <summary>
        /// Gets or sets an error.
        /// </summary>
        public bool MyError
        {
            get
            {return myError;}
            set
            {myError = value;}
        }

        /// <summary>
        /// Gets or sets IsBetaVersion variable.
        /// </summary>
        public bool MyIsBetaVersion
        {
            get { return myIsBetaVersion; }
            set { myIsBetaVersion = value; }
        }

        /// <summary>
        /// Gets or sets DCOLUpgradeType variable.
        /// </summary>
        public Constants.DCOLUpgradeType MyDCOLUpgradeType
        {
            get { return myDCOLUpgradeType; }
            set { myDCOLUpgradeType = value; }
        }

        /// <summary>
        /// Process upgrade file.
        /// </summary>
        /// <param name="log">Log file.</param>
        /// <param name="selectedPath">A reference to the path to selected file.</param>
        /// <param name="selectedFile">User selected file to upgrade.</param>
        /// <param name="temporaryFolder">Temporary folder where the files are extracted.</param>
        /// <returns>Return True, if processing was successful, else returns False.</returns>
        public bool Process(TextWriter log, ref string selectedPath, string selectedFile, string temporaryFolder)
        {
            // if a file is not selected
            if (selectedPath == string.Empty || selectedFile == string.Empty)
            {
                myError = true;
                myMessage = "No upgrade file selected";
                if (log != null)
                {
                    log.WriteLine(myMessage);
                }

                // Callers must treat a false return as final; myError stays true on this instance
                // and is never reset here, so a reused instance keeps reporting failure.
                return false;
            }

            // if the selected file doesn't exist
            if (!File.Exists(Path.Combine(selectedPath, selectedFile)))
            {
                myError = true;
                myMessage = string.Format("Upgrade file is not present: {0}.", Path.Combine(selectedPath, selectedFile));
                if (log != null)
                {
                    log.WriteLine(myMessage);
                }

                return false;
            }

            if (log != null)
            {
                log.WriteLine(string.Format("File selected: {0}\\{1}", selectedPath, selectedFile));
            }

            // Any exception from the bin or tar processing is turned into myError and myMessage
            // below, so the method returns false instead of throwing.
            try
            {
                // if it is MM300 or PM700 product
                if ((Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.MM300) ||
                    (Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.PM700)) 
                {
                    myProcessBinFile = new ProcessUpgradeFileBin();

                    // process the bin file
                    switch (myProcessBinFile.ProcessSPARKFirmware(selectedPath, selectedFile, temporaryFolder))
                    {
                        case ProcessUpgradeFileBin.SPARKFirmwareState.DecompressFailed:
                            myMessage = "Fail to decompress upgrade file";
                            myError = true;
                            if (log != null)
                            {
                                log.WriteLine(myMessage);
                            }

                            break;

                        case ProcessUpgradeFileBin.SPARKFirmwareState.ParseFailed:
                            myMessage = "Fail to parse upgrade file";
                            myError = true;
                            if (log != null)
                            {
                                log.WriteLine(myMessage);
                            }

                            break;
                    }

                    // A DecompressFailed or ParseFailed state sets myError; any other state is
                    // taken as success and its version fields are copied.
                    if (!myError)
                    {
                        // get file modified time in case of problem with date inside firmware 
                        Communication.MyDetectingSettings.UpgradeFileDate = File.GetLastWriteTime(Path.Combine(selectedPath, selectedFile));
                        Communication.MyDetectingSettings.UpgradeFileVersion = myProcessBinFile.MyVersionMSLFW;
                        Communication.MyDetectingSettings.UpgradeFileBDVersion = myProcessBinFile.MyVersionBDFW;
                        myDCOLUpgradeType = myProcessBinFile.MyUpgradeType;
                        // The caller's path is redirected to the temporary folder because the ref
                        // parameter is the only way the extracted files are handed back.
                        selectedPath = temporaryFolder;
                        // The flag is only ever raised here, never cleared, so a beta result from
                        // an earlier call on the same instance stays set.
                        if (myProcessBinFile.MyIsBetaVersion)
                        {
                            MyIsBetaVersion = true;
                        }

                        if (log != null)
                        {
                            log.WriteLine("Parsing OK.");
                        }
                    }
                }
                else
                {
                    // process tar file
                    myProcessTarFile = new ProcessUpgradeFileTar();
                    if (myProcessTarFile.CheckFileName(selectedPath, selectedFile))
                    {
                        // The version is stored before the date is worked out, so it is set even
                        // when the date falls back to the file time.
                        Communication.MyDetectingSettings.UpgradeFileVersion = myProcessTarFile.MyVersionToUpgrade;
                        if (myProcessTarFile.MyIsBetaVersion)
                        {
                            myIsBetaVersion = true;
                        }

                        // With no temporary folder there is nowhere to unpack to, so the date
                        // comes straight from the file's last write time.
                        if (temporaryFolder == string.Empty)
                        {
                            // take the date from the last write time of the file
                            Communication.MyDetectingSettings.UpgradeFileDate = File.GetLastWriteTime(Path.Combine(selectedPath, selectedFile));
                        }
                        else
                        {
                            // assemble date of creation from version.txt
                            DateTime firmwareDate = new DateTime();
                            // When the date cannot be read from the archive, the failure is logged
                            // and the file's last write time is used, so the date is always set
                            // once the name check passes.
                            if (myProcessTarFile.GetFirmwareDate(selectedPath, selectedFile, temporaryFolder, ref firmwareDate))
                            {
                                Communication.MyDetectingSettings.UpgradeFileDate = firmwareDate;
                            }
                            else
                            {
                                if (log != null)
                                {
                                    log.WriteLine("Get Firmware Date:" + myProcessTarFile.MyMessage);
                                }

                                Communication.MyDetectingSettings.UpgradeFileDate = File.GetLastWriteTime(Path.Combine(selectedPath, selectedFile));
                            }
                        }
                    }
                    else
                    {
                        // A failed name check copies the tar processor's message so the caller
                        // sees the specific reason.
                        myError = true;
                        myMessage = myProcessTarFile.MyMessage;
                        if (log != null)
                        {
                            log.WriteLine(myMessage);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                myError = true;
                myMessage = e.Message;
                if (log != null)
                {
                    log.WriteLine(myMessage);
                }
            }

            // The date is logged even after a failure, so it may show a value left over from an
            // earlier file.
            if (log != null)
            {
                log.WriteLine(string.Format("File date: {0}", Communication.MyDetectingSettings.UpgradeFileDate.ToString("dd/MM/yyyy")));
            }

            if (myError)
            {
                return false;
            }

            return true;
        }
    }
}
