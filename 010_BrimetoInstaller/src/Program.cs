/*
 * Sets the installation manager's static options (signing name, caption, license server, download
 * XML paths, password, caching and licensing choices, notifier process name), then starts it.
 */
using System;
using Brimeto.InstallManager.Installer;

namespace Brimeto.Installer
{
  static class Program
  {
    /// <summary>
    /// Runs the main thread in a single-threaded COM apartment.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      InstallerManager.SetPublishSignInfo("Brimeto");
      InstallerManager.SetManagerCaption("Brimeto Installation Manager");
      InstallerManager.SetLicenseServerURL("https://license.example/");
      InstallerManager.SetTMOSoftwareManagerDownloadsXML("xml/TMOSoftwareManager_downloads.xml");
      InstallerManager.SetOnlineActivationDownloadsXML("xml/ProductActivation_downloads.xml");
      InstallerManager.SetIgnorePasswordProtection(true);
      InstallerManager.SetHideLicensePasswordControl(false);
      InstallerManager.SetFetchLatestDownloadsXmlUpdate(true);
      InstallerManager.SetLacenseDBDownloadsCacheOverride(true);
      InstallerManager.SetAuthenticateMachine(false);
      InstallerManager.SetLicensingMethod(Brimeto.InstallManager.Installer.LicensingMethodType.LMBConnectAuth);
      InstallerManager.SetContextNotificationProcName("Brimeto Installation Manager Notifier");
      // Called last, so every option above is already set when the installer starts.
      InstallerManager.RunInstaller();
    }
  }
}
