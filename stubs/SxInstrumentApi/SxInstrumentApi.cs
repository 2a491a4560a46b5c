// Stand-in for the outside SX instrument API: plays one instrument whose state is a file of Key=Value lines named by
// the SX_INSTRUMENT_FILE setting (no setting or no file: no instrument). Keys: InstrumentName, InstrumentSerialNumber,
// ModelName, ModelNumber, SerialNumber, FirmwareVersion, FirmwareDowngradeLimit, NextServiceDate and HardwareWarranty
// (yyyy-MM-dd), BatteryOk (True/False), BatteryLevel (%), Options (comma-separated keys). A firmware file holds its
// version on its first line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace FirmwareUpdateInterface
{
  public class SxInstrumentApi
  {
    private static readonly char[] Separators = { ',', ';', ' ' };

    private string _file;

    private Dictionary<string, string> _state;

    public event EventHandler<InstrumentInfo> Info;

    public event EventHandler<string> Log;

    public event EventHandler<int> Progress;

    public event EventHandler<UpdateStatus> Status;

    /// <summary>
    /// The simulator flag picks the maker's simulator in the real API; this stand-in plays the instrument either way.
    /// </summary>
    public SxInstrumentApi(bool simulator)
    {
    }

    public bool IsConnected()
    {
      return this._state != null;
    }

    public void Connect(int timeoutSeconds)
    {
      this._state = this.Load();
      this.Log?.Invoke(this, "Connected to " + this._state["InstrumentName"]);
      this.Info?.Invoke(this, this.GetInstrumentInfo());
    }

    public void Disconnect()
    {
      this._state = null;
    }

    public InstrumentInfo GetInstrumentInfo()
    {
      var state = this.State();
      return new InstrumentInfo
      {
        InstrumentName = state["InstrumentName"],
        InstrumentSerialNumber = state["InstrumentSerialNumber"],
        ModelName = state["ModelName"],
        ModelNumber = state["ModelNumber"],
        SerialNumber = state["SerialNumber"],
        FirmwareVersion = state["FirmwareVersion"],
        FirmwareDowngradeLimit = state["FirmwareDowngradeLimit"],
        NextServiceDate = ToDate(state["NextServiceDate"]),
        HardwareWarranty = ToDate(state["HardwareWarranty"]),
        BatteryOk = bool.Parse(state["BatteryOk"]),
        BatteryLevel = int.Parse(state["BatteryLevel"])
      };
    }

    public bool IsOptionInstalled(string optionKey)
    {
      return this.Options().Contains(optionKey);
    }

    public bool CheckAllOptions(string compositeOptionKey)
    {
      return Keys(compositeOptionKey).All(this.Options().Contains);
    }

    public void SetInstrumentOptions(string compositeOptionKey)
    {
      this.Store("Options", string.Join(",", this.Options().Union(Keys(compositeOptionKey))));
    }

    public void SetHardwareWarranty(DateTime hardwareWarrantyDate)
    {
      this.Store("HardwareWarranty", hardwareWarrantyDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
    }

    public void SetNextServiceDate(DateTime serviceDate)
    {
      if (serviceDate.Date < DateTime.Today)
      {
        throw new ArgumentOutOfRangeException("serviceDate", "The next service date lies in the past.");
      }

      this.Store("NextServiceDate", serviceDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Finds the instrument itself (no Connect needed) and reports Progress, then Status Done or Failed.
    /// </summary>
    public void InstallFirmware(string firmwareFilename)
    {
      var state = this.Load();
      var header = File.Exists(firmwareFilename) ? File.ReadLines(firmwareFilename).FirstOrDefault() : null;
      Version version;
      if (header == null || !Version.TryParse(header.Trim(), out version) || version < Version.Parse(state["FirmwareDowngradeLimit"]))
      {
        this.Log?.Invoke(this, "Firmware refused: " + firmwareFilename);
        this.Status?.Invoke(this, UpdateStatus.Failed);
        return;
      }

      this.Status?.Invoke(this, UpdateStatus.Updating);
      for (var i = 0; i <= 100; i += 10)
      {
        Thread.Sleep(50);
        this.Progress?.Invoke(this, i);
      }

      state["FirmwareVersion"] = version.ToString();
      this.Save(state);
      this.Status?.Invoke(this, UpdateStatus.Done);
    }

    private Dictionary<string, string> Load()
    {
      this._file = Environment.GetEnvironmentVariable("SX_INSTRUMENT_FILE");
      if (string.IsNullOrEmpty(this._file) || !File.Exists(this._file))
      {
        throw new InvalidOperationException("No instrument detected.");
      }

      return File.ReadAllLines(this._file).Where(line => line.Contains('='))
        .ToDictionary(line => line.Substring(0, line.IndexOf('=')).Trim(), line => line.Substring(line.IndexOf('=') + 1).Trim());
    }

    private Dictionary<string, string> State()
    {
      if (this._state == null)
      {
        throw new InvalidOperationException("Instrument not connected.");
      }

      return this._state;
    }

    private void Store(string key, string value)
    {
      this.State()[key] = value;
      this.Save(this._state);
    }

    private void Save(Dictionary<string, string> state)
    {
      File.WriteAllLines(this._file, state.Select(pair => pair.Key + "=" + pair.Value));
    }

    private string[] Options()
    {
      return this.State()["Options"].Split(Separators, StringSplitOptions.RemoveEmptyEntries);
    }

    private static string[] Keys(string compositeOptionKey)
    {
      var keys = (compositeOptionKey ?? "").Split(Separators, StringSplitOptions.RemoveEmptyEntries);
      if (keys.Length == 0)
      {
        throw new ArgumentException("No option key given.", "compositeOptionKey");
      }

      return keys;
    }

    private static DateTime ToDate(string text)
    {
      return text.Length == 0 ? DateTime.MinValue : DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
  }
}
