extern alias el;
extern alias zhcht;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Xml.Linq;

namespace Brimeto.InstallManager.Installer
{
  /// <summary>
  /// How the installer signs in to the licence server.
  /// </summary>
  public enum LicensingMethodType
  {
    LMBConnectAuth
  }

  /// <summary>
  /// The installer: keeps the settings Program.Main gives it, picks the text table of the user's
  /// language and runs the typed commands, one per line, until "exit" or the end of the input.
  /// </summary>
  public static partial class InstallerManager
  {
    /// <summary>
    /// Names the licence server URL that replaces the one set by SetLicenseServerURL.
    /// </summary>
    public const string LicenseServerUrlVariable = "BRIMETO_LICENSE_SERVER_URL";

    static string myPublishSignInfo;
    static string myManagerCaption;
    static string myLicenseServerURL;
    static string myTMOSoftwareManagerDownloadsXML;
    static string myOnlineActivationDownloadsXML;
    static bool myIgnorePasswordProtection;
    static bool myHideLicensePasswordControl;
    static bool myFetchLatestDownloadsXmlUpdate;
    static bool myLicenseDBDownloadsCacheOverride;
    static bool myAuthenticateMachine;
    static LicensingMethodType myLicensingMethod;
    static string myContextNotificationProcName;

    static dynamic myTexts;
    static readonly Dictionary<string, Action<string[]>> myCommands = new Dictionary<string, Action<string[]>>();
    static readonly List<string> myUsage = new List<string>();
    /// <summary>
    /// Cancels the operation that runs now; null between operations.
    /// </summary>
    static Action myCancelOperation;

    #region Settings
    public static void SetPublishSignInfo(string value) { myPublishSignInfo = value; }
    public static void SetManagerCaption(string value) { myManagerCaption = value; }
    public static void SetLicenseServerURL(string value) { myLicenseServerURL = value; }
    public static void SetTMOSoftwareManagerDownloadsXML(string value) { myTMOSoftwareManagerDownloadsXML = value; }
    public static void SetOnlineActivationDownloadsXML(string value) { myOnlineActivationDownloadsXML = value; }
    public static void SetIgnorePasswordProtection(bool value) { myIgnorePasswordProtection = value; }
    public static void SetHideLicensePasswordControl(bool value) { myHideLicensePasswordControl = value; }
    public static void SetFetchLatestDownloadsXmlUpdate(bool value) { myFetchLatestDownloadsXmlUpdate = value; }
    public static void SetLacenseDBDownloadsCacheOverride(bool value) { myLicenseDBDownloadsCacheOverride = value; }
    public static void SetAuthenticateMachine(bool value) { myAuthenticateMachine = value; }
    public static void SetLicensingMethod(LicensingMethodType value) { myLicensingMethod = value; }
    public static void SetContextNotificationProcName(string value) { myContextNotificationProcName = value; }
    #endregion

    /// <summary>
    /// Shows the caption and runs the commands read from standard input.
    /// </summary>
    public static void RunInstaller()
    {
      string url = Environment.GetEnvironmentVariable(LicenseServerUrlVariable);
      if (!string.IsNullOrEmpty(url))
        myLicenseServerURL = url;

      myTexts = PickTexts(CultureInfo.CurrentUICulture);
      myCommands.Clear();
      myUsage.Clear();
      AddCommand("signin", SignIn);
      AddReceiverCommands();
      AddInstrumentCommands();
      AddCommand("exit", null);
      Console.CancelKeyPress -= OnCancelKeyPress;
      Console.CancelKeyPress += OnCancelKeyPress;

      Console.WriteLine(myManagerCaption);
      Console.WriteLine(myTexts.Offline);
      string line;
      while ((line = Console.ReadLine()) != null)
      {
        string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
          continue;
        if (words[0] == "exit")
          break;

        Action<string[]> command;
        if (myCommands.TryGetValue(words[0], out command))
          command(words);
        else
          Console.WriteLine("Usage: " + string.Join(" | ", myUsage));
      }
    }

    static partial void AddReceiverCommands();
    static partial void AddInstrumentCommands();

