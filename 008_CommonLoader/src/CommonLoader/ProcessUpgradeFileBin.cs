/*
 * Turns a gzip-compressed firmware upgrade file into separate image files in a temporary folder
 * and records what it held. ProcessSPARKFirmware runs gzip.exe from the assembly's own folder to
 * decompress the upgrade into FWSPARK.bin. ParseUpgradeFile then reads a header line of versions
 * and splits the rest: if the next byte is ':' it copies text lines into FWMSL.bin through
 * ParseMSLPart up to a marker line, then any remaining bytes into FWBD.timg through ParseBDPart;
 * otherwise everything after the header goes to FWBD.timg. The upgrade type, version strings and
 * beta flag stay in the instance's fields for callers to read after the call.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace CommonLoader
{
    public class ProcessUpgradeFileBin
    {
        public enum SPARKFirmwareState
        {
            DecompressFailed,
            ParseFailed,
            OK
        }

        private const String FirmwareSPARKName				= "FWSPARK.bin";
        /// <summary>
        /// Size of the line buffer for the header and for each MSL line, and of each chunk copied
        /// into the BD image.
        /// </summary>
        private const int BufferSize						= 10000;

        /// <summary>
        /// Assigned only by ProcessSPARKFirmware's parse step, so after a failed decompression it
        /// keeps the result of the previous call.
        /// </summary>
        private Constants.DCOLUpgradeType myUpgradeType     = Constants.DCOLUpgradeType.Failed;
        private String myVersionMSLFW                       = "";
        private String myVersionBDFW                        = "";
        /// <summary>
        /// Only ever set to true, in ParseUpgradeFile; ProcessSPARKFirmware clears the version
        /// strings but not this flag, so on a reused instance it stays true after one beta image.
        /// </summary>
        private bool myIsBetaVersion                        = false;

        public Constants.DCOLUpgradeType MyUpgradeType
        {
            get { return myUpgradeType; }
            set { myUpgradeType = value; }
        }

        public String MyVersionMSLFW
        {
            get { return myVersionMSLFW; }
            set { myVersionMSLFW = value; }
        }

        public String MyVersionBDFW
        {
            get { return myVersionBDFW; }
            set { myVersionBDFW = value; }
        }

        public bool MyIsBetaVersion
        {
            get { return myIsBetaVersion; }
            set { myIsBetaVersion = value; }
        }


        /// <summary>
        /// Decompression must run first because parsing reads the FWSPARK.bin it writes into
        /// temporaryFolder; each failing step maps to its own SPARKFirmwareState.
        /// </summary>
        public SPARKFirmwareState ProcessSPARKFirmware(String selectedPath, String selectedFile, String temporaryFolder)
        {
            myVersionMSLFW = "";
            myVersionBDFW = "";

            //Decompress
            if (DecompressFile(Path.Combine(selectedPath, selectedFile), temporaryFolder) == false)
            {
                return SPARKFirmwareState.DecompressFailed;
            }

            // Analyse the image
            if ((myUpgradeType = ParseUpgradeFile(Path.Combine(temporaryFolder, FirmwareSPARKName), temporaryFolder)) == Constants.DCOLUpgradeType.Failed)
            {
                return SPARKFirmwareState.ParseFailed;
            }

            return SPARKFirmwareState.OK;
        }


        /// <summary>
        /// Decompress the result.
        /// </summary>
        private bool DecompressFile(String completeUpgradeFileName, String resultPath)
        {
            // Get the directory
            String gzipFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Create the gzip command
            String gzipPath = Path.Combine(gzipFolder, "gzip.exe");
            // gzip options: -d decompresses, -f forces, -c writes the result to standard output
            // and -S .bin accepts .bin as the compressed suffix; the result is captured through
            // the redirected standard output.
            ProcessStartInfo startInfo = new ProcessStartInfo(gzipPath, String.Format("-d -f -c -S .bin \"{0}\"", completeUpgradeFileName));
            startInfo.CreateNoWindow             = true;
            startInfo.UseShellExecute            = false;
            startInfo.RedirectStandardInput      = false; 
            startInfo.RedirectStandardOutput     = true; 
            startInfo.RedirectStandardError      = false; 
            
    		Process process                      = new Process();
			process.StartInfo            = startInfo;

            // start the decompress process
            Boolean result = process.Start();
            if (!result) return false;

            Stream inputStream = process.StandardOutput.BaseStream;
            // FileMode.Create truncates an older FWSPARK.bin, so a shorter new image leaves no
            // stale trailing bytes.
            FileStream outputStreamWriter = File.Open(Path.Combine(resultPath, FirmwareSPARKName), FileMode.Create, FileAccess.Write);

            Byte[] buf = new Byte[4096];
            long bytesCopied = 0;
            // Copies gzip's output in 4096-byte chunks until Read returns 0, which happens only at
            // the end of the stream.
            while (true)
            {
                Int32 bytesRead = inputStream.Read(buf, 0, 4096);

                if (bytesRead > 0)
                {
                    outputStreamWriter.Write(buf, 0, bytesRead);
                    bytesCopied += bytesRead;
                }

                if (bytesRead == 0)
                    break;
            }

            inputStream.Close();
            outputStreamWriter.Close();

            // If output datafile empty, an exception has been launch with gzip
            if (bytesCopied == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Analyse the file.
        /// </summary>
        private Constants.DCOLUpgradeType ParseUpgradeFile(String completeUpgradeFileName, String resultPath)
        {
            // Shared buffer that holds the header line and then each MSL line in turn, with j as
            // the fill index.
            Byte[] bytes = new Byte[BufferSize];
            Int32 nextByte;
            Int32 j = 0;
            Stream inStream;
            String tempString;
            String[] FileParsering;

            // Check source exist.
            if (!File.Exists(completeUpgradeFileName)) 
            {
                return Constants.DCOLUpgradeType.Failed;
            }
    
            // Open the source image file.
            inStream = File.Open(completeUpgradeFileName, FileMode.Open);
            if (inStream == null)
            {
                inStream.Close();
                return Constants.DCOLUpgradeType.Failed;
            }
            

            // Read the first line.
            // Start version.
            nextByte = inStream.ReadByte();
            // The header line must start with byte 59 (ASCII ';'); an empty file or any other
            // first byte fails.
            if (nextByte == -1 || nextByte != 59)
            {
                inStream.Close();
                return Constants.DCOLUpgradeType.Failed;
            }

            bytes[j] = (Byte)nextByte;
            j++;
            while ((nextByte = inStream.ReadByte()) != -1 && nextByte != '\n')
            {
                bytes[j] = (Byte)nextByte;
                j++;
            }

            // A header with no '\n' before the end of the file fails, as there is no image data
            // after it.
            if (nextByte == -1)
            {
                inStream.Close();
                return Constants.DCOLUpgradeType.Failed;
            }
            
            bytes[j] = (Byte)nextByte;
            j++;
            bytes[j] = (Byte)(0);
            // The whole buffer is decoded, trailing zeros included; e.g. the header
            // ;1.20;2.05b\r\n splits into an empty string, 1.20, 2.05b and a last piece of '\n'
            // plus zeros, so indexes 1 and 2 hold the versions.
            tempString = Encoding.UTF8.GetString(bytes);
            FileParsering = tempString.Split(new Char[] {';', '\r'});

            j = 0;
            nextByte = inStream.ReadByte();
            if (nextByte == -1)
            {
                inStream.Close();
                return Constants.DCOLUpgradeType.Failed;
            }
            

            // Now look for the other bytes.
            if (nextByte == (int)':')
            {
                FileStream MSLFileLStream;
                // Combined Image MSL + BD  
                // Open a new file for the MSL image.
                MSLFileLStream = File.Open(Path.Combine(resultPath, Constants.FirmwareMSLName), FileMode.Create, FileAccess.Write, FileShare.Write);
                if (MSLFileLStream == null)
                {
                    MSLFileLStream.Close();
                    inStream.Close();
                    return Constants.DCOLUpgradeType.Failed;
                }

                // The ':' already read is kept at bytes[0] and j is passed on as 1, so
                // ParseMSLPart completes the first line from there.
                bytes[j] = (Byte)nextByte;
                j++;
                if (ParseMSLPart(inStream, MSLFileLStream, ref bytes, ref j) == false)
                {
                    // On failure the partly written FWMSL.bin stays in the folder.
                    MSLFileLStream.Close();
                    inStream.Close();
                    return Constants.DCOLUpgradeType.Failed;
                }

                // End of MSL image.
                MSLFileLStream.Close();

                // End of file right after the MSL part means there is no BD image, so only the
                // first header field is used, as the MSL version.
                if ((nextByte = inStream.ReadByte()) == -1)
                {
                    inStream.Close();
                    myVersionMSLFW = FileParsering[1];    

                    return Constants.DCOLUpgradeType.MSL;
                }

                FileStream BDFileStream;
                // Open a new file for the BD image.
                BDFileStream = File.Open(Path.Combine(resultPath, Constants.FirmwareBDName), FileMode.Create, FileAccess.Write, FileShare.Write);
                if (BDFileStream == null)
                {
                    inStream.Close();
                    return Constants.DCOLUpgradeType.Failed;
                }

                // The byte read to test for end of file is already consumed, so it is written
                // first and ParseBDPart copies the rest.
                j = 0;
                bytes[j] = (Byte)nextByte;
                BDFileStream.Write(bytes, 0, 1);
                ParseBDPart(inStream, BDFileStream);

                BDFileStream.Close();
                inStream.Close();

                // In a combined image the first header field is the MSL version and the second is
                // the BD version.
                myVersionMSLFW = FileParsering[1];    
                myVersionBDFW  = FileParsering[2];    

                // Any 'b' in the BD version string marks a beta, e.g. 2.05b or b1; the MSL version
                // is not checked.
                if (myVersionBDFW.Contains("b"))
                {
                    myIsBetaVersion = true;
                }

                return Constants.DCOLUpgradeType.MSLAndBD;
            }
            else
            {
                // BD Image only
				FileStream BDFileStream;
                // Open a new file for the BD image.
                BDFileStream = File.Open(Path.Combine(resultPath, Constants.FirmwareBDName), FileMode.Create, FileAccess.Write, FileShare.Write);
                if (BDFileStream == null)
                {
                    inStream.Close();
                    return Constants.DCOLUpgradeType.Failed;
                }

                j = 0;
                bytes[j] = (Byte)nextByte;
                BDFileStream.Write(bytes, 0, 1);
                ParseBDPart(inStream, BDFileStream);

                BDFileStream.Close();
                inStream.Close();

                // With a BD-only image the first header field is the BD version; myVersionMSLFW
                // stays empty from ProcessSPARKFirmware's reset.
                myVersionBDFW  = FileParsering[1];    

                if (myVersionBDFW.Contains("b"))
                {
                    myIsBetaVersion = true;
                }
                return Constants.DCOLUpgradeType.BD;
            }
        }

        /// <summary>
        /// Parse the MSL Part
        /// </summary>
        private Boolean ParseMSLPart(Stream inputFileStream, Stream MSLFileLStream, ref Byte[] bytes, ref Int32 i)
        {
            Int32 nextByte = -1;
            while (true)
            {
                // Reads one line into bytes from index i, up to and including its '\n'.
                while ((nextByte = inputFileStream.ReadByte()) != -1 && nextByte != '\n')
                {
                    bytes[i] = (Byte)nextByte;
                    i++;
                }

                // Reaching the end of the file before the marker line fails the MSL part.
                if (nextByte == -1)
                {
                    return false;
                }

                bytes[i] = (Byte)nextByte;
                i++;
                // Each line is written unchanged with its line ending, so FWMSL.bin holds the text
                // lines of the MSL part.
                MSLFileLStream.Write(bytes, 0, i);

                // Test for end of MSL image.
                if (bytes[0] == ';' && bytes[1] == 'P' && bytes[2] == 'I' && bytes[3] == 'C'
                    && bytes[4] == '2' && bytes[5] == '4' && bytes[6] == 'F' && bytes[7] == 'J'
                    && bytes[8] == '1' && bytes[9] == '2' && bytes[10] == '8' && bytes[11] == 'G'
                    && bytes[12] == 'A' && bytes[13] == '3' && bytes[14] == '0' && bytes[15] == '6')
                {
                    // The MSL part ends at a line whose first 16 bytes equal the fixed marker;
                    // that line is already written to FWMSL.bin.
                    break;
                }

                // Later lines start at index 0; only the first line began at the caller's index.
                i = 0;
            }

            // After the marker line, exactly one more line is copied into FWMSL.bin before
            // returning true.
            i = 0;

            while ((nextByte = inputFileStream.ReadByte()) != -1 && nextByte != '\n')
            {
                bytes[i] = (Byte)nextByte;
                i++;
            }

            bytes[i] = (Byte)nextByte;
            i++;
            MSLFileLStream.Write(bytes, 0, i);

            return true;
        }

        /// <summary>
        /// Parse the BD part.
        /// </summary>
        private void ParseBDPart(Stream InputFileStream, Stream BDFileStream)
        {
            Byte[] bytes = new Byte[BufferSize];
            Int32 i = 0;

            // Copies the rest of the input in BufferSize chunks; Read returns 0 only at the end of
            // the stream.
            while ((i = InputFileStream.Read(bytes, 0, BufferSize)) != 0)
            {
                BDFileStream.Write(bytes, 0, i);
            }
        }
    }
}
