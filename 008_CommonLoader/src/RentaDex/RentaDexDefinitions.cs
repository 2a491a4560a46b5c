/*
 * Holds the enumerations and message tables that describe an operation's outcome: each
 * TIMErrorCodeEnum and TIMStatusCodeEnum value is looked up in TIMErrorString or TIMStatusString
 * to get its English text. Both dictionaries are filled by collection initializers when the class
 * is initialized, so they are complete before any lookup. Every member of both enums has exactly
 * one entry, so indexing with a declared member finds its text. An integer cast outside the
 * declared range throws KeyNotFoundException from the indexer, whereas TryGetValue returns false.
 */
using System.Collections.Generic;
using System.Linq;

namespace RentaDex
{
    /// <summary>
    /// Contains only static members and nested enums, with no instance state.
    /// </summary>
    public class RentaDexDefinitions
    {
        /// <summary>
        /// Unknown is 0, which is the value of an uninitialized field.
        /// </summary>
        public enum PowerTypeEnum
        {
            Unknown,
            External,
            Battery
        }


        /// <summary>
        /// Keyed by error code. Adding a TIMErrorCodeEnum member without an entry here makes
        /// indexing with it throw KeyNotFoundException. The initializer calls Add, so listing a
        /// code twice throws during static initialization, which surfaces as
        /// TypeInitializationException on first use of the class.
        /// </summary>
        public readonly static Dictionary<TIMErrorCodeEnum, string> TIMErrorString = new Dictionary<TIMErrorCodeEnum, string>
        {
            {TIMErrorCodeEnum.TIMErrorSuccess, "Operation is compeleted successfully." },
            {TIMErrorCodeEnum.TIMErrorCancelled, "Operation is canceled by user." },
            {TIMErrorCodeEnum.TIMErrorLogFailed, "Fail to open the log." },
            {TIMErrorCodeEnum.TIMErrorConnectionFailed, "Connecting to the device failed." },
            {TIMErrorCodeEnum.TIMErrorUnsupportedDevice, "The connected device is not supported." },
            {TIMErrorCodeEnum.TIMErrorCommunication, "Encounter a communication error with receiver." },
            {TIMErrorCodeEnum.TIMErrorNoReceiverDetected, "No receiver detected yet." },
            {TIMErrorCodeEnum.TIMErrorCOMportIsOpen, "COM Port is already opened." },
            
            {TIMErrorCodeEnum.TIMErrorUpdateFirmware, "Firmware update failed." },
            {TIMErrorCodeEnum.TIMErrorUpdateFirmwareManageTempFolder, "Fail to manage temporary folder." },
            {TIMErrorCodeEnum.TIMErrorUpdateFirmwareWrongFile, "Firmware file not supported." },
            {TIMErrorCodeEnum.TIMErrorUpdateFirmwareCopy, "Fail to copy the firmware file." },
            {TIMErrorCodeEnum.TIMErrorUpdateFirmwareNoAnswer, "No answer after update."},

            {TIMErrorCodeEnum.TIMErrorRadioReceiverNotDetected, "No radio module detected for the connected device." },
            {TIMErrorCodeEnum.TIMErrorRadioReceiverNotSupported, "Radio module detected but not supported."},
            {TIMErrorCodeEnum.TIMErrorRadioSettingsRead, "Fail to read the radio configuration." },
            {TIMErrorCodeEnum.TIMErrorRadioGetChannelSpacing, "Can not retrieve the channel spacing from the radio module." },
            {TIMErrorCodeEnum.TIMErrorRadioGetPowerLevel, "Can not retrieve the RF power level from the radio module." },
            {TIMErrorCodeEnum.TIMErrorRadioGetCountryCode, "Can not retrieve the country code from the radio module." },
            {TIMErrorCodeEnum.TIMErrorRadioGetChannelTable, "Can not retrieve the channel table from the radio module." },
            {TIMErrorCodeEnum.TIMErrorRadioLicenseFileRead, "Fail to read the radio configuration file." },
            {TIMErrorCodeEnum.TIMErrorRadioLicenseFileCountryCode, "The Country code specified in the configuration file is wrong or not supported." },
            {TIMErrorCodeEnum.TIMErrorRadioLicenseFilePowerLevel, "The RF power level specified in the configuration file is wrong or not supported." },
            {TIMErrorCodeEnum.TIMErrorRadioLicenseFileChannelSpacing, "The channel spacing specified in the configuration file is wrong or not supported." },
            {TIMErrorCodeEnum.TIMErrorRadioLicenseFileRFBand, "The RF band specified in the configuration file is wrong or not supported." },
            {TIMErrorCodeEnum.TIMErrorRadioLicenseFileFrequency, "A frequency specified in the configuration file is wrong or outside the bounds." },
            {TIMErrorCodeEnum.TIMErrorRadioNotUpdatedCorrectly, "The radio is not updated correctly."},
            {TIMErrorCodeEnum.TIMErrorRadioCommunication, "Encounter a communication error with the radio module." },
            {TIMErrorCodeEnum.TIMErrorRadioSetChannelSpacing, "Failed to set the channel spacing to the connected device." },
            {TIMErrorCodeEnum.TIMErrorRadioSetPowerLevel, "Failed to set the RF power level to the connected device." },
            {TIMErrorCodeEnum.TIMErrorRadioSetCountryCode, "Failed to set the country code to the connected device." },
            {TIMErrorCodeEnum.TIMErrorRadioResetChannelTable, "Failed to reset the channel table." },
            {TIMErrorCodeEnum.TIMErrorRadioSetChannelTable, "Failed to set the channel table to the connected device." },
            {TIMErrorCodeEnum.TIMErrorRadioSetCurrentChannel, "Failed to set the current channel to the connected device." },

            {TIMErrorCodeEnum.TIMErrorOptionsPasscodeLength, "Passcode length is wrong." },
            {TIMErrorCodeEnum.TIMErrorOptionsInstallation, "Failed to install the option." },
            {TIMErrorCodeEnum.TIMErrorOptionsCheck, "Failed to check if the option have been already installed." },
            {TIMErrorCodeEnum.TIMErrorOptionsNotInstalled, "The option is not installed." },

            {TIMErrorCodeEnum.TIMErrorUnknown, "Unknown error." }
        
        };

