/*
 * Runs instrument operations one at a time over a single shared SxInstrumentApi and reports their
 * outcome as XML strings through three events. Each public operation calls PrepareOperation (busy
 * check, connect, cancel reset), makes its API call and reports an OperationResults document. It
 * then calls EndOperation, which disconnects and clears the busy flag unless the call was rejected
 * as busy. Firmware installation finishes asynchronously on the API side: InstallFirmware blocks
 * on an AutoResetEvent that the API Status handler signals after recording success or failure.
 * CancelOperation only sets a flag that the firmware path and the XML builders read later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Xml.Linq;
using FirmwareUpdateInterface;
using Brimeto.Core.CommonTypes;

namespace SxForTim
{
  public class SXxOperations : ISXxOperations
  {
    /// <summary>
    /// Indexed by every result builder. A code with no entry throws KeyNotFoundException after
    /// ErrorCode is added, and the builder swallows it, so ErrorString and anything after it are
    /// left out.
    /// </summary>
    public static readonly Dictionary<TimErrorCodeEnum, string> TimErrorString = new Dictionary<TimErrorCodeEnum, string>
    {
      {
        TimErrorCodeEnum.TimErrorSuccess,
        "Operation is completed successfully."
      },
      {
        TimErrorCodeEnum.TimErrorCancelled,
        "Operation is canceled by user."
      },
      {
        TimErrorCodeEnum.TimErrorNoInstrumentDetected,
        "No instrument detected."
      },
      {
        TimErrorCodeEnum.TimErrorConnectionFailed,
        "Connecting to the instrument failed."
      },
      {
        TimErrorCodeEnum.TimErrorSetOptionsFailed,
        "Setting instrument options failed."
      },
      {
        TimErrorCodeEnum.TimErrorSetHwWarrantyFailed,
        "Setting instrument hardware warranty failed."
      },
      {
        TimErrorCodeEnum.TimErrorSetNextServiceDateFailed,
        "Setting instrument next service date failed."
      },
      {
        TimErrorCodeEnum.TimErrorSetServiceDateFailed,
        "Setting instrument service date failed."
      },
      {
        TimErrorCodeEnum.TimErrorUpdateFirmware,
        "Firmware update failed."
      },
      {
        TimErrorCodeEnum.TimErrorUnsupportedInstrument,
        "The connected instrument is not supported."
      },
      {
        TimErrorCodeEnum.TimErrorOptionsCheckFailed,
        "Failed to check if the option have been already installed."
      },
      {
        TimErrorCodeEnum.TimErrorBusy,
        "Busy executing operation."
      },
      {
        TimErrorCodeEnum.TimErrorCancelIsNotAllowed,
        "Cancel is not allowed."
      },
      {
        TimErrorCodeEnum.TimErrorUnknown,
        "Unknown error."
      }
    };

    /// <summary>
    /// FillXmlStatus indexes this without a catch, so a status code with no entry makes
    /// ReportStatus throw to its caller.
    /// </summary>
    public static readonly Dictionary<TimStatusCodeEnum, string> TimStatusString = new Dictionary<TimStatusCodeEnum, string>
    {
      {
        TimStatusCodeEnum.TimStatusConnecting,
        "Connecting to the instrument..."
      },
      {
        TimStatusCodeEnum.TimStatusConnected,
        "Instrument connected!"
      },
      {
        TimStatusCodeEnum.TimStatusNotConnected,
        "Instrument NOT connected!"
      },
      {
        TimStatusCodeEnum.TimStatusOperationStarted,
        "Operation started..."
      },
      {
        TimStatusCodeEnum.TimStatusFirmwareUpdating,
        "Firmware updating..."
      },
      {
        TimStatusCodeEnum.TimStatusFirmwareUpdateTimeout,
        "Timeout in firmware update operation..."
      },
      {
        TimStatusCodeEnum.TimStatusFirmwareUpdateFailing,
        "Failure in firmware update operation..."
      },
      {
        TimStatusCodeEnum.TimStatusCancellingOperation,
        "Cancelling operation..."
      },
      {
        TimStatusCodeEnum.TimStatusUnknown,
        "Unknown status..."
      },
      {
        TimStatusCodeEnum.TimStatusFirmwareUpdatePing,
        "Firmware updating..."
      }
    };

    /// <summary>
    /// Single shared instance, handed out by CreateInstance and cleared by DeleteInstance.
    /// </summary>
    private static SXxOperations _theInstance;

    private readonly SxInstrumentApi _sxInstrument;

    /// <summary>
    /// Set by CancelOperation and reset by each successful PrepareOperation, so a cancel issued
    /// before an operation starts is discarded. While it is set, the instrument-info and plain
    /// result builders replace the error code with TimErrorCancelled.
    /// </summary>
    private bool _cancel;

    /// <summary>
    /// Cached by GetInstrumentInfo and read only when a successful InstrumentInfo result is built.
    /// It is null until the first successful read.
    /// </summary>
    private InstrumentInfo _instrumentInfo;

    private bool _busy;

    /// <summary>
    /// Outcome of the last firmware update, written by the Status handler, the timeout path or the
    /// simulation before InstallFirmware reads it.
    /// </summary>
    private bool _firmwareUpdateStatus;

    /// <summary>
    /// Auto-reset, so one Set releases one WaitOne and then clears. A Set that arrives before the
    /// wait stays pending and makes the wait return at once.
    /// </summary>
    private AutoResetEvent _firmwareUpdateDoneEvent = new AutoResetEvent(false);

    private static readonly object Lock = new object();

    /// <summary>
    /// Per-thread, so a call rejected as busy tells only its own thread's EndOperation to skip
    /// cleanup. The running operation keeps its busy flag and its connection.
    /// </summary>
    [ThreadStatic]
    private static bool _rejectedAsBusy;

    public event ProgressCallback OnReportProgress;

    public event StatusCallback OnReportStatus;

    public event ResultCallback OnReportResult;

    public bool InstrumentConnected
    {
      // Queried from the API on every read, so it reflects the live connection.
      get { return _sxInstrument.IsConnected(); }
    }

    public bool IsBusy
    {
      get { return _busy; }
    }

    private SXxOperations() : this(false)
    {
    }

    /// <summary>
    /// Private, so instances come only from CreateInstance. The four API events are wired here once
    /// for each instance.
    /// </summary>
    private SXxOperations(bool simulator)
    {
      this._sxInstrument = new SxInstrumentApi(simulator);
      this._sxInstrument.Info += this.SxInstrumentOnInfo;
      this._sxInstrument.Log += this.SxInstrumentOnLog;
      this._sxInstrument.Progress += this.SxInstrumentOnProgress;
      this._sxInstrument.Status += this.SxInstrumentOnStatus;
    }

    private void SxInstrumentOnStatus(object sender, UpdateStatus status)
    {
      // Failed and Done record the outcome and then signal the waiting InstallFirmware. Updating
      // is only forwarded as a ping status. Any other value reports Unknown without signalling, so
      // the wait continues.
      if (status == UpdateStatus.Failed)
      {
        this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdating, "Error");
        // Written before Set, so InstallFirmware reads the outcome as soon as its wait returns.
        this._firmwareUpdateStatus = false;
        this._firmwareUpdateDoneEvent.Set();
      }
      else if (status == UpdateStatus.Done)
      {
        this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdating, "Done");
        this._firmwareUpdateStatus = true;
        this._firmwareUpdateDoneEvent.Set();
      }
      else if (status == UpdateStatus.Updating)
      {
        this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdatePing, "In progress");
      }
      else
        this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdating, "Unknown");
    }

    private void SxInstrumentOnLog(object sender, string logInfo)
    {
    }

    private void SxInstrumentOnProgress(object sender, int progress)
    {
      this.ReportProgress(progress);
    }

    private void SxInstrumentOnInfo(object sender, InstrumentInfo instrumentInfo)
    {
      if (instrumentInfo != null && !string.IsNullOrEmpty(instrumentInfo.InstrumentName))
      {
      }
    }

    public static ISXxOperations CreateInstance()
    {
      return CreateInstance(false);
    }

    /// <summary>
    /// The simulator flag only takes effect when no instance exists yet. Later calls return the
    /// existing instance whatever they pass.
    /// </summary>
    internal static ISXxOperations CreateInstance(bool simulator)
    {
      lock (Lock)
      {
        if (_theInstance == null)
        {
          _theInstance = new SXxOperations(simulator);
        }
      }

      return _theInstance;
    }

    /// <summary>
    /// Drops the reference without disconnecting or taking Lock. The next CreateInstance then
    /// builds a fresh instance with a new API object.
    /// </summary>
    public static void DeleteInstance()
    {
      _theInstance = null;
    }

    public bool GetInstrumentInfo()
    {
      var ok = false;
      // Every operation below follows this shape. When PrepareOperation returns false it has
      // already reported its own failure result, so nothing more is sent here.
      if (this.PrepareOperation(this.GetMethodName(), true))
      {
        try
        {
          this._instrumentInfo = this._sxInstrument.GetInstrumentInfo();
          ok = true;
          ReportResult(FillXmlResultInstrumentInfo(TimErrorCodeEnum.TimErrorSuccess, this.GetMethodName()).ToString());
        }
        catch (Exception exc)
        {
          Console.WriteLine(exc);
          ReportResult(TimErrorCodeEnum.TimErrorUnknown, this.GetMethodName());
        }
      }

      // The non-short-circuit & makes EndOperation run even when ok is false. EndOperation returns
      // true on every path, so the result equals ok; a failed connect gives true & false = false.
      return this.EndOperation(this.GetMethodName()) & ok;
    }

    public bool IsOptionInstalled(string optionKey)
    {
      var ok = false;
      if (this.PrepareOperation(this.GetMethodName(), true))
      {
        try
        {
          var ret = this._sxInstrument.IsOptionInstalled(optionKey);
          ok = true;
          // ret becomes the OptionUpToDate element of the result.
          ReportResult(FillXmlResultIsOptionInstalled(TimErrorCodeEnum.TimErrorSuccess, GetMethodName(), ret).ToString());
        }
        catch (Exception exc)
        {
          Console.WriteLine(exc);
          ReportResult(TimErrorCodeEnum.TimErrorOptionsCheckFailed, this.GetMethodName());
        }
      }

      return this.EndOperation(this.GetMethodName()) & ok;
    }

    public bool CheckInstrumentOptions(string compositeOptionKey)
    {
      var ok = false;
      if (this.PrepareOperation(this.GetMethodName(), true))
      {
        try
        {
          // Same result format as IsOptionInstalled, with ret taken from the check of the whole
          // composite key.
          var ret = this._sxInstrument.CheckAllOptions(compositeOptionKey);
          ok = true;
          ReportResult(FillXmlResultIsOptionInstalled(TimErrorCodeEnum.TimErrorSuccess, GetMethodName(), ret).ToString());
        }
        catch (Exception exc)
        {
          Console.WriteLine(exc);
          ReportResult(TimErrorCodeEnum.TimErrorOptionsCheckFailed, this.GetMethodName());
        }
      }

      return this.EndOperation(this.GetMethodName()) & ok;
    }

    public bool SetInstrumentOptions(string compositeOptionKey)
    {
      var ok = false;
      if (this.PrepareOperation(this.GetMethodName(), true))
      {
        try
        {
          this._sxInstrument.SetInstrumentOptions(compositeOptionKey);
          ok = true;
          ReportResult(TimErrorCodeEnum.TimErrorSuccess, this.GetMethodName());
        }
        catch (Exception exc)
        {
          Console.WriteLine(exc);
          ReportResult(TimErrorCodeEnum.TimErrorSetOptionsFailed, this.GetMethodName());
        }
      }

      return this.EndOperation(this.GetMethodName()) & ok;
    }

    public bool SetHardwareWarranty(DateTime hardwareWarrantyDate)
    {
      var ok = false;
      if (this.PrepareOperation(this.GetMethodName(), true))
      {
        try
        {
          this._sxInstrument.SetHardwareWarranty(hardwareWarrantyDate);
          ok = true;
          ReportResult(TimErrorCodeEnum.TimErrorSuccess, this.GetMethodName());
        }
        catch (Exception exc)
        {
          Console.WriteLine(exc);
          ReportResult(TimErrorCodeEnum.TimErrorSetHwWarrantyFailed, this.GetMethodName());
        }
      }

      return this.EndOperation(this.GetMethodName()) & ok;
    }

    public bool SetNextServiceDate(DateTime serviceDate)
    {
      var ok = false;
      if (this.PrepareOperation(this.GetMethodName(), true))
      {
        try
        {
          this._sxInstrument.SetNextServiceDate(serviceDate);
          ok = true;
          ReportResult(TimErrorCodeEnum.TimErrorSuccess, this.GetMethodName());
        }
        catch (Exception exc)
        {
          Console.WriteLine(exc);
          ReportResult(TimErrorCodeEnum.TimErrorSetNextServiceDateFailed, this.GetMethodName());
        }
      }

      return this.EndOperation(this.GetMethodName()) & ok;
    }

    public bool InstallFirmware(string firmwareFilename)
    {
      return InstallFirmware(firmwareFilename, false);
    }

    /// <summary>
    /// Passes false for connect, so PrepareOperation neither connects nor reports a connection
    /// failure. It still refuses the call while the API reports a connection.
    /// </summary>
    internal bool InstallFirmware(string firmwareFilename, bool simulated)
    {
      var ok = false;
      if (this.PrepareOperation(this.GetMethodName(), false))
      {
        try
        {
          if (simulated)
          {
            // The simulation runs on this thread and writes _firmwareUpdateStatus itself, so this
            // path does not wait on the event.
            this.SimulateInstallFirmware(1200000);
          }
          else
          {
            this._sxInstrument.InstallFirmware(firmwareFilename);
            // Blocks for up to 1200000 ms (20 minutes) until the Status handler signals Done or
            // Failed. CancelOperation does not interrupt this wait.
            if (!this._firmwareUpdateDoneEvent.WaitOne(1200000))
            {
              // The outcome is forced to false, so unless the operation was cancelled, the check
              // below sends a second failure result after this one.
              this._firmwareUpdateStatus = false;
              this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdateTimeout, "Overall update timeout");
              // Update has not completed in time
              // Report as failed
              ReportResult(FillXmlResultInstrumentInfo(TimErrorCodeEnum.TimErrorUpdateFirmware, GetMethodName()).ToString());
            }
          }

          // Cancel takes precedence over the recorded outcome: a cancelled update reports
          // TimErrorCancelled and returns false even if the update finished.
          if (this._cancel)
          {
            this.ReportResult(TimErrorCodeEnum.TimErrorCancelled, "InstallFirmware");
          }
          else
          {
            if (!this._firmwareUpdateStatus)
            {
              this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdateFailing, "Update status is false");
              // The code is not success, so this result carries only the name, code and text,
              // without the cached instrument details.
              ReportResult(FillXmlResultInstrumentInfo(TimErrorCodeEnum.TimErrorUpdateFirmware, GetMethodName()).ToString());
            }
            else
            {
              ok = true;

              this.ReportResult(TimErrorCodeEnum.TimErrorSuccess, "InstallFirmware");
            }
          }
        }
        catch (Exception exc)
        {
          // Exceptions from the API call or the wait become a failing status carrying the
          // exception text, followed by a firmware failure result.
          Console.WriteLine(exc.Message);
          this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdateFailing, exc.Message);
          ReportResult(FillXmlResultInstrumentInfo(TimErrorCodeEnum.TimErrorUpdateFirmware, GetMethodName()).ToString());
        }
      }

      return this.EndOperation(this.GetMethodName()) & ok;
    }

    /// <summary>
    /// Only raises the flag. It affects the running operation only where _cancel is read after this
    /// point.
    /// </summary>
    public void CancelOperation()
    {
      this.ReportStatus(TimStatusCodeEnum.TimStatusCancellingOperation);
      this._cancel = true;
    }

    internal SxInstrumentApi GetRawSxInstrumentApi()
    {
      return _sxInstrument;
    }

    private string GetMethodName()
    {
      // Skipping one frame drops GetMethodName itself, so frame 0 is the caller. Both
      // InstallFirmware overloads therefore yield "InstallFirmware".
      var trace = new StackTrace(1);
      var frame = trace.GetFrame(0);
      return frame.GetMethod().Name;
    }

    /// <summary>
    /// _busy is set before the connected and connect checks, so those failures leave it set for
    /// EndOperation to clear. Only the busy rejection sets _rejectedAsBusy.
    /// </summary>
    private bool PrepareOperation(string operationName, bool connect = true)
    {
      if (this.IsBusy)
      {
        ReportResult(TimErrorCodeEnum.TimErrorBusy, operationName);
        _rejectedAsBusy = true;
        return false;
      }
      this._busy = true;
      Console.WriteLine("Busy = " + this._busy);
      // While the API already reports a connection, the call is refused with TimErrorUnknown
      // before any connect attempt.
      if (this.InstrumentConnected)
      {
        ReportResult(TimErrorCodeEnum.TimErrorUnknown, operationName);
        return false;
      }
      if (connect && !this.AutoConnect())
      {
        ReportResult(TimErrorCodeEnum.TimErrorConnectionFailed, operationName);
        return false;
      }

      this.ReportStatus(TimStatusCodeEnum.TimStatusOperationStarted, operationName);
      this._cancel = false;
      return true;
    }

    private bool EndOperation(string operationName)
    {
      // After a busy rejection the operation in progress still owns the connection and the busy
      // flag, so cleanup is skipped and only the per-thread flag is reset.
      if (_rejectedAsBusy)
      {
        _rejectedAsBusy = false;
        return true;
      }
      // Disconnect runs before _busy is cleared, so the busy flag keeps rejecting new operations
      // while the connection is closed.
      this.Disconnect();
      this._busy = false;
      Console.WriteLine("Busy = " + this._busy);
      return true;
    }

    /// <summary>
    /// Returns the connection state read after the attempt rather than any result from Connect, and
    /// reports Connected or NotConnected to match.
    /// </summary>
    internal bool AutoConnect()
    {
      this.ReportStatus(TimStatusCodeEnum.TimStatusConnecting);
      this.DoConnect();

      if (this.InstrumentConnected)
      {
        ReportStatus(TimStatusCodeEnum.TimStatusConnected);
      }
      else
      {
        ReportStatus(TimStatusCodeEnum.TimStatusNotConnected);
      }

      return this.InstrumentConnected;
    }

    private void DoConnect()
    {
      if (this.InstrumentConnected)
      {
        this.ReportStatus(TimStatusCodeEnum.TimStatusConnected);
        return;
      }

      // Connect errors are only logged. The caller sees the failure through InstrumentConnected
      // staying false.
      try
      {
        this._sxInstrument.Connect(20);
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc);
      }
    }

    /// <summary>
    /// StatusCode holds the enum's integer value. For example, TimStatusFirmwareUpdating with
    /// message "Done" gives the StatusString "Firmware updating... [Done]", while an empty or null
    /// message adds no brackets.
    /// </summary>
    private XElement FillXmlStatus(TimStatusCodeEnum statusCode, string message)
    {
      var statusInfo = new XElement("StatusInformation");
      statusInfo.Add(new XElement("StatusCode", string.Format("{0}", (int)statusCode)));
      var str = string.Empty;
      if (!string.IsNullOrEmpty(message))
      {
        str = string.Format(" [{0}]", message);
      }

      statusInfo.Add(new XElement("StatusString", TimStatusString[statusCode] + str));
      return statusInfo;
    }

    /// <summary>
    /// Details are added only when the final code is success and instrument info has been cached. A
    /// pending cancel first turns the code into TimErrorCancelled, which also suppresses them.
    /// Exceptions are swallowed and the elements added so far are returned.
    /// </summary>
    private XElement FillXmlResultInstrumentInfo(TimErrorCodeEnum errorCode, string operationName)
    {
      var operationResult = new XElement("OperationResults");
      operationResult.Add(new XElement("OperationName", operationName));
      var instrumentInfo = new XElement("InstrumentInfo");
      try
      {
        if (this._cancel)
        {
          errorCode = TimErrorCodeEnum.TimErrorCancelled;
        }

        operationResult.Add(new XElement("ErrorCode", string.Format("{0}", (int)errorCode)));
        operationResult.Add(new XElement("ErrorString", TimErrorString[errorCode]));
        if (errorCode == TimErrorCodeEnum.TimErrorSuccess && this._instrumentInfo != null)
        {
          instrumentInfo.Add(new XElement("InstrumentName", this._instrumentInfo.InstrumentName));
          instrumentInfo.Add(new XElement("InstrumentSerialNumber", this._instrumentInfo.InstrumentSerialNumber));
          instrumentInfo.Add(new XElement("ModelName", this._instrumentInfo.ModelName));
          instrumentInfo.Add(new XElement("ModelNumber", this._instrumentInfo.ModelNumber));
          instrumentInfo.Add(new XElement("SerialNumber", this._instrumentInfo.SerialNumber));
          instrumentInfo.Add(new XElement("FirmwareVersion", this._instrumentInfo.FirmwareVersion));
          instrumentInfo.Add(new XElement("FirmwareDowngradeLimit", this._instrumentInfo.FirmwareDowngradeLimit));
          // Years up to 1900 are written as an empty string, so an unset DateTime (year 1) gives
          // "". Later years are written as yyyy-MM-dd.
          var serviceDate = this._instrumentInfo.NextServiceDate.Year > 1900 ? string.Format("{0:yyyy-MM-dd}", this._instrumentInfo.NextServiceDate) : "";
          instrumentInfo.Add(new XElement("NextServiceDate", serviceDate));
          var hwWarranty = this._instrumentInfo.HardwareWarranty.Year > 1900 ? string.Format("{0:yyyy-MM-dd}", this._instrumentInfo.HardwareWarranty) : "";
          instrumentInfo.Add(new XElement("HardwareWarranty", hwWarranty));
          instrumentInfo.Add(new XElement("BatteryOk", this._instrumentInfo.BatteryOk));
          // A percent sign is appended, so 85 becomes "85%".
          instrumentInfo.Add(new XElement("BatteryLevel", string.Format("{0}%", this._instrumentInfo.BatteryLevel)));
          operationResult.Add(instrumentInfo);
        }
      }
      catch (Exception)
      {
      }

      return operationResult;
    }

    /// <summary>
    /// optionUpToDate is written as "True" or "False", and only on success. Unlike the other
    /// builders, this one does not consult _cancel.
    /// </summary>
    private XElement FillXmlResultIsOptionInstalled(TimErrorCodeEnum errorCode, string operationName, bool optionUpToDate)
    {
      var operationResult = new XElement("OperationResults");
      operationResult.Add(new XElement("OperationName", operationName));
      try
      {
        operationResult.Add(new XElement("ErrorCode", string.Format("{0}", (int)errorCode)));
        operationResult.Add(new XElement("ErrorString", TimErrorString[errorCode]));
        if (errorCode == TimErrorCodeEnum.TimErrorSuccess)
        {
          operationResult.Add(new XElement("OptionUpToDate", string.Format("{0}", optionUpToDate ? "True" : "False")));
        }
      }
      catch (Exception)
      {
      }

      return operationResult;
    }

    /// <summary>
    /// Plain result for operations with no payload. As in the instrument-info builder, a pending
    /// cancel overrides the given code.
    /// </summary>
    private XElement FillXmlOperationResults(TimErrorCodeEnum errorCode, string operationName)
    {
      var operationResult = new XElement("OperationResults");
      operationResult.Add(new XElement("OperationName", operationName));
      try
      {
        if (this._cancel)
        {
          errorCode = TimErrorCodeEnum.TimErrorCancelled;
        }

        operationResult.Add(new XElement("ErrorCode", string.Format("{0}", (int)errorCode)));
        operationResult.Add(new XElement("ErrorString", TimErrorString[errorCode]));
      }
      catch (Exception)
      {
      }

      return operationResult;
    }

    /// <summary>
    /// i steps through 0, 10, ..., 100, giving 11 passes of one second each (about 11 s), with
    /// progress 0 to 100 and an updating status at 0 and 50. Hitting the timeout returns with the
    /// outcome false and no signal. Finishing or being cancelled sets the outcome to true and
    /// signals the event.
    /// </summary>
    private void SimulateInstallFirmware(int timeout)
    {
      var t0 = DateTime.Now;
      var i = 0;
      while (!this._cancel && i <= 100)
      {
        if (this._cancel)
        {
          ReportResult(TimErrorCodeEnum.TimErrorCancelIsNotAllowed, "");
        }

        if (i == 0)
        {
          this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdating);
        }
        else if (i == 50)
        {
          this.ReportStatus(TimStatusCodeEnum.TimStatusFirmwareUpdating);
        }

        Thread.Sleep(1000);
        this.ReportProgress(i);
        i += 10;
        if ((DateTime.Now - t0).TotalMilliseconds > timeout)
        {
          this._firmwareUpdateStatus = false;
          return;
        }
      }

      this._firmwareUpdateStatus = true;
      this._firmwareUpdateDoneEvent.Set();
    }

    private void ReportProgress(int i)
    {
      Console.WriteLine("Progress: " + i);
      if (this.OnReportProgress != null)
      {
        this.OnReportProgress(i);
      }
    }

    private void ReportStatus(TimStatusCodeEnum status, string message = "")
    {
      // The XML is built even with no subscriber, so a status code missing from TimStatusString
      // throws here either way.
      var report = FillXmlStatus(status, message).ToString();
      if (this.OnReportStatus != null)
      {
        this.OnReportStatus(report);
      }
    }

    private void ReportResult(TimErrorCodeEnum error, string operationNameOrMessage = "")
    {
      // operationNameOrMessage fills the OperationName element, so the simulation's empty string
      // gives an empty OperationName.
      var report = FillXmlOperationResults(error, operationNameOrMessage).ToString();
      if (this.OnReportResult != null)
      {
        this.OnReportResult(report);
      }
    }

    /// <summary>
    /// Forwards XML already built by one of the result builders, unchanged.
    /// </summary>
    private void ReportResult(string xml)
    {
      if (this.OnReportResult != null)
      {
        this.OnReportResult(xml);
      }
    }

    /// <summary>
    /// Calls the API disconnect only while a connection is reported, so calling it when
    /// disconnected does nothing.
    /// </summary>
    public void Disconnect()
    {
      if (this.InstrumentConnected)
      {
        this._sxInstrument.Disconnect();
      }
    }
  }
}
