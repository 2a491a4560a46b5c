using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace CommonLoader
{
	/// <summary>
	/// Validates upgrade archive names and reads the firmware build date from an unpacked archive.
	/// Results are reported through the properties, and MyMessage holds the reason for a false
	/// return.
	/// </summary>
	class ProcessUpgradeFileTar
	{
		string myMessage = "";
		public string MyMessage
		{
			set { this.myMessage = value; }
			get { return this.myMessage; }
		}

		bool myIsBetaVersion = false;
		public bool MyIsBetaVersion
		{
			set { this.myIsBetaVersion = value; }
			get { return this.myIsBetaVersion; }
		}

		string myVersionToUpgrade = "";
		public string MyVersionToUpgrade
		{
			set { this.myVersionToUpgrade = value; }
			get { return this.myVersionToUpgrade; }
		}

		/// <summary>
		/// Expects the file name to start with the model prefix, since the version is cut from
		/// model.Length up to the first ".tar". For example, prefix "ABC" with "ABC1.2.3.tar" gives
		/// version "1.2.3".
		/// </summary>
		public bool CheckFileName(String selectedPath, String selectedFile) 
		{
			// An empty prefix means the detected model has no archive format, so the file is
			// rejected without a message.
			String model = Receiver.GetTarFileName(Communication.MyDetectingSettings.ModelName);

			// Check that it is a tar.exe package
			if (model == String.Empty)
			{
				return false;
			}

			// Check that it is the right model name
			if (selectedFile.Contains(" "))
			{
				this.myMessage = "Wrong tar file name. There is at least one space character in the file name";
				return false;
			}
			if (selectedFile.StartsWith(model, StringComparison.Ordinal) && selectedFile.Contains(".tar"))
			{
				// Check if it is a beta version or not
				int i = model.Length;
				int j = selectedFile.IndexOf(".tar");
				this.myVersionToUpgrade = selectedFile.Substring(i, j - i);
				int count = 0;
				foreach(char c in this.myVersionToUpgrade)
				{
					if (c == '.') count++;
				}
				// Exactly two dots in the version mark a beta build. The flag is only ever set
				// here, never cleared.
				if (count == 2) this.myIsBetaVersion = true;
			}
			else
			{
				this.myMessage = String.Format("Wrong tar file name. Model name should be {0}...", model);
				return false;
			}

			// Catches a name such as "ABC.tar", where nothing lies between the model and ".tar".
			if (this.myVersionToUpgrade == String.Empty)
			{
				this.myMessage = "Empty version of upgrade file name";
				return false;
			}

			return true;
		}


		/// <summary>
		/// Both File.Copy calls refuse to overwrite, so the temporary folder must not already hold
		/// tar.exe or the archive. Otherwise the exception is caught and false is returned.
		/// </summary>
		public bool GetFirmwareDate(String selectedPath, String selectedFile, String temporaryFolder, ref DateTime firmwareDate)
		{
			try
			{
				// Copy tar.exe utility in the temporary folder for running
				File.Copy(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "tar.exe"), Path.Combine(temporaryFolder, "tar.exe"));

				// Copy the firmware file in the temporary folder for running
				File.Copy(Path.Combine(selectedPath, selectedFile), Path.Combine(temporaryFolder, selectedFile));
			
				// Set read/write permission for newly copied file tar.exe
				String firmwareFile = Path.Combine(temporaryFolder, "tar.exe");
				FileInfo fileInfo = new FileInfo(firmwareFile);
				// Normal clears any read-only flag copied from the source.
				fileInfo.Attributes = FileAttributes.Normal;

				// Start tar.exe application in the temporary folder. The working folder should be set too.
				ProcessStartInfo processStartInfo = new ProcessStartInfo("tar.exe", String.Format("-xf \"{0}\"", selectedFile));
				processStartInfo.WorkingDirectory = temporaryFolder;
				processStartInfo.CreateNoWindow = true;
				processStartInfo.UseShellExecute = false;
		
				Process process = new Process();
				process.StartInfo = processStartInfo;
				if (!process.Start()) 
				{
					this.myMessage = "Process does not start";
					return false;
				}

				// Wait for 3000 ms, usually the process lasts 10-20 ms to get file in temporary folder
				process.WaitForExit(3000);
				// The build date comes from the extracted productVersion.txt. This relies on tar
				// restoring each stored file's modification time.
				if (process.ExitCode != 0)
				{
					this.myMessage = String.Format("Tar failed. Exit code is {0}.", process.ExitCode);
					return false;
				}

				// Check that file has been extracted
				if (!File.Exists(Path.Combine(temporaryFolder, "productVersion.txt")))
				{
					this.myMessage = "productVersion.txt does not exist";
					return false;
				}

				// Get the date of the file product family
				firmwareDate = File.GetLastWriteTime(Path.Combine(temporaryFolder, "productVersion.txt"));
			}
			catch (Exception e)
			{
				this.myMessage = e.Message;
				return false;
			}

			return true;
		}
	}
}
