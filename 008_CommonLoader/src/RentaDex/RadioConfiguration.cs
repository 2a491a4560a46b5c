/*
 * Holds one radio configuration: a validity flag, class and band strings, a country code, power
 * limit and channel bandwidth from the CommandsXDLRadio enums, and a table of 32 transmit and
 * receive frequency pairs. The constructor fills every table slot with a zeroed
 * RadioFrequenciesTable, so callers can set entries by index without creating them first. Both
 * classes only store values and check none of them.
 */
using CommonLoader;

namespace RentaDex
{
    /// <summary>
    /// Stocke la configuration de carte radio passé par le fichier d'options. 
    /// </summary>
    class RadioConfiguration
    {
        /// <summary>
        /// Starts false and changes only through the setter.
        /// </summary>
        private bool myIsValid                                                 = false;
        private string myRadioClass                                            = "";
        /// <summary>
        /// Defaults used until the options set other values: RestOfWorld, Watt_2 and B_25_KHz.
        /// </summary>
        private CommandsXDLRadio.CountryCodeEnum myCountryCode                 = CommandsXDLRadio.CountryCodeEnum.RestOfWorld;
        private CommandsXDLRadio.PowerLimitEnum myRFPowerLevel                 = CommandsXDLRadio.PowerLimitEnum.Watt_2;
        private CommandsXDLRadio.ChannelBandwidthEnum myChannelBandwith        = CommandsXDLRadio.ChannelBandwidthEnum.B_25_KHz;
        private string myRFBand                                                = "";
        /// <summary>
        /// Fixed at 32 slots; the setter replaces the whole array, and the filled slots the
        /// constructor creates are lost if a caller passes a new array.
        /// </summary>
        private RadioFrequenciesTable[] myFrequenciesTable                     = new RadioFrequenciesTable[32];


        public bool MyIsValid
        {
            get { return myIsValid; }
            set { myIsValid = value; }
        }

        public string MyRadioClass
        {
            get { return myRadioClass; }
            set { myRadioClass = value; }
        }

        public CommandsXDLRadio.CountryCodeEnum MyCountryCode
        {
            get { return myCountryCode; }
            set { myCountryCode = value; }
        }

        /// <summary>
        /// Exposes the field myRFPowerLevel under the name MyRFPowerLimit.
        /// </summary>
        public CommandsXDLRadio.PowerLimitEnum MyRFPowerLimit
        {
            get { return myRFPowerLevel; }
            set { myRFPowerLevel = value; }
        }

        public CommandsXDLRadio.ChannelBandwidthEnum MyChannelBandwidth
        {
            get { return myChannelBandwith; }
            set { myChannelBandwith = value; }
        }

        public string MyRFBand
        {
            get { return myRFBand; }
            set { myRFBand = value; }
        }

        internal RadioFrequenciesTable[] MyFrequenciesTable
        {
            get { return myFrequenciesTable; }
            set { myFrequenciesTable = value; }
        }


        /// <summary>
        /// Creates an entry for each of the 32 slots so no element is null after construction.
        /// </summary>
        public RadioConfiguration()
        {
            for (int i=0; i < myFrequenciesTable.Length; i++)
            {
                myFrequenciesTable[i] = new RadioFrequenciesTable();
            }
        }
    }

    /// <summary>
    /// One transmit and receive frequency pair, both 0 until set; uint keeps them from being
    /// negative.
    /// </summary>
    class RadioFrequenciesTable
    {
        uint myTXFrequency = 0;
        uint myRXFrequency = 0;


        public uint MyTXFrequency
        {
            get { return myTXFrequency; }
            set { myTXFrequency = value; }
        }

        public uint MyRXFrequency
        {
            get { return myRXFrequency; }
            set { myRXFrequency = value; }
        }

    }
}
