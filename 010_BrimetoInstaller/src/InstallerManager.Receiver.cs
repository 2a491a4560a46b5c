/*
 * Registers the receiver console commands and runs each one through a single shared receiver
 * object, created on first use with its reports printed to the console. Receiver checks the word
 * count, which includes the command word, then runs the operation under RunOperation so Ctrl+C
 * calls the receiver's CancelOperation. Results go straight to ShowResult, and no argument parsing
 * errors are caught here.
 */
using System;
using RentaDex;

namespace Brimeto.InstallManager.Installer
{
  /// <summary>
  /// The receiver commands: each runs one operation of a single RentaDexOperations on the port
  /// that the "receiver" command detected the receiver on.
  /// </summary>
  public static partial class InstallerManager
  {
    /// <summary>
    /// Null until the first receiver command; later commands reuse it, so its handlers are attached
    /// only once.
    /// </summary>
    static RentaDexOperations myReceiver;

    static partial void AddReceiverCommands()
    {
      AddCommand("receiver <port>", words => Receiver(words, 2, r => r.GetReceiverInfo(words[1])));
      AddCommand("receiver-firmware <folder> <file.tar>", words => Receiver(words, 3, r => r.UpdateReceiverFirmware(words[1], words[2])));
      AddCommand("receiver-radio <folder> <licence.xml>", words => Receiver(words, 3, r => r.SetRadioConfig(words[1], words[2])));
      AddCommand("receiver-radio-check <folder> <licence.xml>", words => Receiver(words, 3, r => r.IsRadioUpdated(words[1], words[2])));
      AddCommand("receiver-option <codes>", words => Receiver(words, 2, r => r.SetOption(words[1])));
      AddCommand("receiver-option-check <codes>", words => Receiver(words, 2, r => r.IsOptionInstalled(words[1])));
    }

    static void Receiver(string[] words, int count, Func<RentaDexOperations, bool> operation)
    {
      if (!HasArguments(words, count))
        return;
      if (myReceiver == null)
      {
        myReceiver = new RentaDexOperations();
        myReceiver.OnReportProgress += ShowProgress;
        myReceiver.OnReportStatus += ShowStatus;
        myReceiver.OnReportResult += ShowResult;
      }
      RunOperation(() => myReceiver.CancelOperation(), () => operation(myReceiver));
    }
  }
}
