/*
 * Tests the SX instrument operations against a temporary key=value file that SX_INSTRUMENT_FILE
 * points at, standing in for a connected instrument. Each call returns a success flag and raises
 * OnReportResult with an XML result; the tests collect those results and look up the latest one by
 * OperationName. Firmware tests use a second temporary file holding a version string, and the
 * progress event tells a test that a background install is underway before it cancels or issues a
 * competing call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SxForTim;
using Xunit;

namespace Brimeto.Tests.Sx
{
  public class SxOperationsTests : IDisposable
  {
    /// <summary>
    /// Instrument state file, rewritten by the constructor and deleted by one test to simulate no
    /// instrument.
    /// </summary>
    private readonly string _file = Path.GetTempFileName();

    private readonly string _firmware = Path.GetTempFileName();

    /// <summary>
    /// Result XML may arrive from the thread-pool thread running an install, so reads and writes
    /// take a lock on this list.
    /// </summary>
    private readonly List<string> _results = new List<string>();

    /// <summary>
    /// Set by the first progress report and never reset; xUnit builds a new test class for each
    /// test, so each test starts with it unset.
    /// </summary>
    private readonly ManualResetEventSlim _progress = new ManualResetEventSlim();

    private readonly ISXxOperations _sx;

    public SxOperationsTests()
    {
      File.WriteAllText(this._file, "InstrumentName=SX10\nInstrumentSerialNumber=I100\nModelName=SX10\nModelNumber=1000\n" +
        "SerialNumber=S200\nFirmwareVersion=2.0.0\nFirmwareDowngradeLimit=1.5.0\nNextServiceDate=2027-06-01\n" +
        "HardwareWarranty=2028-01-01\nBatteryOk=True\nBatteryLevel=80\nOptions=GEO,SCAN\n");
      File.WriteAllText(this._firmware, "2.1.0\n");
      // Must be set before the instance is created so the operations read this test's file.
      Environment.SetEnvironmentVariable("SX_INSTRUMENT_FILE", this._file);
      // Drops any instance left by an earlier test so the one created next belongs to this test.
      SXxOperations.DeleteInstance();
      this._sx = SXxOperations.CreateInstance();
      this._sx.OnReportResult += xml => { lock (this._results) this._results.Add(xml); };
      this._sx.OnReportProgress += value => this._progress.Set();
    }

    public void Dispose()
    {
      File.Delete(this._file);
      File.Delete(this._firmware);
    }

    private XElement Result(string operation)
    {
      // Takes the last matching result, so after several calls to the same operation the newest
      // report wins.
      lock (this._results)
        return this._results.Select(XElement.Parse).Last(r => (string)r.Element("OperationName") == operation);
    }

    /// <summary>
    /// Fetches fresh instrument info each time, so the value reflects any earlier set call in the
    /// same test.
    /// </summary>
    private string Info(string field)
    {
      Assert.True(this._sx.GetInstrumentInfo());
      return (string)this.Result("GetInstrumentInfo").Element("InstrumentInfo").Element(field);
    }

    private Task<bool> StartFirmware()
    {
      // Runs the install off the test thread so the test can act while it is still in progress.
      var install = Task.Run(() => this._sx.InstallFirmware(this._firmware));
      // Blocks for up to 5 s until the install reports progress, which shows it has started before
      // the caller cancels or calls again.
      Assert.True(this._progress.Wait(5000));
      return install;
    }

    [Fact]
    public void InstrumentInfoIsReported()
    {
      Assert.Equal("I100", this.Info("InstrumentSerialNumber"));
      Assert.Equal("2027-06-01", (string)this.Result("GetInstrumentInfo").Element("InstrumentInfo").Element("NextServiceDate"));
    }

    [Fact]
    public void InstalledOptionIsReported()
    {
      Assert.True(this._sx.IsOptionInstalled("SCAN"));
      Assert.Equal("True", (string)this.Result("IsOptionInstalled").Element("OptionUpToDate"));
    }

    [Fact]
    public void MissingOptionIsReportedNotInstalled()
    {
      // The call succeeds even though LOCK is absent; only the OptionUpToDate element carries the
      // answer.
      Assert.True(this._sx.IsOptionInstalled("LOCK"));
      Assert.Equal("False", (string)this.Result("IsOptionInstalled").Element("OptionUpToDate"));
    }

    [Fact]
    public void OptionsAreChecked()
    {
      Assert.True(this._sx.CheckInstrumentOptions("GEO,SCAN"));
      Assert.Equal("True", (string)this.Result("CheckInstrumentOptions").Element("OptionUpToDate"));
    }

    [Fact]
    public void OptionsAreSet()
    {
      Assert.True(this._sx.SetInstrumentOptions("LOCK"));
      Assert.Equal(0, (int)this.Result("SetInstrumentOptions").Element("ErrorCode"));
      // After LOCK is set, the check for all three options is expected to pass alongside the
      // original GEO and SCAN.
      Assert.True(this._sx.CheckInstrumentOptions("GEO,SCAN,LOCK"));
      Assert.Equal("True", (string)this.Result("CheckInstrumentOptions").Element("OptionUpToDate"));
    }

    [Fact]
    public void HardwareWarrantyIsSet()
    {
      Assert.True(this._sx.SetHardwareWarranty(new DateTime(2030, 5, 4)));
      Assert.Equal("2030-05-04", this.Info("HardwareWarranty"));
    }

    [Fact]
    public void NextServiceDateIsSet()
    {
      // One year ahead keeps the date in the future; the next test shows that yesterday is
      // refused.
      var date = DateTime.Today.AddYears(1);
      Assert.True(this._sx.SetNextServiceDate(date));
      Assert.Equal(date.ToString("yyyy-MM-dd"), this.Info("NextServiceDate"));
    }

    [Fact]
    public void RefusedServiceDateHasErrorText()
    {
      Assert.False(this._sx.SetNextServiceDate(DateTime.Today.AddDays(-1)));
      var result = this.Result("SetNextServiceDate");
      Assert.Equal((int)TimErrorCodeEnum.TimErrorSetNextServiceDateFailed, (int)result.Element("ErrorCode"));
      Assert.Equal("Setting instrument next service date failed.", (string)result.Element("ErrorString"));
    }

    [Fact]
    public void FirmwareIsInstalled()
    {
      Assert.True(this._sx.InstallFirmware(this._firmware));
      Assert.Equal(0, (int)this.Result("InstallFirmware").Element("ErrorCode"));
      Assert.Equal("2.1.0", this.Info("FirmwareVersion"));
    }

    [Fact]
    public void FirmwareUnderDowngradeLimitFails()
    {
      // 1.4.9 is below the file's FirmwareDowngradeLimit of 1.5.0, so the install must fail.
      File.WriteAllText(this._firmware, "1.4.9\n");
      Assert.False(this._sx.InstallFirmware(this._firmware));
      Assert.Equal((int)TimErrorCodeEnum.TimErrorUpdateFirmware, (int)this.Result("InstallFirmware").Element("ErrorCode"));
    }

    [Fact]
    public async Task CancelEndsFirmwareInstallAsCancelled()
    {
      var install = this.StartFirmware();
      this._sx.CancelOperation();
      Assert.False(await install);
      Assert.Equal((int)TimErrorCodeEnum.TimErrorCancelled, (int)this.Result("InstallFirmware").Element("ErrorCode"));
    }

    [Fact]
    public async Task SecondCallWhileBusyIsRefused()
    {
      var install = this.StartFirmware();
      // Issued while the install runs, so it is refused and its result carries TimErrorBusy, yet
      // the install itself still ends successfully.
      Assert.False(this._sx.GetInstrumentInfo());
      Assert.True(((SXxOperations)this._sx).IsBusy);
      Assert.True(await install);
      Assert.Equal((int)TimErrorCodeEnum.TimErrorBusy, (int)this.Result("GetInstrumentInfo").Element("ErrorCode"));
    }

    [Fact]
    public void NoInstrumentIsReportedNotConnected()
    {
      // With the state file gone, the call fails with a not-connected status and a
      // connection-failed error.
      File.Delete(this._file);
      var statuses = new List<string>();
      this._sx.OnReportStatus += xml => statuses.Add(xml);
      Assert.False(this._sx.GetInstrumentInfo());
      Assert.Contains(statuses, s => (int)XElement.Parse(s).Element("StatusCode") == (int)TimStatusCodeEnum.TimStatusNotConnected);
      Assert.Equal((int)TimErrorCodeEnum.TimErrorConnectionFailed, (int)this.Result("GetInstrumentInfo").Element("ErrorCode"));
    }
  }
}
