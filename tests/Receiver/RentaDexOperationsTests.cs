using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RentaDex;
using Xunit;

namespace Brimeto.Tests.Receiver
{
  /// <summary>
  /// Receiver operations through RentaDexOperations against the stand-in receiver (stubs/receiver.py), one
  /// stand-in per test. The serial port needs stubs/bin/libptyline.so in LD_PRELOAD.
  /// </summary>
  public class RentaDexOperationsTests : IDisposable
  {
    private static readonly string Data = Path.Combine(Stub.Root, "tests", "Receiver", "Data");

    private const string Licence = "licence_403_473.xml";

    /// <summary>
    /// Written only when a test passes its own state to Detect; deleted in Dispose either way.
    /// </summary>
    private readonly string _state = Path.GetTempFileName();

    private readonly List<string> _results = new List<string>();

    private readonly RentaDexOperations _rx = new RentaDexOperations();

    private Stub _receiver;

    public RentaDexOperationsTests()
    {
      // Progress and status reports are ignored; only results are kept.
      this._rx.OnReportProgress += value => { };
      this._rx.OnReportStatus += xml => { };
      this._rx.OnReportResult += xml => this._results.Add(xml);
    }

    public void Dispose()
    {
      this._receiver?.Dispose();
      File.Delete(this._state);
    }

    /// <summary>
    /// Starts the stand-in (by default Data/receiver_r4s.json: an R4S with a radio, option G installed and
    /// option K for sale) and reads its info.
    /// </summary>
    private XElement Detect(string state = null)
    {
      string file = Path.Combine(Data, "receiver_r4s.json");
      if (state != null)
        File.WriteAllText(file = this._state, state);
      this._receiver = Stub.Start("receiver.py", "--state", file);
      return this.Info();
    }

    private XElement Info()
    {
      this._rx.GetReceiverInfo(this._receiver.FirstLine);
      return this.Result();
    }

    /// <summary>
    /// Operations that return a bool are checked through this as well, since their details appear
    /// only in the last result.
    /// </summary>
    private XElement Result() => XElement.Parse(this._results.Last());

    [Fact]
    public void GetReceiverInfoReportsTheReceiversOwnDetails()
    {
      XElement info = this.Detect();

      Assert.Equal("0", (string)info.Element("ErrorCode"));
      Assert.Equal("R4s", (string)info.Element("ProductName"));
      Assert.Equal("5837A00123", (string)info.Element("SerialNumber"));
      Assert.Equal("External", (string)info.Element("PowerSource"));
      XElement system = info.Element("System");
      // The expected values come from the sample state in receiver_r4s.json.
      Assert.Equal("GLO0000000002", (string)system.Element("Options").Element("Option_GLONASS").Element("Code"));
      Assert.Equal("V02.10", (string)system.Element("SubSystems").Element("RADIO").Element("FWVersion"));
      Assert.Equal("420000000", (string)system.Element("RadioConfig").Element("FrequencyTable").Element("Channel").Element("TXFrequency"));
    }

    [Fact]
    public void GetReceiverInfoRefusesAnUnsupportedModel()
    {
      // A state naming only model SP80 makes the receiver info fail as an unsupported device.
      XElement info = this.Detect("{\"model\": \"SP80\"}");

      Assert.Equal(((int)RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUnsupportedDevice).ToString(), (string)info.Element("ErrorCode"));
    }

    [Fact]
    public void SetOptionInstallsAnOptionTheReceiverAcceptsThenReportsInstalled()
    {
      this.Detect();

      Assert.True(this._rx.SetOption("RTK0000000001"));
      // The codes are joined with '-'; both must be installed, the set one and the G option of the
      // sample.
      Assert.True(this._rx.IsOptionInstalled("RTK0000000001-GLO0000000002"));
      Assert.Equal("True", (string)this.Result().Element("OptionUpToDate"));
    }

    [Fact]
    public void IsOptionInstalledReportsAWrongCodeAsNotInstalled()
    {
      this.Detect();

      // One unknown code is enough for the whole check to report the options as not installed.
      Assert.False(this._rx.IsOptionInstalled("GLO0000000002-ZZZ0000000009"));
      Assert.Equal(((int)RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorOptionsNotInstalled).ToString(), (string)this.Result().Element("ErrorCode"));
    }

