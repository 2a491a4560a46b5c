/*
 * Shared names for the upgrade loader: the temporary folder and the file names that
 * ProcessUpgradeFileBin writes extracted firmware images to, the possible upgrade-type outcomes,
 * and the callback shapes for an integer progress value and received text.
 */
namespace CommonLoader
{
    public static class Constants
    {
        // Constante de chaine de caractere
        public const string LogUpgradeFileName = "Loader";
        /// <summary>
        /// The firmware names are the output files of ProcessUpgradeFileBin.
        /// </summary>
        public const string TemporaryFolder = "FWLoader";
        public const string FirmwareMSLName = "FWMSL.bin";
        public const string FirmwareBDName = "FWBD.timg";
        public const string WarrantyFileName = "W0Option.txt";
        public const string OptionsFileName = "Options.txt";

        public const string OptionKeyToDelete = "0000000000000";
        
        /// <summary>
        /// Failed is the value ProcessUpgradeFileBin starts with and returns whenever parsing
        /// fails.
        /// </summary>
        public enum DCOLUpgradeType
        {
            Failed,
            MSL,
            BD,
            MSLAndBD
        };
    }

    public delegate void OnReportProgressCallback(int progress);
    public delegate void OnSetDataReceivedCallback(string message);
}
