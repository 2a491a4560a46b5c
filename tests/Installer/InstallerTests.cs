/*
 * Tests the console installer end to end: Run drives InstallerManager as the program does, feeding
 * typed lines through Console.In and capturing Console.Out. Run sets the UI culture and the
 * licence server URL variable and restores both, and the console, in its finally block, since
 * these are process-wide and the tests rely on running one at a time. The assertions check that
 * caption, usage lines and outcomes appear in the words of the language table for that culture.
 */
using System;
using System.Globalization;
using System.IO;
using Brimeto.InstallManager.Installer;
using Xunit;

namespace Brimeto.Tests.Installer
{
  public class InstallerTests
  {
    /// <summary>
    /// Runs the installer as Program.Main does, with the given typed lines and UI culture, and
    /// returns what it showed.
    /// </summary>
    internal static string Run(string input, string culture = "en-US", string licenseUrl = null)
    {
      CultureInfo before = CultureInfo.CurrentUICulture;
      TextReader inBefore = Console.In;
      TextWriter outBefore = Console.Out;
      StringWriter output = new StringWriter();
      try
      {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        // A null URL removes the variable; the finally block removes it again so no later test
        // inherits it.
        Environment.SetEnvironmentVariable(InstallerManager.LicenseServerUrlVariable, licenseUrl);
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        InstallerManager.SetManagerCaption("Brimeto Installation Manager");
        InstallerManager.SetLicenseServerURL("https://license.example/");
        InstallerManager.SetHideLicensePasswordControl(false);
        // Reading stops at an exit line or at the end of the input, whichever comes first.
        InstallerManager.RunInstaller();
      }
      finally
      {
        Console.SetIn(inBefore);
        Console.SetOut(outBefore);
        CultureInfo.CurrentUICulture = before;
        Environment.SetEnvironmentVariable(InstallerManager.LicenseServerUrlVariable, null);
      }
      return output.ToString();
    }

    [Fact]
    public void StartShowsCaptionAndTheTableOfTheUiLanguage()
    {
      // The line after exit is never read, which is why no usage text appears.
      string greek = Run("exit\nnever-read\n", "el-GR");
      Assert.StartsWith("Brimeto Installation Manager", greek);
      Assert.Contains("Εκτός σύνδεσης", greek);
      Assert.DoesNotContain("Usage", greek);

      // With fr-FR the words of the Chinese table appear, and the unknown command prints the usage
      // text.
      string other = Run("bogus\n", "fr-FR");
      Assert.Contains("離線", other);
      Assert.Contains("Usage: signin", other);
    }

    [Fact]
    public void SignInRefusedByTheLicenceServerShowsTheRefusal()
    {
      using (Stub server = Stub.Start("licence_server.py"))
      {
        string shown = Run("signin\nuser@example.com\nsecret\nexit\n", "el-GR", server.FirstLine);
        Assert.Contains("Password: ", shown);
        Assert.Contains("Η επικύρωση για το χρήστη απέτυχε", shown);
        Assert.EndsWith("Εκτός σύνδεσης" + Environment.NewLine, shown);
      }
    }

    [Fact]
    public void SignInWithNoServerShowsFailedToContact()
    {
      // The test expects no server to answer at this address, so the contact failure shows and the
      // user refusal does not.
      string shown = Run("signin\nuser@example.com\nsecret\n", "zh-TW", "http://127.0.0.1:9/");
      Assert.Contains("聯絡更新伺服器失敗", shown);
      Assert.DoesNotContain("使用者驗證失敗", shown);
    }
  
    [Fact]
    public void InstrumentCommandsShowTheOutcomeInTheTablesWords()
    {
      string file = Path.GetTempFileName();
      // Working on a copy keeps the shared sample unchanged by the commands under test.
      File.Copy(Path.Combine(Stub.Root, "stubs", "SxInstrumentApi", "sample-instrument.txt"), file, true);
      Environment.SetEnvironmentVariable("SX_INSTRUMENT_FILE", file);
      try
      {
        // NOPE is not an installed option, and 20-1-1 does not match yyyy-MM-dd, so it gets the
        // usage line.
        string shown = Run("instrument\ninstrument-option-check NOPE\ninstrument-service 20-1-1\n", "el-GR");
        Assert.Contains("<FirmwareVersion>2.0.0</FirmwareVersion>", shown);
        Assert.Contains("Η λειτουργία ολοκληρώθηκε επιτυχώς.", shown);
        Assert.Contains("Δεν έχει εγκατασταθεί.", shown);
        Assert.Contains("Usage: instrument-service <yyyy-MM-dd>", shown);

        // With the file gone, the instrument command reports that no instrument was detected.
        File.Delete(file);
        Assert.Contains("Δεν εντοπίστηκε όργανο", Run("instrument\n", "el-GR"));
      }
      finally
      {
        // File.Delete does not throw when the file was already deleted above.
        Environment.SetEnvironmentVariable("SX_INSTRUMENT_FILE", null);
        File.Delete(file);
      }
    }
  
    [Fact]
    public void ReceiverCommandsShowTheOutcomeInTheTablesWords()
    {
      using (Stub receiver = Stub.Start("receiver.py", "--state", Path.Combine(Stub.Root, "tests", "Receiver", "Data", "receiver_r4s.json")))
      {
        string shown = Run("receiver\nreceiver " + receiver.FirstLine + "\nreceiver-option-check RTK0000000001\n", "el-GR");
        Assert.Contains("Usage: receiver <port>", shown);
        Assert.Contains("<ProductName>R4s</ProductName>", shown);
        Assert.Contains("Η λειτουργία ολοκληρώθηκε επιτυχώς.", shown);
        Assert.Contains("Σφάλμα: The option is not installed.", shown);
      }
    }
  }
}