    [Fact]
    public void SetRadioConfigWritesEachLicenceChannelOnce()
    {
      this.Detect();

      Assert.True(this._rx.SetRadioConfig(Data, Licence));
      // The receiver info is read again so the radio settings written above are seen.
      XElement radio = this.Info().Element("System").Element("RadioConfig");
      Assert.Equal("Europe", (string)radio.Element("CountryCode"));
      Assert.Equal("12.5 KHz", (string)radio.Element("ChannelSpacing"));
      // Each channel's child values are joined with ':'; the licence's two channels appear once
      // each, numbered from 0.
      Assert.Equal(new[] { "0:460500000:450500000", "1:465250000:455250000" },
        radio.Element("FrequencyTable").Elements("Channel").Select(c => string.Join(":", c.Elements().Select(e => e.Value))));
    }

    [Fact]
    public void IsRadioUpdatedFindsTheLicenceInTheRadio()
    {
      this.Detect("{\"radio\": {\"power\": \"ON\", \"serial\": \"XDL1\", \"firmware\": \"V02.10\", \"country\": 9, " +
        "\"power_limit\": 2, \"current_power\": 2, \"spacing\": 1, \"channel\": 1, " +
        "\"channels\": {\"1\": [460500000, 450500000], \"2\": [465250000, 455250000]}}}");

      Assert.True(this._rx.IsRadioUpdated(Data, Licence));
      Assert.Equal("True", (string)this.Result().Element("RadioConfigUpToDate"));
    }

    [Fact]
    public void SetRadioConfigRefusesAFrequencyOutside403To473MHz()
    {
      this.Detect();

      Assert.False(this._rx.SetRadioConfig(Data, "licence_out_of_band.xml"));
      Assert.Equal(((int)RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorRadioLicenseFileFrequency).ToString(), (string)this.Result().Element("ErrorCode"));
    }

    [Fact]
    public void UpdateReceiverFirmwareRefusesATarNamedForAnotherModel()
    {
      string folder = Directory.CreateTempSubdirectory().FullName;
      // The file holds the R4S upgrade but is named for the SP90M, so it is refused as the wrong
      // file.
      File.Copy(Path.Combine(Data, "r4s_upgrade_v2.60.tar"), Path.Combine(folder, "sp90m_upgrade_v2.60.tar"));
      this.Detect();

      Assert.False(this._rx.UpdateReceiverFirmware(folder, "sp90m_upgrade_v2.60.tar"));
      Assert.Equal(((int)RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorUpdateFirmwareWrongFile).ToString(), (string)this.Result().Element("ErrorCode"));
      Directory.Delete(folder, true);
    }

    [Fact]
    public void CancelBetweenStepsEndsTheOperation()
    {
      this.Detect();
      // Added after Detect so detection runs untouched; the cancel is requested when a status
      // report mentions Installing.
      this._rx.OnReportStatus += xml => { if (xml.Contains("Installing")) this._rx.CancelOperation(); };

      Assert.False(this._rx.SetOption("RTK0000000001"));
      Assert.Equal(((int)RentaDexDefinitions.TIMErrorCodeEnum.TIMErrorCancelled).ToString(), (string)this.Result().Element("ErrorCode"));
    }

    /// <summary>Waits minutes by design: the operation sleeps through the receiver's restart.</summary>
    [Fact]
    public void UpdateReceiverFirmwareInstallsTheTarAndFetchesTheUploadLog()
    {
      this.Detect();
      // The log name carries the serial number of the sample receiver.
      string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Brimeto\RentaDexTIM", "SN5837A00123_uploading.log");
      // Removing an old log keeps a previous run's file from satisfying the check below.
      File.Delete(log);

      Assert.True(this._rx.UpdateReceiverFirmware(Data, "r4s_upgrade_v2.60.tar"));
      Assert.Contains("Firmware 2.60 installed", File.ReadAllText(log));
    }
  }
}