        /// <summary>
        /// One status text per TIMStatusCodeEnum member, including TIMStatusUnknown, under the same
        /// missing-key and duplicate-key rules as TIMErrorString. Most texts end in an ellipsis as
        /// progress steps, while the TIMStatusCancelIsNotAllowed and TIMStatusStockProduct texts
        /// are complete sentences.
        /// </summary>
        public readonly static Dictionary<TIMStatusCodeEnum, string> TIMStatusString = new Dictionary<TIMStatusCodeEnum, string>
        {
            {TIMStatusCodeEnum.TIMStatusConnecting, "Connecting to the receiver..." },
            {TIMStatusCodeEnum.TIMStatusRetrievingSysInfo, "Retrieving receiver system information..." },
            {TIMStatusCodeEnum.TIMStatusFirmwareValidating, "Validating the receiver firmware..." },
            {TIMStatusCodeEnum.TIMStatusFirmwareBetaDetected, "Detecting Beta firmware version..." },
            {TIMStatusCodeEnum.TIMStatusFirmwareCopying, "Copying the receiver firmware..." },
            {TIMStatusCodeEnum.TIMStatusFirmwareUpdating, "Firmware updating..." },
            {TIMStatusCodeEnum.TIMStatusFirmwareChecking, "Checking update..." },
            
            {TIMStatusCodeEnum.TIMStatusCancellingOperation, "Cancelling operation..." },
            {TIMStatusCodeEnum.TIMStatusCancelIsNotAllowed, "Cancel is not allowed." },
            {TIMStatusCodeEnum.TIMStatusRadioLicenseFileReading, "Reading the radio license file..." },
            {TIMStatusCodeEnum.TIMStatusRadioSettingsReading, "Reading the receiver radio configuration..." },
            {TIMStatusCodeEnum.TIMStatusRadioCheckingSettings, "Checking the radio configuration..." },
            {TIMStatusCodeEnum.TIMStatusRadioUpdatingSettings, "Updating radio configuration..." },

            {TIMStatusCodeEnum.TIMStatusOptionsCheckingFormat, "Checking the option(s) format..." },
            {TIMStatusCodeEnum.TIMStatusOptionsInstalling, "Installing the option(s)..." },
            {TIMStatusCodeEnum.TIMStatusOptionsChecking, "Checking if the option(s) have already been installed..." },
            {TIMStatusCodeEnum.TIMStatusStockProduct, "This is a STOCK product, to enable GNSS tracking and data you must purchase activation code." },
            

            {TIMStatusCodeEnum.TIMStatusUnknown, "Unknow status..." }
        };
    
