/*
 * Sends comma-separated text commands to a receiver over a serial port and sorts each reply into a
 * CommandResultsEnum value. Each command starts with $PASHQ (query) or $PASHS (setting) and ends
 * with CR LF. Most public methods follow one pattern: zero the shared myAnswer buffer, call a
 * private Send helper, wait in GetAnswer with a per-command limit, then search the UTF-8 decoded
 * MyAnswer for a marker such as "$PASHR,ACK". The Send helper writes only when the port is open
 * and then resets MyErrorMessage, myCommandStatus and myAnswerLength. In that pattern, a closed
 * port gives SendFailed, a failed wait gives NoAnswer, a missing marker gives BadAnswer, and
 * anything else gives OK. The buffer and status fields are shared by the whole instance, so two
 * calls that overlap on one instance would clear and read the same buffer.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Globalization;
using System.Diagnostics;

namespace CommonLoader
{
    /// <summary>
    /// This class declares no fields of its own. The answer buffer, the MyAnswer bytes,
    /// myAnswerLength, myCommandStatus, MyErrorMessage and GetAnswer all come from the Commands
    /// base class. Every private Send helper below returns false only when the port is closed.
    /// Every public method returns a CommandResultsEnum, so callers branch on one enum whatever the
    /// command. Some helpers read the detected model from
    /// Communication.MyDetectingSettings.ModelName to choose the form of a command.
    /// </summary>
    public class CommandsPASH : Commands
    {
        #region Public methods

        #region Specific commands processing

        /// <summary>
        /// The constructor sets up nothing. Every method resets the inherited buffer and status on
        /// each call, so a new instance needs no setup before its first request.
        /// </summary>
        public CommandsPASH()
        { }

        /// <summary>
        /// Request receiver ID
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRID(SerialPort serialPort, bool isCancel, bool isProduct = false)
        {
            // Zeroes every byte of the shared answer buffer before the query goes out. The reply
            // is later decoded from the whole buffer. Without this loop, bytes left by an earlier
            // exchange could still contain "$PASHR,RID" and make a failed request return OK. The
            // same loop opens almost every public method in this class.
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // isProduct is passed on to SendPASHQ_RID. When true, it adds a trailing ",1" to the
            // query; when false, the plain "$PASHQ,RID" is sent. SendFailed here means the port
            // was closed and nothing was written.
            if (!SendPASHQ_RID(serialPort, isProduct))
                return CommandResultsEnum.SendFailed;
            // 140 is the wait limit passed to GetAnswer, larger than the 20 used by many of the
            // acknowledgement-only requests. A false result from GetAnswer ends the call as
            // NoAnswer without looking at the buffer.
            if (!GetAnswer(isCancel, 140))
                return CommandResultsEnum.NoAnswer;

            // The buffer is decoded in full. The zero bytes left by the clearing loop become
            // U+0000 characters, which do not affect the substring search below.
            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The match is a substring search anywhere in the decoded text. A reply that comes
            // after other output on the port still passes, as long as the "$PASHR,RID" header is
            // somewhere in the buffer.
            if (!myAnswerStr.Contains("$PASHR,RID"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request DSP and MCU software version
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestVERSIONS(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // SendPASHQ_VERSION writes the fixed query "$PASHQ,VERSION". This method waits before
            // reading, unlike RequestBTH and the acknowledgement requests.
            if (!SendPASHQ_VERSION(serialPort))
                return CommandResultsEnum.SendFailed;
            // Blocks the calling thread for one second after the query and before GetAnswer
            // starts. RequestOPTIONS, RequestGetWIFIScan, RequestFilesList, RequestLogFilesList
            // and RequestAlarms use the same one-second pause, and RequestGNSSAntennasStatus uses
            // 200 ms. Because this is Thread.Sleep, a UI thread that calls this method stops
            // responding for that second.
            System.Threading.Thread.Sleep(1000);
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // Unlike most checks here, the marker is "VERSION:" with no $PASHR prefix. Any reply
            // text that contains that word followed by a colon is accepted.
            if (!myAnswerStr.Contains("VERSION:"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request additional options
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestOPTIONS(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // SendPASHQ_OPTION writes "$PASHQ,OPTION" with no arguments. SendOption further down
            // is the setting form of the same keyword and carries an identifier and code.
            if (!SendPASHQ_OPTION(serialPort))
                return CommandResultsEnum.SendFailed;
            System.Threading.Thread.Sleep(1000);
            // The one-second pause above runs before this wait, so the call takes at least a
            // second even when the receiver answers at once.
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // "OPTION" is one of the loosest checks in the class: any text containing the word
            // counts as a valid answer, with or without a $PASHR header.
            if (!myAnswerStr.Contains("OPTION"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request receiver Bluetooth identifier
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestBTH(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends the query form "$PASHQ,BTH". ConfigureBluetoothPowerState uses the same
            // keyword in its $PASHS,BTH,ON/OFF setting form.
            if (!SendPASHQ_BTH(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // A data reply is expected, so the marker is the "$PASHR,BTH" header rather than an
            // acknowledgement.
            if (!myAnswerStr.Contains("$PASHR,BTH"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Switch ON/OFF the receiver's beeper
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_BEEP(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable picks the ON or OFF form of the TST,BEEP command. Both forms expect only an
            // acknowledgement back.
            if (!SendPASHS_TST_BEEP(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // Setting commands like this one return no data. The only sign of success is the
            // "$PASHR,ACK" marker; no reply gives NoAnswer and any other reply gives BadAnswer.
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Disable/Enable display
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_SCR(SerialPort serialPort, bool isCancel, bool enable, bool mode)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // mode is sent only when enable is true, and SendPASHS_TST_SCR turns it into 1 or 0.
            // For example, enable=true and mode=false give "$PASHS,TST,SCR,ON,0". With
            // enable=false, mode is ignored and "$PASHS,TST,SCR,OFF" is sent.
            if (!SendPASHS_TST_SCR(serialPort, enable, mode))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Disable/Enable front panel buttons
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_BTN(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable=true sends "$PASHS,TST,BTN,ON" and false sends "$PASHS,TST,BTN,OFF". There
            // are no other arguments.
            if (!SendPASHS_TST_BTN(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Disable/Enable front panel LEDs
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <param name="led1Mode"></param>
        /// <param name="led2Mode"></param>
        /// <param name="led3Mode"></param>
        /// <param name="led4Mode"></param>
        /// <param name="led5Mode"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_LED(SerialPort serialPort, bool isCancel, bool enable, int led1Mode, int led2Mode, int led3Mode, int led4Mode, int led5Mode)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // All five LED modes are passed, but SendPASHS_TST_LED uses only as many as the
            // detected model takes. It sends two for the SP80 model value, one for BP4-type
            // receivers, five for any other model, and none when enable is false.
            if (!SendPASHS_TST_LED(serialPort, enable, led1Mode, led2Mode, led3Mode, led4Mode, led5Mode))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request current communication settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestPRT(SerialPort serialPort, bool isCancel, char portName = '0')
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The default portName '0' means "no port argument", giving "$PASHQ,PRT". Any other
            // char, such as 'A', gives "$PASHQ,PRT,A".
            if (!SendPASHQ_PRT(serialPort, portName))
                return CommandResultsEnum.SendFailed;
            // Unlike the other requests, the result of GetAnswer is thrown away here. The outcome
            // depends only on whether "$PASHR,PRT" is in the buffer, so this method never returns
            // NoAnswer. A wait that ends unsuccessfully can still yield OK if the header had
            // already arrived.
            GetAnswer(isCancel, 40);

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,PRT"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure port Baud Rate
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="port"></param>
        /// <param name="baudRate"></param>
        /// <param name="baudRateCode"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigurePortBaudRate(SerialPort serialPort, bool isCancel, char port, int baudRate, int baudRateCode)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The new speed is sent to the receiver as baudRateCode while the local port still
            // runs at the old speed. The order matters: changing the local rate first would garble
            // this command.
            if (!SendPASHS_PRT(serialPort, port, baudRateCode))
                return CommandResultsEnum.SendFailed;
            // After the send, the local port is closed, set to baudRate and reopened, so the
            // acknowledgement is read at the new speed. baudRate and baudRateCode must stand for
            // the same speed. If they differ, the receiver answers at one rate while the port
            // listens at another, and the check ends in NoAnswer or BadAnswer.
            serialPort.Close();
            // BaudRate is set while the port is closed, so the new value is used when Open runs on
            // the next line.
            serialPort.BaudRate = baudRate;
            serialPort.Open();
            // GetAnswer starts only once the port has been reopened at the new rate.
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure port communication mode
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="port"></param>
        /// <param name="is232"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigurePortCommunicationMode(SerialPort serialPort, bool isCancel, char port, bool is232)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // is232=true sends "232" after the port letter and false sends "422". For example,
            // port 'B' with is232=false gives "$PASHS,MDP,B,422".
            if (!SendPASHS_MDP(serialPort, port, is232))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure OLED display backlight
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureBacklight(SerialPort serialPort, bool isCancel, int timeout)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Models that Receiver.IsOLEDScreen does not report as having an OLED screen skip the
            // command entirely and return OK. Callers can therefore apply the backlight setting to
            // any model without checking it first. The buffer has still been cleared.
            if (!Receiver.IsOLEDScreen(Communication.MyDetectingSettings.ModelName))
                return CommandResultsEnum.OK;

            // timeout is sent unchanged as the BKL argument, so 30 gives "$PASHS,BKL,30". It does
            // not affect the GetAnswer wait, which stays at 20.
            if (!SendPASHS_BKL(serialPort, timeout))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure Wi-Fi power state
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestWIFIPowerState(SerialPort serialPort, bool isCancel, bool enable, int timeout)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable alone chooses "$PASHS,WFI,ON" or "$PASHS,WFI,OFF". The timeout parameter is
            // never sent to the receiver.
            if (!SendPASHS_WFI(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            // The caller's timeout is used here as the GetAnswer limit. This is the only method in
            // the class whose wait limit comes from an argument.
            if (!GetAnswer(isCancel, timeout))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send $PASHS,WFI,SCN
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestStartWIFIScan(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // This method and RequestGetWIFIScan both use the WFI,SCN keyword; only the S/Q letter
            // differs. This $PASHS form expects an acknowledgement, while the $PASHQ form expects
            // a "$PASHR,WFI,SCN" data reply.
            if (!SendPASHS_WFI_SCN(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send $PASHQ,WFI,SCN
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestGetWIFIScan(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_WFI_SCN(serialPort))
                return CommandResultsEnum.SendFailed;
            // The same one-second pause as RequestVERSIONS runs before the scan results are read.
            System.Threading.Thread.Sleep(1000);
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The results header is checked, not an acknowledgement. An ACK left over from
            // RequestStartWIFIScan would not pass, because the buffer was zeroed before this
            // query.
            if (!myAnswerStr.Contains("$PASHR,WFI,SCN"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send $PASHS,WFI,PAR,MOD
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureWIFIAccessModeMode(SerialPort serialPort, bool isCancel, int mode)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // mode is written as a plain integer after "WFI,PAR,MOD", so 2 gives
            // "$PASHS,WFI,PAR,MOD,2". The range of mode is not checked here.
            if (!SendPASHS_WFI_MOD(serialPort, mode))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }



        /// <summary>
        /// Request power saving and power off parameters
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestPowerParameters(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,PWR" and then waits with a limit of 40, twice the 20 used by the
            // simple acknowledgement requests.
            if (!SendPASHQ_PWR(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 40))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // Only the "$PASHR,PWR" header is checked. The power parameters themselves are read
            // from the buffer by the caller, not parsed here.
            if (!myAnswerStr.Contains("$PASHR,PWR"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Power off receiver
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestPowerOFF(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHS,PWR,OFF". OK means the receiver acknowledged the command; this method
            // does not check that the receiver then turned off.
            if (!SendPASHS_PWR_OFF(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure CTS mode of port
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="port"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureCTS(SerialPort serialPort, bool isCancel, char port, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable picks ON or OFF after the port letter, so port 'A' with enable=false gives
            // "$PASHS,CTS,A,OFF".
            if (!SendPASHS_CTS(serialPort, port, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Suspend reception of all data messages on port
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public CommandResultsEnum SuspendOutput(SerialPort serialPort, bool isCancel, char port)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // SuspendOutput and ResumeOutput both use SendPASHS_OUT and differ only in the enable
            // flag. For port 'A', false gives "$PASHS,OUT,A,OFF" and true gives "$PASHS,OUT,A,ON".
            if (!SendPASHS_OUT(serialPort, port, false))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Resume reception of all data messages on port
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public CommandResultsEnum ResumeOutput(SerialPort serialPort, bool isCancel, char port)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The same helper as SuspendOutput with enable=true, so one suspend followed by one
            // resume sends the OFF and ON forms of one command.
            if (!SendPASHS_OUT(serialPort, port, true))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Disable reception of all data messages on port
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public CommandResultsEnum DisableOutput(SerialPort serialPort, bool isCancel, char port)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Uses the separate ALL form: port 'A' gives "$PASHS,OUT,ALL,A,OFF". There is no ON
            // counterpart for this form in this class.
            if (!SendPASHS_OUT_ALL(serialPort, port))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request receiver power-up time
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_EXP(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,TST,EXP" and accepts only a reply carrying the matching
            // "$PASHR,TST,EXP" header.
            if (!SendPASHQ_TST_EXP(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,TST,EXP"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request receiver uptime
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_OTI(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,TST,OTI". The reply header follows the same pattern as the query, with
            // Q replaced by R.
            if (!SendPASHQ_TST_OTI(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,TST,OTI"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        #region Files operations

        /// <summary>
        /// Delete file
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="memory"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestFileDelete(SerialPort serialPort, bool isCancel, int memory, string fileName)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // fileName comes after an empty field: memory 1 with name "F1" gives
            // "$PASHS,FIL,DEL,1,,F1". The name is inserted as given, so a comma inside it would
            // add a field to the command.
            if (!SendPASHS_FIL_DEL(serialPort, memory, fileName))
                return CommandResultsEnum.SendFailed;
            // The wait limit is 180 here, far above the 20 used by most other acknowledgement-only
            // requests in this class.
            if (!GetAnswer(isCancel, 180))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Format non-volatile memory
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="memory"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestFormatMemory(SerialPort serialPort, bool isCancel, int memory)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Only the send is checked. No GetAnswer call follows, so OK means only that
            // "$PASHS,FMT,<memory>" was written, not that the receiver accepted or finished the
            // format.
            if (!SendPASHS_FMT(serialPort, memory))
                return CommandResultsEnum.SendFailed;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request information about memory capacity and free space
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="memory"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestMemoryStatus(SerialPort serialPort, bool isCancel, int memory)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // memory is written as an integer field, for example "$PASHQ,FIL,STS,0". The reply
            // must carry the "$PASHR,FIL,STS" header.
            if (!SendPASHQ_FIL_STS(serialPort, memory))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,FIL,STS"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request files list
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="memory"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestFilesList(SerialPort serialPort, bool isCancel, int memory)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_FIL_LST(serialPort, memory))
                return CommandResultsEnum.SendFailed;
            // The one-second pause runs before a wait limit of 1200. Among the limits in this
            // class, only the 1500 used by RequestRadioReceptionLevel and RequestReset is larger.
            System.Threading.Thread.Sleep(1000);
            if (!GetAnswer(isCancel, 1200))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // Only the list header is checked. The file entries are left in the buffer for the
            // caller to read.
            if (!myAnswerStr.Contains("$PASHR,FIL,LST"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request the list of log files
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestLogFilesList(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_LOG_LST(serialPort))
                return CommandResultsEnum.SendFailed;
            System.Threading.Thread.Sleep(1000);
            // The log list query uses a wait limit of 400 after the same one-second pause.
            if (!GetAnswer(isCancel, 400))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,LOG,LST"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Delete log file
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestLogFileDelete(SerialPort serialPort, bool isCancel, int index)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // index is written as an integer, so 3 gives "$PASHS,LOG,DEL,3". It is not checked
            // against the list returned by RequestLogFilesList.
            if (!SendPASHS_LOG_DEL(serialPort, index))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Select memory
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="memory"></param>
        /// <returns></returns>
        public CommandResultsEnum SelectMemory(SerialPort serialPort, bool isCancel, int memory)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHS,MEM,<memory>". The same memory number is used by the FIL,STS, FIL,LST
            // and FMT commands above.
            if (!SendPASHS_MEM(serialPort, memory))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        #endregion

        #region Radio

        /// <summary>
        /// Disable/Enable radio power state
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureRadioPowerState(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable picks "$PASHS,RDP,ON" or "$PASHS,RDP,OFF", followed by a wait limit of 80.
            if (!SendPASHS_RDP(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 80))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request configured radio type
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRadioType(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The query always names the D argument, as in "$PASHQ,RDP,TYP,D".
            if (!SendPASHQ_RDP_TYP(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The marker includes the D field and a trailing comma, so only a reply for that same
            // argument with at least one more field passes.
            if (!myAnswerStr.Contains("$PASHR,RDP,TYP,D,"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request radio settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRadioSettings(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // No answer is read. OK means only that "$PASHQ,RDP,PAR,D" was written; the buffer
            // stays zeroed when the method returns.
            if (!SendPASHQ_RDP_PAR(serialPort))
                return CommandResultsEnum.SendFailed;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request radio channel table
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRadioChannelTable(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_RDP_CHT(serialPort))
                return CommandResultsEnum.SendFailed;
            // The content is not checked: any wait that GetAnswer reports as successful gives OK,
            // whatever text arrived.
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request Reception Level
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRadioReceptionLevel(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_RDP_LVL(serialPort))
                return CommandResultsEnum.SendFailed;
            // The wait limit is 1500, one of the two largest in the class, and the content is not
            // checked. Success depends only on GetAnswer.
            if (!GetAnswer(isCancel, 1500))
                return CommandResultsEnum.NoAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Enter/Exit radio service mode
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRadioServiceMode(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // BP4-type receivers get "$PASHS,RDP,CFG"; every other model gets "$PASHS,TST,BOM,12".
            // Both are then checked for the same acknowledgement.
            if (Receiver.IsReceiverTypeBP4(Communication.MyDetectingSettings.ModelName))
            {
                if (!SendPASHS_RDP_CFG(serialPort))
                    return CommandResultsEnum.SendFailed;
            }
            else
            {
                if (!SendPASHS_TST_BOM(serialPort))
                    return CommandResultsEnum.SendFailed;
            }

            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure spectrum radio for level test purpose
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureRadioForLevelTest(SerialPort serialPort, bool isCancel)
        {
            // Runs a fixed list of raw commands through RequestSendCommand. Each step has its own
            // expected marker and the wait limit of 400. The run stops at the first step that does
            // not return OK and passes that result back.
            CommandResultsEnum myResult;

            // The first step has no cleanup on failure, because no earlier step has run.
            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,CMD,D\r\n", "$PASHR,ACK");

            if (myResult != CommandResultsEnum.OK)
                return myResult;

            // The PCC steps expect a "$PASHR,RDP" reply instead of "$PASHR,ACK", so the second
            // argument changes with the step.
            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,c4,4,014401ba\r\n", "$PASHR,RDP");

            if (myResult != CommandResultsEnum.OK)
            {
                // On failure, the PCC 9d command is sent before returning; the success path also
                // sends it as its last PCC step. Its own result is ignored, so the caller always
                // gets the failure of the step that broke the sequence.
                RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d00e2\r\n", "$PASHR,RDP");

                return myResult;
            }

            // The two CHF steps differ only in the field after "XDL,1". Each must be acknowledged
            // before the next step runs.
            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,CHF,D,XDL,1,0,464.6\r\n", "$PASHR,ACK");

            if (myResult != CommandResultsEnum.OK)
            {
                RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d00e2\r\n", "$PASHR,RDP");
                return myResult;
            }

            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,CHF,D,XDL,1,1,464.6\r\n", "$PASHR,ACK");

            if (myResult != CommandResultsEnum.OK)
            {
                RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d00e2\r\n", "$PASHR,RDP");
                return myResult;
            }

            // The 9e PCC command is the last step before the closing 9d command, and it also sends
            // 9d on failure.
            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9e,4,011ee1\r\n", "$PASHR,RDP");

            if (myResult != CommandResultsEnum.OK)
            {
                RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d00e2\r\n", "$PASHR,RDP");
                return myResult;
            }

            // From this point a failure returns with no extra command, because the 9d command has
            // just been sent.
            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d00e2\r\n", "$PASHR,RDP");

            if (myResult != CommandResultsEnum.OK)
                return myResult;

            // The PAR step writes the whole parameter list in one command and needs an
            // acknowledgement. Only when it passes does the sequence return OK.
            myResult = RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PAR,D,XDL,1,AUT,0,9600,MED,0,0,2\r\n", "$PASHR,ACK");

            if (myResult != CommandResultsEnum.OK)
                return myResult;

            return CommandResultsEnum.OK;
        }

        #endregion

        #region General settings

        /// <summary>
        /// Request of G file currently being recorded
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestCurrentGFileRecorded(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,FIL,CUR" and then needs the "$PASHR,FIL,CUR" header back.
            if (!SendPASHQ_FIL_CUR(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,FIL,CUR"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request NME periodic message
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="message"></param>
        /// <param name="port"></param>
        /// <param name="period"></param>
        /// <param name="enable"></param>
        /// <param name="antenna"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestPeriodicNME(SerialPort serialPort, bool isCancel, string message, char port, int period, bool enable, int antenna)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The example values are message GGA, port 'A', period 1, enable true and antenna 0.
            // They give "$PASHS,NME,GGA,A,ON,1", and antenna 2 gives "$PASHS,2,NME,GGA,A,ON,1"
            // instead. When enable is true and period is 0, SendPASHS_NME sends a $PASHQ query
            // instead; RequestNMEMessage uses that form.
            if (!SendPASHS_NME(serialPort, message, port, period, enable, antenna))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request $PASH NME message
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="message"></param>
        /// <param name="antenna"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestNMEMessage(SerialPort serialPort, bool isCancel, string message, int antenna)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Port 'A', period 0 and enable true force the one-time query form. For message GGA
            // and antenna 0 the command is "$PASHQ,GGA"; antenna 2 gives "$PASHQ,2,GGA". Only
            // message "TTT" gives a $PASHS,NME,TTT,A,ON command instead.
            if (!SendPASHS_NME(serialPort, message, 'A', 0, true, antenna))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);

            // Two reply forms are accepted, tried in order: "$PASHR,<message>," and then
            // "$GP<message>,". For GGA, either "$PASHR,GGA," or "$GPGGA," passes; if neither is
            // present, the result is BadAnswer.
            if (!myAnswerStr.Contains(String.Format("$PASHR,{0},", message)))
            {
                if (!myAnswerStr.Contains(String.Format("$GP{0},", message)))
                    return CommandResultsEnum.BadAnswer;
            }
            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request ATM periodic message
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="message"></param>
        /// <param name="port"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestATM(SerialPort serialPort, bool isCancel, string message, char port, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable=true gives "$PASHS,ATM,<message>,<port>,ON,1", with the trailing 1 fixed.
            // false gives the same command ending in OFF and without that field.
            if (!SendPASHS_ATM(serialPort, message, port, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request Record G-file
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestRecordGFile(SerialPort serialPort, bool isCancel, char state)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // state is a single char written as is, for example "$PASHS,REC,Y" for 'Y'. Its
            // allowed values are not checked here.
            if (!SendPASHS_REC(serialPort, state))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request upgrade
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="upgradeFileName"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestUpgrade(SerialPort serialPort, bool isCancel, string upgradeFileName)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // An empty upgradeFileName sends "$PASHS,UPL,UPG" with no argument. Any other name is
            // added as one more field.
            if (!SendPASHS_UPL_UPG(serialPort, upgradeFileName))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request list of alarms
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestAlarms(SerialPort serialPort, bool isCancel, int level)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_ALR(serialPort, level))
                return CommandResultsEnum.SendFailed;
            // Like the other list requests, the alarms query waits one second before a GetAnswer
            // limit of 400.
            System.Threading.Thread.Sleep(1000);
            if (!GetAnswer(isCancel, 400))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // level changes only the query ("$PASHQ,ALR,<level>"). The accepted header
            // "$PASHR,ALR" is the same for every level.
            if (!myAnswerStr.Contains("$PASHR,ALR"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request reset of alarms
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestAlarmsReset(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The ACK word here belongs to the command "$PASHS,ALR,ACK" itself. The "$PASHR,ACK"
            // checked below is the receiver's reply.
            if (!SendPASHS_ALR_ACK(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 80))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        #endregion

        #region GSM / Modem

        /// <summary>
        /// Configure modem connection setting
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="apn"></param>
        /// <param name="pin"></param>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureModemSettings(SerialPort serialPort, bool isCancel, int net, string apn, string pin, string login, string password)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // net, apn, pin, login and password go into one command after the tags NET, APN, PIN,
            // LGN and PWD. A comma inside any of the strings would add fields to the
            // comma-separated command.
            if (!SendPASHS_MDM_PAR(serialPort, net, apn, pin, login, password))
                return CommandResultsEnum.SendFailed;
            // The wait limit is 180 for the modem parameters, compared with 40 or 400 for the
            // modem power commands.
            if (!GetAnswer(isCancel, 180))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure modem antenna
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="internalAntenna"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureModemAntenna(SerialPort serialPort, bool isCancel, bool internalAntenna)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // internalAntenna=true sends "$PASHS,MDM,PAR,ANT,INT" and false sends "...ANT,EXT",
            // followed by a wait limit of 60.
            if (!SendPASHS_MDM_PAR_ANT(serialPort, internalAntenna))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 60))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure modem power state
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureModemPowerState(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHS_MDM(serialPort, enable))
                return CommandResultsEnum.SendFailed;

            // Switching the modem on waits with a limit of 40. Switching it off waits with 400,
            // ten times longer, before NoAnswer is returned.
            int timeout = 40;
            if (!enable)
                timeout = 400;

            if (!GetAnswer(isCancel, timeout))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request Current modem settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestModemSettings(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_MDM(serialPort))
                return CommandResultsEnum.SendFailed;

            if (!GetAnswer(isCancel, 40))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // "$PASHR,MDM,STS" also contains "$PASHR,MDM", so a status reply would pass this check
            // too. RequestModemStatus checks the longer marker to tell its own reply apart.
            if (!myAnswerStr.Contains("$PASHR,MDM"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request Current modem detailed status
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestModemStatus(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_MDM_STS(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The longer marker used here rejects a plain "$PASHR,MDM" settings reply that lacks
            // the STS field.
            if (!myAnswerStr.Contains("$PASHR,MDM,STS"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        #endregion

        #region Bluetooth

        /// <summary>
        /// Request hardware specifications
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestHardwareId(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,TST,HID" with the standard wait limit of 20 and needs the
            // "$PASHR,TST,HID" header.
            if (!SendPASHQ_TST_HID(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,TST,HID"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Disable/Enable Bluetooth power state
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureBluetoothPowerState(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHS_BTH(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            // Bluetooth on/off waits with a limit of 400, against 20 for the RequestBTH query of
            // the same keyword.
            if (!GetAnswer(isCancel, 400))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        #endregion

        /// <summary>
        /// Request send command
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="command"></param>
        /// <param name="answer"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestSendCommand(SerialPort serialPort, bool isCancel, string command, string answer = "$PASHR,ACK")
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // SendCommand writes command exactly as given, so callers must include the "\r\n"
            // ending themselves, as ConfigureRadioForLevelTest does.
            if (!SendCommand(serialPort, command))
                return CommandResultsEnum.SendFailed;
            // Every raw command gets a wait limit of 400, whatever size of reply it expects.
            if (!GetAnswer(isCancel, 400))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // answer defaults to "$PASHR,ACK". Callers pass another header, such as "$PASHR,RDP",
            // for commands that return data.
            if (!myAnswerStr.Contains(answer))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request charging tests
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <param name="testEnable"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_CHG(SerialPort serialPort, bool isCancel, bool enable, bool testEnable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // The form depends on the model and on both flags; see SendPASHS_TST_CHG. For example,
            // on a model other than SP80, testEnable=false sends "$PASHS,TST,CHG,,OFF" whatever
            // enable is.
            if (!SendPASHS_TST_CHG(serialPort, enable, testEnable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Soft reset
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestReset(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHS_RST(serialPort))
                return CommandResultsEnum.SendFailed;
            // The reset waits with a limit of 1500, the largest in the class along with
            // RequestRadioReceptionLevel.
            if (!GetAnswer(isCancel, 1500))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure delete configuration file
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestConfigDel(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }


            // Despite the method name, the command sent is "$PASHS,TST,CONFIG,DEL", under the TST
            // keyword.
            if (!SendPASHS_CONFIG_DEL(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send option
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="unlockCode"></param>
        /// <returns></returns>
        public CommandResultsEnum SendOption(SerialPort serialPort, bool isCancel, string identifier, string unlockCode)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // identifier and unlockCode are joined unchanged: identifier "@1" and code C give
            // "$PASHS,OPTION,@1,C".
            if (!SendPASHS_OPTION(serialPort, identifier, unlockCode))
                return CommandResultsEnum.SendFailed;
            // Option commands wait with a limit of 120.
            if (!GetAnswer(isCancel, 120))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The region check runs before the ACK check, so GeoFence wins even if an
            // acknowledgement is also in the buffer. It applies only when identifier is exactly
            // "@1"; for other identifiers the same text leads to the ACK check.
            if ((identifier == "@1")
               && (myAnswerStr.Contains("REGION RESTRICTED")))
                return CommandResultsEnum.GeoFence;

            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Check option
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="unlockCode"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestCheckOption(SerialPort serialPort, bool isCancel, string unlockCode)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // unlockCode is sent as the only argument of "$PASHQ,OPT,CHK". Unlike SendOption,
            // nothing is set on the receiver.
            if (!SendPASHQ_OPT_CHK(serialPort, unlockCode))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,OPT,CHK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request anti-theft settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestAntiTheftSettings(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,ATH"; RequestAntiTheftOFF is the setting form of the same keyword.
            if (!SendPASHQ_ATH(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ATH"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request lock mode settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestLockModeSettings(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,LCK" and needs the "$PASHR,LCK" header; RequestLockModeOFF is the
            // matching setting form.
            if (!SendPASHQ_LCK(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,LCK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request validity period settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestValidityPeriodSettings(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,VLP" and needs the "$PASHR,VLP" header back.
            if (!SendPASHQ_VLP(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,VLP"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Send INI command
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestINI(SerialPort serialPort, bool isCancel, int value)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // value is written as an integer, so 1 gives "$PASHS,INI,1", followed by a wait limit
            // of 80.
            if (!SendPASHS_INI(serialPort, value))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 80))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure L-band settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureLBand(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable picks "$PASHS,GLB,ON" or "$PASHS,GLB,OFF".
            if (!SendPASHS_GLB(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Enable/Disable RX positioning for L-band / Start/Stop L-band RTX tasks
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureLBandRTX(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable picks "$PASHS,LBN,USE,RTX,ON" or "...OFF". Success is again only the
            // acknowledgement.
            if (!SendPASHS_LBN_USE_RTX(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Store serial number in non-vilatile memory
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="password1"></param>
        /// <param name="password2"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureSerialNumber(SerialPort serialPort, bool isCancel, string password1, string password2, string serialNumber, bool isProduct)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // isProduct adds a trailing ",1" after the serial number, as RequestRID does for its
            // query. Both passwords come before the serial number in the command.
            if (!SendPASHS_TST_SSN(serialPort, password1, password2, serialNumber, isProduct))
                return CommandResultsEnum.SendFailed;
            // Storing the serial number waits with a limit of 80.
            if (!GetAnswer(isCancel, 80))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request receiver fault message
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestTST_MFI(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,TST,MFI" and accepts only the "$PASHR,TST,MFI" header.
            if (!SendPASHQ_TST_MFI(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,TST,MFI"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request receiver mode
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestReceiverModeSettings(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,CPD,MOD". The reply must start with the matching CPD,MOD header.
            if (!SendPASHQ_CPD_MOD(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,CPD,MOD"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request Lock mode off
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestLockModeOFF(SerialPort serialPort, bool isCancel, string password)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // password is added unchanged as the last field: "$PASHS,LCK,MOD,OFF,<password>".
            if (!SendPASHS_LCK_MOD_OFF(serialPort, password))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request anti-theft off
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestAntiTheftOFF(SerialPort serialPort, bool isCancel, string password)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // password is added unchanged after "$PASHS,ATH,OFF".
            if (!SendPASHS_ATH_OFF(serialPort, password))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Turn on/off Ethernet
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureEthernetPowerState(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHS_ETH(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            // Ethernet on/off waits with a limit of 180.
            if (!GetAnswer(isCancel, 180))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure static Ethernet address
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureStaticEthernetAddress(SerialPort serialPort, bool isCancel, string address)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // address is inserted as given after "$PASHS,ETH,PAR,ADD"; its format is not checked
            // here.
            if (!SendPASHS_ETH_ADD(serialPort, address))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure Ethernet DHCP mode
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureEthernetDHCPMode(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // enable becomes 1 or 0, so true gives "$PASHS,ETH,PAR,DHP,1".
            if (!SendPASHS_ETH_DHCP(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request Ethernet status and settings
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestEthernetStatus(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Sends "$PASHQ,ETH" and needs the "$PASHR,ETH" header.
            if (!SendPASHQ_ETH(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ETH"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure multiple RTK mobile sensors mode
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="isDUO"></param>
        /// <param name="sensorIndex"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureMultipleSensorMode(SerialPort serialPort, bool isCancel, bool isDUO, int sensorIndex)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // isDUO=true sends "$PASHS,SNS,DUO,<sensorIndex>". false sends "$PASHS,SNS,SOL" and
            // ignores sensorIndex.
            if (!SendPASHS_SNS(serialPort, isDUO, sensorIndex))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure PPS pulse period
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigurePPSPulsePeriod(SerialPort serialPort, bool isCancel, int period)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Two commands are sent in a fixed order, each with its own acknowledgement. If the
            // first one fails, the second is never sent, so the receiver can end up with only the
            // first setting applied.
            if (!SendPASHS_PPS_PTT(serialPort, period))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            // The buffer is zeroed again between the two exchanges. Otherwise the first
            // "$PASHR,ACK" would still be in the buffer and the second check would pass without a
            // new reply.
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // For period 0 the second command is "$PASHS,PHE,R"; for any other period it is
            // "$PASHS,PHE,R,TST". The period value itself is not sent in this command.
            if (!SendPASHS_PPS_TTT(serialPort, period))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request currently received GNSS antennas
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestGNSSAntennasStatus(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_AST(serialPort))
                return CommandResultsEnum.SendFailed;
            // A shorter 200 ms pause runs before a GetAnswer limit of 40.
            System.Threading.Thread.Sleep(200);
            if (!GetAnswer(isCancel, 40))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // Either "$PASHR,1" or "$PASHR,2" is accepted; BadAnswer is returned only when neither
            // is in the buffer.
            if (!myAnswerStr.Contains("$PASHR,1") && !myAnswerStr.Contains("$PASHR,2"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Disable/Enable radiobeacon power state
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="enable"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureBeaconPowerState(SerialPort serialPort, bool isCancel, bool enable)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHS_BCN(serialPort, enable))
                return CommandResultsEnum.SendFailed;
            // Beacon on/off waits with a limit of 1200.
            if (!GetAnswer(isCancel, 1200))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Configure has radiobeacon tuning mode
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <param name="mode"></param>
        /// <param name="frequency"></param>
        /// <param name="bitrate"></param>
        /// <returns></returns>
        public CommandResultsEnum ConfigureBeaconParameters(SerialPort serialPort, bool isCancel, string mode, double frequency = 0, int bitrate = 0)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            // Only mode "MAN" sends frequency and bitrate; any other mode sends just
            // "$PASHS,BCN,PAR,MOD,<mode>", so the default zeros are not sent.
            if (!SendPASHS_BCN_PAR(serialPort, mode, frequency, bitrate))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            if (!myAnswerStr.Contains("$PASHR,ACK"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request radiobeacon power state
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestBeaconPowerState(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_BCN(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The marker includes the K field and a trailing comma: "$PASHR,BCN,K,".
            if (!myAnswerStr.Contains("$PASHR,BCN,K,"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request radiobeacon status information
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestBeaconStatus(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_MSS(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The status reply is a "$GPMSS" message, not a $PASHR reply, so that is the header
            // checked.
            if (!myAnswerStr.Contains("$GPMSS"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Request current position (G-file checking operation)
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        public CommandResultsEnum RequestCurrentPosition(SerialPort serialPort, bool isCancel)
        {
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            if (!SendPASHQ_GGA(serialPort))
                return CommandResultsEnum.SendFailed;
            if (!GetAnswer(isCancel, 20))
                return CommandResultsEnum.NoAnswer;

            string myAnswerStr = System.Text.Encoding.UTF8.GetString(MyAnswer);
            // The position request "$PASHQ,GGA" is accepted when a "$GPGGA" message is in the
            // buffer.
            if (!myAnswerStr.Contains("$GPGGA"))
                return CommandResultsEnum.BadAnswer;

            return CommandResultsEnum.OK;
        }

        #endregion

        #endregion

        #region Private methods

        //Command specific methods
        private bool SendPASHQ_RID(SerialPort stream, bool isProduct = false)
        {
            // Every Send helper checks IsOpen first, because SerialPort.Write throws
            // InvalidOperationException on a closed port. A closed port instead gives a false
            // return, which the public methods turn into SendFailed.
            if (stream.IsOpen)
            {
                // isProduct=true sends "$PASHQ,RID,1" and false sends "$PASHQ,RID".
                if (isProduct)
                {
                    stream.Write("$PASHQ,RID,1\r\n");
                }
                else
                {
                    stream.Write("$PASHQ,RID\r\n");
                }

                // These three assignments come after every successful write in this class. They
                // clear the error text, mark the command Sent and reset the answer length to zero
                // before GetAnswer collects the reply.
                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                // On a closed port, the failure shows only through Debug.WriteLine, which is left
                // out of builds without DEBUG, and through the false return. MyErrorMessage and
                // myCommandStatus are not changed.
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,RID failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHQ,VERSION"; only RequestVERSIONS calls it.
        /// </summary>
        private bool SendPASHQ_VERSION(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,VERSION\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,VERSION failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHQ,OPTION" for RequestOPTIONS.
        /// </summary>
        private bool SendPASHQ_OPTION(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,OPTION\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,OPTION failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the query form "$PASHQ,BTH"; the on/off setting form is in SendPASHS_BTH.
        /// </summary>
        private bool SendPASHQ_BTH(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,BTH\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,BTH failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between the two fixed TST,BEEP commands based on enable.
        /// </summary>
        private bool SendPASHS_TST_BEEP(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,TST,BEEP,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,TST,BEEP,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,BEEP failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Converts mode to 1 or 0 with Convert.ToInt32, which is used only in the ON branch.
        /// </summary>
        private bool SendPASHS_TST_SCR(SerialPort stream, bool enable, bool mode)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write(String.Format("$PASHS,TST,SCR,ON,{0}\r\n", Convert.ToInt32(mode)));
                }
                else
                {
                    stream.Write("$PASHS,TST,SCR,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,SCR failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between the two fixed TST,BTN commands based on enable.
        /// </summary>
        private bool SendPASHS_TST_BTN(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,TST,BTN,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,TST,BTN,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,BTN failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// The model read from Communication.MyDetectingSettings.ModelName sets how many LED fields
        /// follow ON.
        /// </summary>
        private bool SendPASHS_TST_LED(SerialPort stream, bool enable, int led1Mode, int led2Mode, int led3Mode, int led4Mode, int led5Mode)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    // For the SP80 model value, only led1Mode and led2Mode are sent. With modes 1
                    // and 2 this gives "$PASHS,TST,LED,ON,1,2".
                    if (Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80)
                    {
                        stream.Write(String.Format("$PASHS,TST,LED,ON,{0},{1}\r\n", led1Mode, led2Mode));
                    }
                    else if (Receiver.IsReceiverTypeBP4(Communication.MyDetectingSettings.ModelName))
                    {
                        // BP4-type receivers take a single mode, for example
                        // "$PASHS,TST,LED,ON,1"; the other four arguments are ignored.
                        stream.Write(String.Format("$PASHS,TST,LED,ON,{0}\r\n", led1Mode));
                    }
                    else
                    {
                        // Every other model gets all five fields in order, for example
                        // "$PASHS,TST,LED,ON,1,2,3,4,5".
                        stream.Write(String.Format("$PASHS,TST,LED,ON,{0},{1},{2},{3},{4}\r\n", led1Mode, led2Mode, led3Mode, led4Mode, led5Mode));
                    }
                }
                else
                {
                    stream.Write("$PASHS,TST,LED,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,LED failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the timeout integer as the only BKL argument; ConfigureBacklight calls this only
        /// for OLED models.
        /// </summary>
        private bool SendPASHS_BKL(SerialPort stream, int timeout)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,BKL,{0}\r\n", timeout));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,BKL failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// '0' is the default value that means "no port field", so the two forms differ only by the
        /// port argument.
        /// </summary>
        private bool SendPASHQ_PRT(SerialPort stream, char portName = '0')
        {
            if (stream.IsOpen)
            {
                if (portName == '0')
                {
                    stream.Write("$PASHQ,PRT\r\n");
                }
                else
                {
                    stream.Write(String.Format("$PASHQ,PRT,{0}\r\n", portName));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,PRT failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// port and baudRateCode are joined as "$PASHS,PRT,&lt;port&gt;,&lt;code&gt;". The actual
        /// speed in baud is never sent.
        /// </summary>
        private bool SendPASHS_PRT(SerialPort stream, char port, int baudRateCode)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,PRT,{0},{1}\r\n", port, baudRateCode));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,PRT failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Picks "232" or "422" as the mode field after the port letter.
        /// </summary>
        private bool SendPASHS_MDP(SerialPort stream, char port, bool is232)
        {
            if (stream.IsOpen)
            {
                if (is232)
                {
                    stream.Write(String.Format("$PASHS,MDP,{0},232\r\n", port));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,MDP,{0},422\r\n", port));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,MDP failed. COM is closed.");
                return false;
            }
        }


        /// <summary>
        /// Chooses between "$PASHS,WFI,ON" and "$PASHS,WFI,OFF".
        /// </summary>
        private bool SendPASHS_WFI(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,WFI,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,WFI,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,WFI failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the query "$PASHQ,WFI,SCN", whose reply is checked for the matching $PASHR
        /// header.
        /// </summary>
        private bool SendPASHQ_WFI_SCN(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,WFI,SCN\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,WFI,SCN failed. COM is closed.");
                return false;
            }
        }
        /// <summary>
        /// Writes "$PASHS,WFI,SCN", the setting form that expects only an acknowledgement.
        /// </summary>
        private bool SendPASHS_WFI_SCN(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,WFI,SCN\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,WFI,SCN failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// mode is placed after "WFI,PAR,MOD" with no range check.
        /// </summary>
        private bool SendPASHS_WFI_MOD(SerialPort stream, int mode)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,WFI,PAR,MOD,{0}\r\n", mode));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ETH,PAR,ADD failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,PWR".
        /// </summary>
        private bool SendPASHQ_PWR(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,PWR\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,PWR failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHS,PWR,OFF"; there is no ON form in this class.
        /// </summary>
        private bool SendPASHS_PWR_OFF(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,PWR,OFF\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,PWR,OFF failed. COM is closed.");
                return false;
            }
        }
        /// <summary>
        /// Builds "$PASHS,CTS,&lt;port&gt;,ON" or "...,OFF" from the port letter and enable.
        /// </summary>
        private bool SendPASHS_CTS(SerialPort stream, char port, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write(String.Format("$PASHS,CTS,{0},ON\r\n", port));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,CTS,{0},OFF\r\n", port));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,CTS failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Always ends in OFF, for one port letter across the ALL keyword.
        /// </summary>
        private bool SendPASHS_OUT_ALL(SerialPort stream, char port)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,OUT,ALL,{0},OFF\r\n", port));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,OUT,ALL,port,OFF failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Shared by SuspendOutput (enable=false) and ResumeOutput (enable=true).
        /// </summary>
        private bool SendPASHS_OUT(SerialPort stream, char port, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write(String.Format("$PASHS,OUT,{0},ON\r\n", port));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,OUT,{0},OFF\r\n", port));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,OUT,port,OFF failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,TST,EXP".
        /// </summary>
        private bool SendPASHQ_TST_EXP(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,TST,EXP\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,TST,EXP failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,TST,OTI".
        /// </summary>
        private bool SendPASHQ_TST_OTI(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,TST,OTI\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,TST,OTI failed. COM is closed.");
                return false;
            }
        }

        #region Files operations

        /// <summary>
        /// The doubled comma leaves an empty field between the memory number and the file name.
        /// </summary>
        private bool SendPASHS_FIL_DEL(SerialPort stream, int memory, string fileName)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,FIL,DEL,{0},,{1}\r\n", memory, fileName));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,FIL,DEL failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// memory is the only argument of the FIL,STS query.
        /// </summary>
        private bool SendPASHQ_FIL_STS(SerialPort stream, int memory)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHQ,FIL,STS,{0}\r\n", memory));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,FIL,STS failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// memory is the only argument of the FIL,LST query.
        /// </summary>
        private bool SendPASHQ_FIL_LST(SerialPort stream, int memory)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHQ,FIL,LST,{0}\r\n", memory));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,FIL,LST failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes "$PASHQ,LOG,LST", which takes no memory argument, unlike the file list query.
        /// </summary>
        private bool SendPASHQ_LOG_LST(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,LOG,LST\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,LOG,LST failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// index is the only argument of the LOG,DEL command.
        /// </summary>
        private bool SendPASHS_LOG_DEL(SerialPort stream, int index)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,LOG,DEL,{0}\r\n", index));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,LOG,DEL failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,FIL,CUR".
        /// </summary>
        private bool SendPASHQ_FIL_CUR(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,FIL,CUR\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,FIL,CUR failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// memory is the only argument; RequestFormatMemory does not wait for a reply to this
        /// command.
        /// </summary>
        private bool SendPASHS_FMT(SerialPort stream, int memory)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,FMT,{0}\r\n", memory));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,FMT failed. COM is closed.");
                return false;
            }
        }

        #endregion

        #region Radio

        /// <summary>
        /// Always asks about the D argument, which is why the reply marker includes ",D,".
        /// </summary>
        private bool SendPASHQ_RDP_TYP(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,RDP,TYP,D\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,RDP,TYP,D failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes "$PASHQ,RDP,PAR,D"; its caller does not read any reply.
        /// </summary>
        private bool SendPASHQ_RDP_PAR(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,RDP,PAR,D\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,RDP,PAR,D failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes "$PASHQ,RDP,CHT,D"; its caller checks only that some answer arrived.
        /// </summary>
        private bool SendPASHQ_RDP_CHT(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,RDP,CHT,D\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,RDP,CHT,D failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes "$PASHQ,RDP,LVL,D", which is paired with the longest wait limit in the class.
        /// </summary>
        private bool SendPASHQ_RDP_LVL(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,RDP,LVL,D\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,RDP,LVL,D failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between "$PASHS,RDP,ON" and "$PASHS,RDP,OFF".
        /// </summary>
        private bool SendPASHS_RDP(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,RDP,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,RDP,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,RDP failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHS,TST,BOM,12"; it is used by RequestRadioServiceMode for
        /// models that are not BP4-type.
        /// </summary>
        private bool SendPASHS_TST_BOM(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,TST,BOM,12\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,BOM,12 failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes "$PASHS,RDP,CFG"; it is used by RequestRadioServiceMode for BP4-type models.
        /// </summary>
        private bool SendPASHS_RDP_CFG(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,RDP,CFG\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,RDP,CFG failed. COM is closed.");
                return false;
            }
        }

        #endregion

        #region General settings

        /// <summary>
        /// The command depends on enable, period, message and antenna; a non-zero antenna adds a
        /// numbered field right after the command prefix.
        /// </summary>
        private bool SendPASHS_NME(SerialPort stream, string message, char port, int period, bool enable, int antenna)
        {
            if (stream.IsOpen)
            {
                // With enable false, period is ignored. antenna 0 gives
                // "$PASHS,NME,<message>,<port>,OFF" and any other antenna gives
                // "$PASHS,<antenna>,NME,<message>,<port>,OFF".
                if (!enable)
                {
                    if (antenna == 0)
                    {
                        stream.Write(String.Format("$PASHS,NME,{0},{1},OFF\r\n", message, port));
                        stream.Write(String.Format("$PASHS,NME,{0},{1},OFF\r\n", message, port));
                    }
                    else
                    {
                        stream.Write(String.Format("$PASHS,{0},NME,{1},{2},OFF\r\n", antenna, message, port));
                    }
                }
                else
                {
                    // Period 0 with enable true turns the request into a one-time form, except for
                    // message "TTT", which is still switched ON on the port with no period field.
                    if (period == 0)
                    {
                        if (message == "TTT")
                        {
                            stream.Write(String.Format("$PASHS,NME,{0},{1},ON\r\n", message, port));
                        }
                        else
                        {
                            // For message GGA, antenna 0 gives "$PASHQ,GGA" and antenna 1 gives
                            // "$PASHQ,1,GGA"; port is not used in this branch.
                            if (antenna == 0)
                            {
                                stream.Write(String.Format("$PASHQ,{0}\r\n", message));
                            }
                            else
                            {
                                stream.Write(String.Format("$PASHQ,{0},{1}\r\n", antenna, message));
                            }
                        }
                    }
                    else
                    {
                        // A non-zero period is added as the last field, for example
                        // "$PASHS,NME,GGA,A,ON,5" for period 5 with antenna 0.
                        if (antenna == 0)
                        {
                            stream.Write(String.Format("$PASHS,NME,{0},{1},ON,{2}\r\n", message, port, period));
                        }
                        else
                        {
                            stream.Write(String.Format("$PASHS,{0},NME,{1},{2},ON,{3}\r\n", antenna, message, port, period));
                        }
                    }
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,NME failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// ON adds a fixed trailing "1"; OFF has no trailing field.
        /// </summary>
        private bool SendPASHS_ATM(SerialPort stream, string message, char port, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write(String.Format("$PASHS,ATM,{0},{1},ON,1\r\n", message, port));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,ATM,{0},{1},OFF\r\n", message, port));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ATM failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes memory as the only MEM argument.
        /// </summary>
        private bool SendPASHS_MEM(SerialPort stream, int memory)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,MEM,{0}\r\n", memory));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,MEM failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the char state as the only REC argument.
        /// </summary>
        private bool SendPASHS_REC(SerialPort stream, char state)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,REC,{0}\r\n", state));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,REC failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Only an exactly empty name leaves out the argument. A null name fails the == "" test,
        /// and String.Format turns null into nothing, so it gives "$PASHS,UPL,UPG,".
        /// </summary>
        private bool SendPASHS_UPL_UPG(SerialPort stream, string upgradeFileName)
        {
            if (stream.IsOpen)
            {
                if (upgradeFileName == "")
                {
                    stream.Write("$PASHS,UPL,UPG\r\n");
                }
                else
                {
                    stream.Write(String.Format("$PASHS,UPL,UPG,{0}\r\n", upgradeFileName));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,UPL,UPG failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes level as the only ALR query argument.
        /// </summary>
        private bool SendPASHQ_ALR(SerialPort stream, int level)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHQ,ALR,{0}\r\n", level));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,ALR failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHS,ALR,ACK".
        /// </summary>
        private bool SendPASHS_ALR_ACK(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,ALR,ACK\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ALR,ACK failed. COM is closed.");
                return false;
            }
        }

        #endregion

        #region GSM / Modem

        /// <summary>
        /// Each value follows its tag in a fixed order: NET, APN, PIN, LGN, PWD.
        /// </summary>
        private bool SendPASHS_MDM_PAR(SerialPort stream, int net, string apn, string pin, string login, string password)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,MDM,PAR,NET,{0},APN,{1},PIN,{2},LGN,{3},PWD,{4}\r\n", net, apn, pin, login, password));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,MDM,PAR failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Maps the flag to INT or EXT as the last ANT field.
        /// </summary>
        private bool SendPASHS_MDM_PAR_ANT(SerialPort stream, bool antInternal)
        {
            if (stream.IsOpen)
            {
                if (antInternal)
                {
                    stream.Write("$PASHS,MDM,PAR,ANT,INT\r\n");
                }
                else
                {
                    stream.Write("$PASHS,MDM,PAR,ANT,EXT\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,MDM,PAR,ANT failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between "$PASHS,MDM,ON" and "$PASHS,MDM,OFF".
        /// </summary>
        private bool SendPASHS_MDM(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,MDM,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,MDM,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,MDM failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,MDM".
        /// </summary>
        private bool SendPASHQ_MDM(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,MDM\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,MDM failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,MDM,STS".
        /// </summary>
        private bool SendPASHQ_MDM_STS(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,MDM,STS\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,MDM,STS failed. COM is closed.");
                return false;
            }
        }

        #endregion

        #region Bluetooth

        /// <summary>
        /// Writes the fixed query "$PASHQ,TST,HID".
        /// </summary>
        private bool SendPASHQ_TST_HID(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,TST,HID\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,TST,HID failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between "$PASHS,BTH,ON" and "$PASHS,BTH,OFF".
        /// </summary>
        private bool SendPASHS_BTH(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,BTH,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,BTH,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,BTH failed. COM is closed.");
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Writes command unchanged, with no ending added, and then does the same status reset as
        /// the fixed helpers.
        /// </summary>
        private bool SendCommand(SerialPort stream, string command)
        {
            if (stream.IsOpen)
            {
                stream.Write(command);

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                // The whole command text, including its ending, goes into the debug message.
                System.Diagnostics.Debug.WriteLine(String.Format("Send command {0} failed. COM is closed.", command));
                return false;
            }
        }

        /// <summary>
        /// The SP80 model value uses a single ON/OFF field; every other model uses two fields,
        /// where the second reflects testEnable.
        /// </summary>
        private bool SendPASHS_TST_CHG(SerialPort stream, bool enable, bool testEnable)
        {
            if (stream.IsOpen)
            {
                if (Communication.MyDetectingSettings.ModelName == Receiver.ProductTypesEnum.SP80)
                {
                    if (enable)
                    {
                        stream.Write("$PASHS,TST,CHG,ON\r\n");
                    }
                    else
                    {
                        stream.Write("$PASHS,TST,CHG,OFF\r\n");
                    }
                }
                else
                {
                    // With testEnable true, enable fills the first field: true gives
                    // "$PASHS,TST,CHG,ON,ON" and false gives "$PASHS,TST,CHG,OFF,ON".
                    if (testEnable)
                    {
                        if (enable)
                        {
                            stream.Write("$PASHS,TST,CHG,ON,ON\r\n");
                        }
                        else
                        {
                            stream.Write("$PASHS,TST,CHG,OFF,ON\r\n");
                        }
                    }
                    else
                    {
                        // With testEnable false, the first field is left empty and enable is
                        // ignored.
                        stream.Write("$PASHS,TST,CHG,,OFF\r\n");
                    }
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,CHG failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHS,RST".
        /// </summary>
        private bool SendPASHS_RST(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,RST\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,RST failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed command "$PASHS,TST,CONFIG,DEL".
        /// </summary>
        private bool SendPASHS_CONFIG_DEL(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHS,TST,CONFIG,DEL\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,CONFIG,DEL failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// identifier and unlockCode are joined as two fields after OPTION.
        /// </summary>
        private bool SendPASHS_OPTION(SerialPort stream, string identifier, string unlockCode)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,OPTION,{0},{1}\r\n", identifier, unlockCode));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,OPTION failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// unlockCode is the only argument of the OPT,CHK query.
        /// </summary>
        private bool SendPASHQ_OPT_CHK(SerialPort stream, string unlockCode)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHQ,OPT,CHK,{0}\r\n", unlockCode));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,OPT,CHK failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,ATH".
        /// </summary>
        private bool SendPASHQ_ATH(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,ATH\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,ATH failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,LCK".
        /// </summary>
        private bool SendPASHQ_LCK(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,LCK\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,LCK failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,VLP".
        /// </summary>
        private bool SendPASHQ_VLP(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,VLP\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,VLP failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes value as the only INI argument.
        /// </summary>
        private bool SendPASHS_INI(SerialPort stream, int value)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,INI,{0}\r\n", value));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,INI. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between "$PASHS,GLB,ON" and "$PASHS,GLB,OFF".
        /// </summary>
        private bool SendPASHS_GLB(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,GLB,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,GLB,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,GLB failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between the ON and OFF forms of LBN,USE,RTX.
        /// </summary>
        private bool SendPASHS_LBN_USE_RTX(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,LBN,USE,RTX,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,LBN,USE,RTX,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,LBN,USE,RTX failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,TST,MFI".
        /// </summary>
        private bool SendPASHQ_TST_MFI(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,TST,MFI\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,TST,MFI failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,CPD,MOD".
        /// </summary>
        private bool SendPASHQ_CPD_MOD(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,CPD,MOD\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,CPD,MOD failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// password is the only argument after LCK,MOD,OFF.
        /// </summary>
        private bool SendPASHS_LCK_MOD_OFF(SerialPort stream, string password)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,LCK,MOD,OFF,{0}\r\n", password));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,LCK,MOD,OFF, failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// password is the only argument after ATH,OFF.
        /// </summary>
        private bool SendPASHS_ATH_OFF(SerialPort stream, string password)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,ATH,OFF,{0}\r\n", password));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ATH,OFF, failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between "$PASHS,ETH,ON" and "$PASHS,ETH,OFF".
        /// </summary>
        private bool SendPASHS_ETH(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,ETH,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,ETH,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ETH failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// address is written as given after ETH,PAR,ADD.
        /// </summary>
        private bool SendPASHS_ETH_ADD(SerialPort stream, string address)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,ETH,PAR,ADD,{0}\r\n", address));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ETH,PAR,ADD failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns enable into 1 or 0 for the DHP field.
        /// </summary>
        private bool SendPASHS_ETH_DHCP(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                stream.Write(String.Format("$PASHS,ETH,PAR,DHP,{0}\r\n", Convert.ToInt32(enable)));

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,ETH,PAR,DHP failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Only the DUO form carries sensorIndex.
        /// </summary>
        private bool SendPASHS_SNS(SerialPort stream, bool isDUO, int sensorIndex)
        {
            if (stream.IsOpen)
            {
                if (isDUO)
                {
                    stream.Write(String.Format("$PASHS,SNS,DUO,{0}\r\n", sensorIndex));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,SNS,SOL\r\n"));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,SNS failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Called first by ConfigurePPSPulsePeriod, before SendPASHS_PPS_TTT.
        /// </summary>
        private bool SendPASHS_PPS_PTT(SerialPort stream, int period)
        {
            if (stream.IsOpen)
            {
                // Period 0 gives "$PASHS,PPS,0,0,R", and period 1 gives "$PASHS,PPS,1,0,R,TST";
                // the TST field appears only for non-zero periods.
                if (period == 0)
                {
                    stream.Write(String.Format("$PASHS,PPS,{0},0,R\r\n", period));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,PPS,{0},0,R,TST\r\n", period));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,PPS failed (PTT). COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Called second by ConfigurePPSPulsePeriod. Only the zero/non-zero test on period shapes
        /// this command.
        /// </summary>
        private bool SendPASHS_PPS_TTT(SerialPort stream, int period)
        {
            if (stream.IsOpen)
            {
                if (period == 0)
                {
                    stream.Write("$PASHS,PHE,R\r\n");
                }
                else
                {
                    stream.Write("$PASHS,PHE,R,TST\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,PPS failed (TTT). COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,AST".
        /// </summary>
        private bool SendPASHQ_AST(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,AST\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,AST failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,ETH".
        /// </summary>
        private bool SendPASHQ_ETH(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,ETH\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,ETH failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Chooses between "$PASHS,BCN,ON" and "$PASHS,BCN,OFF".
        /// </summary>
        private bool SendPASHS_BCN(SerialPort stream, bool enable)
        {
            if (stream.IsOpen)
            {
                if (enable)
                {
                    stream.Write("$PASHS,BCN,ON\r\n");
                }
                else
                {
                    stream.Write("$PASHS,BCN,OFF\r\n");
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,BCN failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Frequency and bitrate are written only for mode "MAN".
        /// </summary>
        private bool SendPASHS_BCN_PAR(SerialPort stream, string mode, double frequency = 0, int bitrate = 0)
        {
            if (stream.IsOpen)
            {
                if (mode == "MAN")
                {
                    // InvariantCulture keeps '.' as the decimal separator in any locale. For
                    // example, 300.5 is written as "300.5", not "300,5", which would split into
                    // two comma-separated fields.
                    stream.Write(String.Format("$PASHS,BCN,PAR,MOD,{0},FRQ,{1},BRT,{2}\r\n", mode, frequency.ToString(System.Globalization.CultureInfo.InvariantCulture), bitrate));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,BCN,PAR,MOD,{0}\r\n", mode));
                }
                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,BCN,MOD failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,BCN".
        /// </summary>
        private bool SendPASHQ_BCN(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,BCN\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,BCN failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,MSS", whose reply is checked for "$GPMSS".
        /// </summary>
        private bool SendPASHQ_MSS(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,MSS\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,MSS failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// Writes the fixed query "$PASHQ,GGA", whose reply is checked for "$GPGGA".
        /// </summary>
        private bool SendPASHQ_GGA(SerialPort stream)
        {
            if (stream.IsOpen)
            {
                stream.Write("$PASHQ,GGA\r\n");

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHQ,GGA failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// The product form adds a fixed trailing ",1" after the two passwords and the serial
        /// number.
        /// </summary>
        private bool SendPASHS_TST_SSN(SerialPort stream, string password1, string password2, string serialNumber, bool isProduct)
        {
            if (stream.IsOpen)
            {
                if (isProduct)
                {
                    stream.Write(String.Format("$PASHS,TST,SSN,{0},{1},{2},1\r\n", password1, password2, serialNumber));
                }
                else
                {
                    stream.Write(String.Format("$PASHS,TST,SSN,{0},{1},{2}\r\n", password1, password2, serialNumber));
                }

                MyErrorMessage = "";
                myCommandStatus = CommandStatusEnum.Sent;
                myAnswerLength = 0;

                return true;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Send $PASHS,TST,SSN failed. COM is closed.");
                return false;
            }
        }
        #endregion
    }
}
