using System;
using UpdateStatus = FirmwareUpdateInterface.UpdateStatus;

namespace SxForTim
{
    //callback signatures (old ones)
    public delegate void ResultCallback(string resultXml);  //this callback will be called at work completion (pass xml with TIM error code)
    /// <summary>
    /// Older callback set; ISXxOperations still exposes these.
    /// </summary>
    public delegate void ProgressCallback(int value);       //progress callback, value is 0...100
    public delegate void StatusCallback(string statusXml);  //status callback for controlling software to display necessary information
    //new callback signatures
    public delegate void ResultCb(string resultXml);    //this callback will be called at work completion (pass xml with TIM error code)
    public delegate void ProgressCb(int value);         //progress callback, value is 0...100
    /// <summary>
    /// Status is passed as an UpdateStatus value rather than XML.
    /// </summary>
    public delegate void StatusCb(UpdateStatus status); //status callback for controlling software to display necessary information

    //enum for PDS internal error codes, that are transferred in XML-callback
    public enum TimErrorCodeEnum
    {
        TimErrorSuccess = 0,
        TimErrorCancelled,
        TimErrorNoInstrumentDetected,       //is never set within TIM-layer; this is analysing level error reported in XML-callback
        TimErrorConnectionFailed,
        TimErrorSetOptionsFailed,
        TimErrorSetHwWarrantyFailed,
        TimErrorSetNextServiceDateFailed,   //do no longer used in newer SxX (SetServiceDate used instead
        TimErrorSetServiceDateFailed,
        TimErrorUpdateFirmware,
        TimErrorUnsupportedInstrument,
        TimErrorOptionsCheckFailed,
        TimErrorCancelIsNotAllowed,
        TimErrorBusy,                       //is never set within TIM-layer; it is used for multithreading case (busy flag)
        TimErrorUnknown
    };

    //common interface for all Sx_Operations
    public interface ISXxOperations
    {
        event ProgressCallback OnReportProgress;
        event StatusCallback OnReportStatus;
        event ResultCallback OnReportResult;

        bool GetInstrumentInfo();
        bool IsOptionInstalled(string optionKey);
        bool CheckInstrumentOptions(string compositeOptionKey);
        bool SetInstrumentOptions(string compositeOptionKey);
        bool SetHardwareWarranty(DateTime hardwareWarrantyDate);
        bool SetNextServiceDate(DateTime serviceDate);
        bool InstallFirmware(String firmwareFilename);
        void CancelOperation();
    }
}