        /// <summary>
        /// This enum defines the error codes.
        /// </summary>
        public enum TIMErrorCodeEnum
        {
            /// <summary>
            /// The explicit 0 fixes success at zero, so a default value, or a zero converted from
            /// an integer, reads as success. Later members count up by one, which makes
            /// TIMErrorUnknown 38.
            /// </summary>
            TIMErrorSuccess = 0,
            TIMErrorCancelled,
            TIMErrorLogFailed,
            TIMErrorConnectionFailed,
            TIMErrorUnsupportedDevice,
            TIMErrorCommunication,
            TIMErrorNoReceiverDetected,
            TIMErrorCOMportIsOpen,

            /// <summary>
            /// Firmware update failures come after the general errors and occupy 8 to 12.
            /// </summary>
            TIMErrorUpdateFirmware,
            TIMErrorUpdateFirmwareManageTempFolder,
            TIMErrorUpdateFirmwareWrongFile,
            TIMErrorUpdateFirmwareCopy,
            TIMErrorUpdateFirmwareNoAnswer,

            /// <summary>
            /// Radio errors occupy 13 to 33. Inserting a code in this group shifts every later
            /// value, including the option codes and TIMErrorUnknown.
            /// </summary>
            TIMErrorRadioReceiverNotDetected,
            TIMErrorRadioReceiverNotSupported,
            TIMErrorRadioSettingsRead,
            TIMErrorRadioGetChannelSpacing,
            TIMErrorRadioGetPowerLevel,
            TIMErrorRadioGetCountryCode,
            TIMErrorRadioGetChannelTable,
            TIMErrorRadioLicenseFileRead,
            TIMErrorRadioLicenseFileCountryCode,
            TIMErrorRadioLicenseFilePowerLevel,
            TIMErrorRadioLicenseFileChannelSpacing,
            TIMErrorRadioLicenseFileRFBand,
            TIMErrorRadioLicenseFileFrequency,
            TIMErrorRadioNotUpdatedCorrectly,
            TIMErrorRadioCommunication,
            TIMErrorRadioSetChannelSpacing,
            TIMErrorRadioSetPowerLevel,
            TIMErrorRadioSetCountryCode,
            TIMErrorRadioResetChannelTable,
            TIMErrorRadioSetChannelTable,
            TIMErrorRadioSetCurrentChannel,

            /// <summary>
            /// Option installation errors occupy 34 to 37.
            /// </summary>
            TIMErrorOptionsPasscodeLength,
            TIMErrorOptionsInstallation,
            TIMErrorOptionsCheck,
            TIMErrorOptionsNotInstalled,

            TIMErrorUnknown
        }
            
        /// <summary>
        /// This enum defines the status codes.
        /// </summary>
        public enum TIMStatusCodeEnum
        {
            /// <summary>
            /// Zero is TIMStatusConnecting, so a default value reads as connecting rather than
            /// unknown. TIMStatusUnknown is last, at 17.
            /// </summary>
            TIMStatusConnecting = 0,
            TIMStatusRetrievingSysInfo,
            TIMStatusFirmwareValidating,
            TIMStatusFirmwareBetaDetected,
            TIMStatusFirmwareCopying,
            TIMStatusFirmwareUpdating,
            TIMStatusFirmwareChecking,

            /// <summary>
            /// Cancellation and radio statuses occupy 7 to 12, and the option statuses follow at 13
            /// to 16.
            /// </summary>
            TIMStatusCancellingOperation,
            TIMStatusCancelIsNotAllowed,
            TIMStatusRadioLicenseFileReading,
            TIMStatusRadioSettingsReading,
            TIMStatusRadioCheckingSettings,
            TIMStatusRadioUpdatingSettings,

            TIMStatusOptionsCheckingFormat,
            TIMStatusOptionsInstalling,
            TIMStatusOptionsChecking,
            /// <summary>
            /// TIMStatusStockProduct sits among the option statuses at 16, but its text is a notice
            /// rather than a progress step.
            /// </summary>
            TIMStatusStockProduct,

            TIMStatusUnknown
        }

    }


}
