/*
 * Builds and sends sentences over a serial port to configure a radio. Each public method either
 * sends a fixed sentence or builds a binary parameter block, hex-encodes it into a
 * "$PASHS,RDP,PCC,D,XDL,..." sentence, and passes it to RequestSendCommand. RequestSendCommand
 * clears the shared answer buffer, writes through SendCommand, and waits with the inherited
 * GetAnswer. It reports OK only if the reply contains the expected text. Every binary block starts
 * with a 0x01 param ID and a token byte, and ends with a checksum from ComputeChecksum.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;

namespace CommonLoader
{
    /// <summary>
    /// Uses the answer buffer, error message, status fields and GetAnswer from Commands, and
    /// reports send and reply failures as CommandResultsEnum values.
    /// </summary>
    public class CommandsXDLRadio : Commands
    {
        /// <summary>
        /// These numbers are local indices, not wire values: SetCountryCode and RequestCountryCode
        /// translate them to and from the bytes 0x01, 0x03, 0x09 and 0x0B.
        /// </summary>
        public enum CountryCodeEnum
        {
            RestOfWorld = 0,
            CanAustNZE = 1,
            Europe = 2,
            USA = 3
        };

        /// <summary>
        /// Each member's numeric value equals the byte SetPowerLimit writes, so Watt_8 = 5 goes out
        /// as 0x05.
        /// </summary>
        public enum PowerLimitEnum
        {
            Watt_0_1 = 0,
            Watt_0_5 = 1,
            Watt_1 = 2,
            Watt_2 = 3,
            Watt_4 = 4,
            Watt_8 = 5,
            Watt_16 = 6,
            Watt_25 = 7,
            Watt_35 = 8
        };

        /// <summary>
        /// As with power limits, each member's value equals the byte SetChannelBandwidth writes,
        /// e.g. B_12_5_KHz goes out as 0x01.
        /// </summary>
        public enum ChannelBandwidthEnum
        {
            B_25_KHz = 0,
            B_12_5_KHz = 1,
            B_6_25_KHz = 2
        };

        /// <summary>
        /// Every enum member has an entry, so indexing with any defined member finds a display
        /// string.
        /// </summary>
        public static readonly Dictionary<CountryCodeEnum, string> CountryCodeString = new Dictionary<CountryCodeEnum, string> { 
            { CountryCodeEnum.RestOfWorld, "Rest of World" },
			{ CountryCodeEnum.CanAustNZE, "Canada/Australia/New Zealand" }, 
			{ CountryCodeEnum.Europe, "Europe" },
			{ CountryCodeEnum.USA, "USA" } 
		};

        public static readonly Dictionary<PowerLimitEnum, string> PowerLimitString = new Dictionary<PowerLimitEnum, string> { 
            { PowerLimitEnum.Watt_0_1, "0.1 W" },
			{ PowerLimitEnum.Watt_0_5, "0.5 W" }, 
			{ PowerLimitEnum.Watt_1, "1 W" }, 
			{ PowerLimitEnum.Watt_2, "2 W" }, 
            { PowerLimitEnum.Watt_4, "4 W" }, 
			{ PowerLimitEnum.Watt_8, "8 W" }, 
			{ PowerLimitEnum.Watt_16, "16 W" }, 
			{ PowerLimitEnum.Watt_25, "25 W" }, 
            { PowerLimitEnum.Watt_35, "35 W" }
		};

        public static readonly Dictionary<ChannelBandwidthEnum, string> ChannelBandwidthString = new Dictionary<ChannelBandwidthEnum, string> { 
            { ChannelBandwidthEnum.B_25_KHz, "25 KHz" },
			{ ChannelBandwidthEnum.B_12_5_KHz, "12.5 KHz" }, 
            { ChannelBandwidthEnum.B_6_25_KHz, "6.25 KHz" }
		};

        public CommandResultsEnum EnterCommandMode(SerialPort serialPort, bool isCancel)
        {
            // This is the only fixed command that waits for "$PASHR,ACK", the same text
            // RequestSendCommand uses by default; the others wait for "$PASHR,RDP".
            return this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,CMD,D\r\n", "$PASHR,ACK");
        }

        public CommandResultsEnum EnterDealerMode(SerialPort serialPort, bool isCancel)
        {
            return this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,c4,4,014401ba\r\n", "$PASHR,RDP");
        }

        /// <summary>
        /// Sends one of two fixed sentences depending on isWarmReset, then always sends a parameter
        /// query.
        /// </summary>
        public CommandResultsEnum LeaveCommandMode(SerialPort serialPort, bool isCancel, bool isWarmReset)
        {
            CommandResultsEnum result = CommandResultsEnum.OK;

            if (isWarmReset)
            {
                result = this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d01e1\r\n", "$PASHR,RDP");
            }
            else
            {
                result = this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9d,4,011d00e2\r\n", "$PASHR,RDP");
            }

            // The result of the reset sentence is overwritten here, so the caller receives the
            // status of this query.
            result = this.RequestSendCommand(serialPort, isCancel, "$PASHQ,RDP,PAR,D\r\n", "$PASHR,RDP");

            return result;
        }

        public CommandResultsEnum SaveConfiguration(SerialPort serialPort, bool isCancel)
        {
            return this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,9e,4,011ee1\r\n", "$PASHR,RDP");
        }

        public CommandResultsEnum RequestCountryCode(SerialPort serialPort, bool isCancel, ref CountryCodeEnum countryCode)
        {
            String[] answerFields;
            Byte[] binaryCommand;
            // On success, the reply bytes are left in the inherited answer buffer, and the parsing
            // below reads them from there.
            CommandResultsEnum result = this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,f0,4,0170226d\r\n", "$PASHR,RDP");

            if (result == CommandResultsEnum.OK)
            {
                String reply = System.Text.Encoding.UTF8.GetString(this.MyAnswer);
                // Splitting on both ',' and '*' also separates the trailing checksum text, so a
                // well-formed reply yields exactly 9 fields.
                answerFields = reply.Split(new Char[] { ',', '*' });

                // Field 6 is a byte count and field 7 the hex payload: a count of "4" requires 8
                // hex characters. This also guarantees StringToByteArray receives an even-length
                // string.
                if (answerFields.Length == 9 && answerFields[7].Length == Convert.ToInt32(answerFields[6]) * 2)
                {
                    binaryCommand = this.StringToByteArray(answerFields[7]);

                    // parse parameter value
                    switch ((Int32)binaryCommand[2])
                    {
                        case 0x01:
                            // countryCode is assigned only in these recognised cases; on any other
                            // return the caller's value is left as passed in.
                            countryCode = CountryCodeEnum.RestOfWorld;
                            break;
                        case 0x03:
                            countryCode = CountryCodeEnum.CanAustNZE;
                            break;
                        case 0x09:
                            countryCode = CountryCodeEnum.Europe;
                            break;
                        case 0x0B:
                            countryCode = CountryCodeEnum.USA;
                            break;
                        default:
                            // A payload byte outside the four known codes is treated as a
                            // malformed reply.
                            return CommandResultsEnum.BadAnswer;
                    }

                    return CommandResultsEnum.OK;
                }
                else
                {
                    return CommandResultsEnum.BadAnswer;
                }
            }
            else
            {
                return result;
            }
        }

        public CommandResultsEnum ConfigureCountryCode(SerialPort serialPort, bool isCancel, CountryCodeEnum countryCode)
        {
            Byte[] binaryCommand = new Byte[0];
            Int32 length = 0;

            length = this.SetCountryCode(countryCode, ref binaryCommand);

            // The block becomes lowercase hex without separators, as in ByteArrayToString; USA,
            // for example, produces "0170210b63".
            String command = String.Format("$PASHS,RDP,PCC,D,XDL,f0,4,{0}\r\n", BitConverter.ToString(binaryCommand).Replace("-", string.Empty).ToLower());
            return this.RequestSendCommand(serialPort, isCancel, command, "$PASHR,RDP");
        }

        public CommandResultsEnum ConfigurePowerLimitLevel(SerialPort serialPort, bool isCancel, PowerLimitEnum powerLimit)
        {
            Byte[] binaryCommand = new Byte[0];
            Int32 length = 0;

            length = this.SetPowerLimit(powerLimit, ref binaryCommand);

            // Uses the same sentence header as the country code; only the value-length byte inside
            // the block, 0x02 here, differs.
            String command = String.Format("$PASHS,RDP,PCC,D,XDL,f0,4,{0}\r\n", BitConverter.ToString(binaryCommand).Replace("-", string.Empty).ToLower());
            return this.RequestSendCommand(serialPort, isCancel, command, "$PASHR,RDP");
        }

        public CommandResultsEnum ConfigureChannekBandWidth(SerialPort serialPort, bool isCancel, ChannelBandwidthEnum channelBandwidth)
        {
            Byte[] binaryCommand = new Byte[0];
            Int32 length = 0;

            length = this.SetChannelBandwidth(channelBandwidth, ref binaryCommand);

            // The value-length byte inside the block is 0x04 here; the rest of the sentence
            // matches the other f0 commands.
            String command = String.Format("$PASHS,RDP,PCC,D,XDL,f0,4,{0}\r\n", BitConverter.ToString(binaryCommand).Replace("-", string.Empty).ToLower());
            return this.RequestSendCommand(serialPort, isCancel, command, "$PASHR,RDP");
        }

        public CommandResultsEnum SetCurrentChannelTo1(SerialPort serialPort, bool isCancel)
        {
            return this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,83,4,010301fb\r\n", "$PASHR,RDP");
        }

        public CommandResultsEnum DeleteFrequencyTable(SerialPort serialPort, bool isCancel)
        {
         return this.RequestSendCommand(serialPort, isCancel, "$PASHS,RDP,PCC,D,XDL,f0,4,017001ff8f\r\n", "$PASHR,RDP");
        }

        public CommandResultsEnum ConfigureTXFrequency(SerialPort serialPort, bool isCancel, Byte channel, UInt32 frequency)
        {
            Byte[] binaryCommand = new Byte[0];
            Int32 length = 0;

            length = this.SetTXFrequency(channel, frequency, ref binaryCommand);

            // TX sentences use field b7 and RX sentences use b9; the payload is the 8-byte block
            // from SetTXFrequency.
            String command = String.Format("$PASHS,RDP,PCC,D,XDL,b7,4,{0}\r\n", BitConverter.ToString(binaryCommand).Replace("-", string.Empty).ToLower());
            return this.RequestSendCommand(serialPort, isCancel, command, "$PASHR,RDP");
        }

        public CommandResultsEnum ConfigureRXFrequency(SerialPort serialPort, bool isCancel, Byte channel, UInt32 frequency)
        {
            Byte[] binaryCommand = new Byte[0];
            Int32 length = 0;

            length = this.SetRXFrequency(channel, frequency, ref binaryCommand);

            String command = String.Format("$PASHS,RDP,PCC,D,XDL,b9,4,{0}\r\n", BitConverter.ToString(binaryCommand).Replace("-", string.Empty).ToLower());
            return this.RequestSendCommand(serialPort, isCancel, command, "$PASHR,RDP");
        }

        /// <summary>
        /// All sends go through this method, so each call overwrites the shared answer buffer and
        /// command state.
        /// </summary>
        private CommandResultsEnum RequestSendCommand(SerialPort serialPort, bool isCancel, String command, String answer = "$PASHR,ACK")
        {
            // Clear the answer buffer
            for (Int32 i = 0; i < this.myAnswer.Length; i++)
            {
                this.myAnswer[i] = 0;
            }

            // A closed port is reported as SendFailed before any wait takes place.
            if (!this.SendCommand(serialPort, command))
            {
                return CommandResultsEnum.SendFailed;
            }

            // isCancel and 400 are passed unchanged to the inherited GetAnswer; a false result
            // becomes NoAnswer.
            if (this.GetAnswer(isCancel, 400))
            {
                String reply = System.Text.Encoding.UTF8.GetString(this.MyAnswer);

                // The match is by substring anywhere in the buffer. Because the buffer was zeroed
                // first, text left over from an earlier reply cannot satisfy it.
                if (!reply.Contains(answer))
                {
                    return CommandResultsEnum.BadAnswer;
                }
            }
            else
            {
                return CommandResultsEnum.NoAnswer;
            }

            return CommandResultsEnum.OK;
        }

        /// <summary>
        /// Returns true once the text has been written, not once the radio has replied.
        /// </summary>
        private bool SendCommand(SerialPort stream, String command)
        {
            if (stream.IsOpen)
            {
                stream.Write(command);

                // The error message, status and answer length are reset after the write, so
                // GetAnswer starts from a fresh state for this command.
                this.MyErrorMessage = "";
                this.myCommandStatus = CommandStatusEnum.Sent;
                this.myAnswerLength = 0;

                return true;
            }
            else
            {
                // Only a debug trace is written here; the caller turns the false result into
                // SendFailed.
                System.Diagnostics.Debug.WriteLine(String.Format("Send command {0} failed. COM is closed.", command));
                return false;
            }
        }

        /// <summary>
        /// Sums bytes 1 up to length-1, skipping the param ID at index 0, then returns the one's
        /// complement of the 8-bit sum.
        /// </summary>
        private Byte ComputeChecksum(Byte[] binaryCommand, Int32 length)
        {
            Byte checksum = 0;

            // compute the sum from the id to the length excluded
            for (Int32 i = 1; i < length; i++)
            {
                // The cast to Byte wraps the sum modulo 256; for example, 0xF0 + 0x20 becomes
                // 0x10.
                checksum = (Byte)(checksum + binaryCommand[i]);
            }

            // take the complementary 
            return (Byte)(0xFF - checksum);
        }

        /// <summary>
        /// Converts bytes to lowercase hex with no separators, e.g. {0x01, 0xAB} becomes "01ab".
        /// </summary>
        private String ByteArrayToString(Byte[] ba)
        {
            String hex = BitConverter.ToString(ba);
            return hex.Replace("-", string.Empty).ToLower();
        }

        /// <summary>
        /// Reads two hex characters per byte, so "0170" becomes {0x01, 0x70}. An odd-length string
        /// makes the last Substring call throw.
        /// </summary>
        private Byte[] StringToByteArray(String hex)
        {
            Int32 NumberChars = hex.Length;
            Byte[] bytes = new Byte[NumberChars / 2];

            for (Int32 i = 0; i < NumberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }

            return bytes;
        }


        /// <summary>
        /// Fills a 5-byte block and returns its length. For example, USA gives 01 70 21 0B, and the
        /// checksum is 0xFF - (0x70 + 0x21 + 0x0B) = 0xFF - 0x9C = 0x63.
        /// </summary>
        private Int32 SetCountryCode(CountryCodeEnum countryCode, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[5];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x70;

            // length param value
            binaryCommand[length++] = 0x21;

            // Any value other than the three named cases, including values outside the enum, is
            // encoded as 0x01, the same as RestOfWorld.
            switch (countryCode)
            {
                case CountryCodeEnum.CanAustNZE:
                    binaryCommand[length++] = 0x03;
                    break;

                case CountryCodeEnum.Europe:
                    binaryCommand[length++] = 0x09;
                    break;

                case CountryCodeEnum.USA:
                    binaryCommand[length++] = 0x0B;
                    break;

                case CountryCodeEnum.RestOfWorld:
                default:
                    binaryCommand[length++] = 0x01;

                    break;
            }

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            // The checksum line increments length before ComputeChecksum reads it. The sum
            // therefore covers indices 1 to 4, including the still-zero checksum slot, which adds
            // nothing. The returned 5 matches the array size.
            return length;
        }

        /// <summary>
        /// Same block layout as SetCountryCode, but with 0x02 in the value-length position. For
        /// Watt_8, the checksum is 0xFF - (0x70 + 0x02 + 0x05) = 0x88.
        /// </summary>
        private Int32 SetPowerLimit(PowerLimitEnum powerLimit, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[5];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x70;

            // length param value
            binaryCommand[length++] = 0x02;

            // Each case writes the member's own numeric value, which is what lets PowerLimitEnum
            // values double as wire bytes.
            switch (powerLimit)
            {
                case PowerLimitEnum.Watt_0_1:
                    binaryCommand[length++] = 0x00;
                    break;

                case PowerLimitEnum.Watt_0_5:
                    binaryCommand[length++] = 0x01;
                    break;

                case PowerLimitEnum.Watt_1:
                    binaryCommand[length++] = 0x02;
                    break;

                case PowerLimitEnum.Watt_2:
                    binaryCommand[length++] = 0x03;
                    break;

                case PowerLimitEnum.Watt_4:
                    binaryCommand[length++] = 0x04;
                    break;

                case PowerLimitEnum.Watt_8:
                    binaryCommand[length++] = 0x05;
                    break;

                case PowerLimitEnum.Watt_16:
                    binaryCommand[length++] = 0x06;
                    break;

                case PowerLimitEnum.Watt_25:
                    binaryCommand[length++] = 0x07;
                    break;

                case PowerLimitEnum.Watt_35:
                    binaryCommand[length++] = 0x08;
                    break;
            }

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            return length;
        }

        /// <summary>
        /// Same block layout with 0x04 in the value-length position. For B_6_25_KHz, the checksum
        /// is 0xFF - (0x70 + 0x04 + 0x02) = 0x89.
        /// </summary>
        private Int32 SetChannelBandwidth(ChannelBandwidthEnum bandwidth, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[5];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x70;

            // length param value
            binaryCommand[length++] = 0x04;

            switch (bandwidth)
            {
                case ChannelBandwidthEnum.B_25_KHz:
                    binaryCommand[length++] = 0x00;
                    break;

                case ChannelBandwidthEnum.B_12_5_KHz:
                    binaryCommand[length++] = 0x01;
                    break;

                case ChannelBandwidthEnum.B_6_25_KHz:
                    binaryCommand[length++] = 0x02;
                    break;
            }

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            // As in SetCountryCode, the checksum covers indices 1 to 4, and the returned length is
            // 5.
            return length;
        }

        /// <summary>
        /// Builds a 4-byte block of param ID, token 0x38, channel and checksum. For channel 2, the
        /// checksum is 0xFF - (0x38 + 0x02) = 0xC5.
        /// </summary>
        private Int32 GetTXFrequency(Byte channel, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[4];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x38;

            // channel
            binaryCommand[length++] = channel;

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            // length is 4 here; the checksum loop included the zero slot at index 3.
            return length;
        }

        /// <summary>
        /// Builds an 8-byte block: param ID, token 0x37, channel, a 4-byte frequency and a
        /// checksum.
        /// </summary>
        private Int32 SetTXFrequency(Byte channel, UInt32 frequency, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[8];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x37;

            // channel
            binaryCommand[length++] = channel;

            // The frequency is written most significant byte first, so 0x01020304 becomes 01 02 03
            // 04. With channel 1, the checksum is 0xFF - (0x37 + 0x01 + 0x0A) = 0xBD.
            binaryCommand[length++] = (Byte)((frequency >> 24) & 0xFF);
            binaryCommand[length++] = (Byte)((frequency >> 16) & 0xFF);
            binaryCommand[length++] = (Byte)((frequency >> 8) & 0xFF);
            binaryCommand[length++] = (Byte)((frequency >> 0) & 0xFF);

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            // Returns 8; the checksum covers indices 1 to 7, including the zero checksum slot.
            return length;
        }

        /// <summary>
        /// Builds the same 4-byte layout as GetTXFrequency, but with token 0x3a.
        /// </summary>
        private Int32 GetRXFrequency(Byte channel, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[4];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x3a;

            // channel
            binaryCommand[length++] = channel;

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            return length;
        }

        /// <summary>
        /// Builds the same 8-byte layout as SetTXFrequency, but with token 0x39.
        /// ConfigureRXFrequency sends it in a b9 sentence.
        /// </summary>
        private Int32 SetRXFrequency(Byte channel, UInt32 frequency, ref Byte[] binaryCommand)
        {
            binaryCommand = new Byte[8];
            Int32 length = 0;

            // param ID
            binaryCommand[length++] = 0x01;

            // param token ID
            binaryCommand[length++] = 0x39;

            // channel
            binaryCommand[length++] = channel;

            // Big-endian order as on the TX side, so frequency 0x0A0B0C0D is sent as 0A 0B 0C 0D.
            binaryCommand[length++] = (Byte)((frequency >> 24) & 0xFF);
            binaryCommand[length++] = (Byte)((frequency >> 16) & 0xFF);
            binaryCommand[length++] = (Byte)((frequency >> 8) & 0xFF);
            binaryCommand[length++] = (Byte)((frequency >> 0) & 0xFF);

            // compute and fill checksum
            binaryCommand[length++] = this.ComputeChecksum(binaryCommand, length);

            // Returns 8, matching the array size, so all eight bytes are hex-encoded by the
            // caller.
            return length;
        }
    }
}
