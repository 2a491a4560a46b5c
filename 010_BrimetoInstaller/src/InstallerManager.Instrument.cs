/*
 * Registers the instrument console commands and runs each one through a single shared instrument
 * object. That object is created on first use, with its progress, status and result reports
 * printed to the console. Instrument checks the word count, then runs the operation under
 * RunOperation so Ctrl+C can cancel it. Date arguments are parsed exactly, and a FormatException
 * prints the command's usage.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using SxForTim;

namespace Brimeto.InstallManager.Installer
{
  /// <summary>
  /// The SX instrument commands: each runs one operation of the SXxOperations instance.
  /// </summary>
  public static partial class InstallerManager
  {
    static ISXxOperations myInstrument;

    static partial void AddInstrumentCommands()
    {
      // Counts include the command word: "instrument" takes no argument, so its count is 1; the
      // rest take one argument, so theirs is 2.
      AddCommand("instrument", words => Instrument(words, 1, i => i.GetInstrumentInfo()));
      AddCommand("instrument-option-check <key>", words => Instrument(words, 2, i => i.IsOptionInstalled(words[1])));
      AddCommand("instrument-options-check <keys>", words => Instrument(words, 2, i => i.CheckInstrumentOptions(words[1])));
      AddCommand("instrument-options <keys>", words => Instrument(words, 2, i => i.SetInstrumentOptions(words[1])));
      AddCommand("instrument-warranty <yyyy-MM-dd>", words => Instrument(words, 2, i => i.SetHardwareWarranty(Date(words[1]))));
      AddCommand("instrument-service <yyyy-MM-dd>", words => Instrument(words, 2, i => i.SetNextServiceDate(Date(words[1]))));
      AddCommand("instrument-firmware <file>", words => Instrument(words, 2, i => i.InstallFirmware(words[1])));
    }

    static DateTime Date(string text)
    {
      // A one-digit month or day does not match the pattern and throws FormatException, which
      // Instrument catches.
      return DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The instrument layer reports a missing instrument as a failed connection: the installer
    /// names it so.
    /// </summary>
    static void ShowInstrumentResult(string resultXml)
    {
      // A result with no ErrorCode element casts to null, so it also goes to ShowResult.
      if ((string)XElement.Parse(resultXml).Element("ErrorCode") != ((int)TimErrorCodeEnum.TimErrorConnectionFailed).ToString())
      {
        ShowResult(resultXml);
        return;
      }
      Console.WriteLine(resultXml);
      Console.WriteLine(myTexts.NoInstrumentDetected);
    }

    static void Instrument(string[] words, int count, Func<ISXxOperations, bool> operation)
    {
      if (!HasArguments(words, count))
        return;
      if (myInstrument == null)
      {
        myInstrument = SXxOperations.CreateInstance();
        myInstrument.OnReportProgress += ShowProgress;
        myInstrument.OnReportStatus += ShowStatus;
        myInstrument.OnReportResult += ShowInstrumentResult;
      }
      try
      {
        // The bool the operation returns is not used.
        RunOperation(myInstrument.CancelOperation, () => operation(myInstrument));
      }
      catch (FormatException)
      {
        ShowUsage(words[0]);
      }
    }
  }
}