    static void AddCommand(string usage, Action<string[]> command)
    {
      myUsage.Add(usage);
      if (command != null)
        myCommands[usage.Split(' ')[0]] = command;
    }

    /// <summary>
    /// True when the command has its number of words, else shows the command's usage.
    /// </summary>
    static bool HasArguments(string[] words, int count)
    {
      if (words.Length == count)
        return true;
      ShowUsage(words[0]);
      return false;
    }

    static void ShowUsage(string command)
    {
      Console.WriteLine("Usage: " + myUsage.Find(u => u.Split(' ')[0] == command));
    }

    /// <summary>
    /// The Greek table when the UI language is Greek, else the fuller Traditional Chinese one.
    /// </summary>
    static dynamic PickTexts(CultureInfo culture)
    {
      dynamic greek = new el::Brimeto.InstallManager.Installer.LocalisedTranslationManager();
      if (new CultureInfo((string)greek.TranslatedCulture).TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
        return greek;
      return new zhcht::Brimeto.InstallManager.Installer.LocalisedTranslationManager();
    }

    static void OnCancelKeyPress(object sender, ConsoleCancelEventArgs e)
    {
      Action cancel = myCancelOperation;
      if (cancel == null)
        return;
      e.Cancel = true;
      cancel();
    }

    #region Sign-in
    /// <summary>
    /// Sends the e-mail and password to the licence server. The installer goes on offline whatever
    /// the answer: nothing in it is unlocked by a sign-in.
    /// </summary>
    static void SignIn(string[] words)
    {
      Console.Write(myTexts.UsernameEmail + ": ");
      string user = Console.ReadLine() ?? "";
      string password = "";
      if (!myHideLicensePasswordControl)
      {
        Console.Write(myTexts.Password + ": ");
        password = Console.ReadLine() ?? "";
      }

      try
      {
        using (HttpClient client = new HttpClient())
        {
          client.Timeout = TimeSpan.FromSeconds(10);
          FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
          {
            { "username", user },
            { "password", password },
            { "method", myLicensingMethod.ToString() }
          });
          HttpResponseMessage answer = client.PostAsync(myLicenseServerURL, form).Result;
          if (answer.IsSuccessStatusCode)
          {
            Console.WriteLine(myTexts.Online);
            return;
          }
          Console.WriteLine(myTexts.UserValidationFailed);
        }
      }
      catch (Exception)
      {
        Console.WriteLine(myTexts.FailedToContactUpdatesServer);
      }
      Console.WriteLine(myTexts.Offline);
    }
    #endregion

    #region Operation reports
    static void ShowProgress(int value)
    {
      Console.WriteLine("{0}%", value);
    }

    static void ShowStatus(string statusXml)
    {
      Console.WriteLine((string)XElement.Parse(statusXml).Element("StatusString"));
    }

    /// <summary>
    /// Shows the result XML and, in the table's words, its outcome: error code 0 is a success
    /// (or "not installed" where a check answers False), 1 a cancel, any other an error.
    /// </summary>
    static void ShowResult(string resultXml)
    {
      Console.WriteLine(resultXml);
      XElement result = XElement.Parse(resultXml);
      string code = (string)result.Element("ErrorCode");
      if (code == "1")
        Console.WriteLine(myTexts.OperationAborted);
      else if (code != null && code != "0")
        Console.WriteLine(myTexts.Error + ": " + (string)result.Element("ErrorString"));
      else if ((string)result.Element("OptionUpToDate") == "False" || (string)result.Element("RadioConfigUpToDate") == "False")
        Console.WriteLine(myTexts.NotInstalled);
      else
        Console.WriteLine(myTexts.OperationSuccess);
    }

    /// <summary>
    /// Runs one operation, letting Ctrl+C call its cancel meanwhile.
    /// </summary>
    static void RunOperation(Action cancel, Func<bool> operation)
    {
      myCancelOperation = cancel;
      try
      {
        operation();
      }
      finally
      {
        myCancelOperation = null;
      }
    }
    #endregion
  }
}
