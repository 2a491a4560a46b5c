/*
 * Translates between a receiver's product type, its numeric model ID and the strings the loader
 * uses for it: display names, short identifiers, path segments, upgrade archive patterns and
 * prefixes, serial-derived wireless names, CSV prefixes and download pages. Two independent keys
 * are in use: the nested ProductTypesEnum, and the model ID constants 0 to 5, which
 * GetProductEnum(int) maps onto that enum. Every method is a static lookup that reads only its
 * arguments and the constants, so calls can be made in any order. Apart from GetBluetoothName,
 * unknown input does not throw; it yields an empty string, a catch-all value, false or
 * ProductTypesEnum.NONE.
 */
using System;

/*
    This is the constant file for the receiver. 
    It contains util methods & struct.
 */
namespace CommonLoader
{
    /// <summary>
    /// Several methods here form pairs that must stay in step: GetProductEnum(string) parses the
    /// strings produced by GetProductName(ProductTypesEnum), and GetProductEnumWithRIDName parses
    /// those produced by GetRIDName. Changing a literal on one side needs the same change on the
    /// other.
    /// </summary>
    public class Receiver
    {
        /// <summary>
        /// Model IDs are numbered separately from ProductTypesEnum: ModelSP80Serie is 0 while
        /// ProductTypesEnum.SP80 is 7. Never cast one to the other; convert with
        /// GetProductEnum(int).
        /// </summary>
        public const int ModelSP80Serie = 0;       // SP82,SP85 
        public const int ModelSP60Serie = 1;       // SP62,SP65  
        public const int ModelBP4Serie = 2;        // BP4
        public const int ModelR4sSerie = 3;        // SPR3
        public const int ModelMPS865Serie = 4;     // MPS865
        public const int ModelSPS785Serie = 5;     // SPS785

        // Common PartNumber
        public static string[] CommonPartNumber = new string[] { "", "97768", "106960", "104234", "101861", 
            "114038", "116377","94334", "112436", "201865", "108701", "114038", "", "" };


        /// <summary>
        /// Display name for a product, with BP4 shown as "SP90m". Any member without a case, NONE
        /// included, gives an empty string.
        /// </summary>
        public static string GetProductName(ProductTypesEnum productType)
        {
            switch (productType)
            {
                case ProductTypesEnum.MBOne:
                    return "MB-One";
                case ProductTypesEnum.MBTwo:
                    return "MB-Two";
                case ProductTypesEnum.SP60:
                    return "SP60";
                case ProductTypesEnum.SMAXGEO:
                    return "S-Max GEO";
                case ProductTypesEnum.R4s:
                    return "R4s";
                case ProductTypesEnum.SPS785:
                    return "SPS785";
                case ProductTypesEnum.SP80:
                    return "SP80";
                case ProductTypesEnum.BP4:
                    return "SP90m";
                case ProductTypesEnum.MPS865:
                    return "MPS865";
                case ProductTypesEnum.FAZA2:
                    return "FAZA2";
                case ProductTypesEnum.R4sLE:
                    return "R4s LE";
                case ProductTypesEnum.PM700:
                    return "ProMark700";
                case ProductTypesEnum.MM300:
                    return "MM300";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Comparison is exact and case-sensitive, so "sp60", "SP60 " or null all fall through to
        /// NONE. For every member except NONE, passing in GetProductName's output returns the same
        /// member; for example, "SP90m" gives BP4.
        /// </summary>
        public static ProductTypesEnum GetProductEnum(string productName)
        {
            if (productName == "MB-One")
                return ProductTypesEnum.MBOne;
            else if (productName == "MB-Two")
                return ProductTypesEnum.MBTwo;
            else if (productName == "SP60")
                return ProductTypesEnum.SP60;
            else if (productName == "S-Max GEO")
                return ProductTypesEnum.SMAXGEO;
            else if (productName == "R4s")
                return ProductTypesEnum.R4s;
            else if (productName == "SPS785")
                return ProductTypesEnum.SPS785;
            else if (productName == "SP80")
                return ProductTypesEnum.SP80;
            else if (productName == "SP90m")
                return ProductTypesEnum.BP4;
            else if (productName == "MPS865")
                return ProductTypesEnum.MPS865;
            else if (productName == "FAZA2")
                return ProductTypesEnum.FAZA2;
            else if (productName == "R4s LE")
                return ProductTypesEnum.R4sLE;
            else if (productName == "ProMark700")
                return ProductTypesEnum.PM700;
            else if (productName == "MM300")
                return ProductTypesEnum.MM300;
            else
                return ProductTypesEnum.NONE;
        }

        /// <summary>
        /// Short identifiers, all in upper case. PM700 and MM300 have no case and get an empty
        /// string, like NONE, so GetProductEnumWithRIDName cannot recover them.
        /// </summary>
        public static string GetRIDName(ProductTypesEnum productType)
        {
            switch (productType)
            {
                case ProductTypesEnum.MBOne:
                    return "MB1";
                case ProductTypesEnum.MBTwo:
                    return "MB2";
                case ProductTypesEnum.SP60:
                    return "SP60";
                case ProductTypesEnum.SMAXGEO:
                    return "SMAX";
                case ProductTypesEnum.R4s:
                    return "R4S";
                case ProductTypesEnum.SPS785:
                    return "SPS785";
                case ProductTypesEnum.SP80:
                    return "SP80";
                case ProductTypesEnum.BP4:
                    return "SP90M";
                case ProductTypesEnum.MPS865:
                    return "MPS865";
                case ProductTypesEnum.FAZA2:
                    return "FAZA2";
                case ProductTypesEnum.R4sLE:
                    return "R4SLE";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of GetRIDName, exact and case-sensitive: "SP90M" maps to BP4, while "sp90m" or
        /// an empty string gives NONE.
        /// </summary>
        public static ProductTypesEnum GetProductEnumWithRIDName(string ridName)
        {
            if (ridName == "MB1")
                return ProductTypesEnum.MBOne;
            else if (ridName == "MB2")
                return ProductTypesEnum.MBTwo;
            else if (ridName == "SP60")
                return ProductTypesEnum.SP60;
            else if (ridName == "SMAX")
                return ProductTypesEnum.SMAXGEO;
            else if (ridName == "R4S")
                return ProductTypesEnum.R4s;
            else if (ridName == "SPS785")
                return ProductTypesEnum.SPS785;
            else if (ridName == "SP80")
                return ProductTypesEnum.SP80;
            else if (ridName == "SP90M")
                return ProductTypesEnum.BP4;
            else if (ridName == "MPS865")
                return ProductTypesEnum.MPS865;
            else if (ridName == "FAZA2")
                return ProductTypesEnum.FAZA2;
            else if (ridName == "R4SLE")
                return ProductTypesEnum.R4sLE;
            else
                return ProductTypesEnum.NONE;
        }

        /// <summary>
        /// Parses the spelling of the enum member names themselves, for example "BP4" rather than
        /// the display "SP90m". NONE, PM700 and MM300 are not recognized and yield NONE.
        /// </summary>
        public static ProductTypesEnum GetProductEnumWithProductTypeString(string productTypeString)
        {
            if (productTypeString == "MBOne")
                return ProductTypesEnum.MBOne;
            else if (productTypeString == "MBTwo")
                return ProductTypesEnum.MBTwo;
            else if (productTypeString == "SP80")
                return ProductTypesEnum.SP80;
            else if (productTypeString == "SP60")
                return ProductTypesEnum.SP60;
            else if (productTypeString == "SMAXGEO")
                return ProductTypesEnum.SMAXGEO;
            else if (productTypeString == "R4s")
                return ProductTypesEnum.R4s;
            else if (productTypeString == "SPS785")
                return ProductTypesEnum.SPS785;
            else if (productTypeString == "BP4")
                return ProductTypesEnum.BP4;
            else if (productTypeString == "MPS865")
                return ProductTypesEnum.MPS865;
            else if (productTypeString == "FAZA2")
                return ProductTypesEnum.FAZA2;
            else if (productTypeString == "R4sLE")
                return ProductTypesEnum.R4sLE;
            else
                return ProductTypesEnum.NONE;
        }

        /// <summary>
        /// Returns a segment that starts with a backslash, so it can be appended directly to a
        /// parent path. For example, BP4 gives "\\SP90M" in source, which is a single backslash at
        /// run time. Unmatched members, NONE included, share the "\\UNK" segment rather than an
        /// empty one.
        /// </summary>
        public static string GetSubRegisteryPath(ProductTypesEnum productType)
        {
            switch (productType)
            {
                case ProductTypesEnum.MBOne:
                    return "\\MB1";
                case ProductTypesEnum.MBTwo:
                    return "\\MB2";
                case ProductTypesEnum.SP60:
                    return "\\SP60";
                case ProductTypesEnum.SMAXGEO:
                    return "\\SMAXGEO";
                case ProductTypesEnum.R4s:
                    return "\\R4s";
                case ProductTypesEnum.SPS785:
                    return "\\SPS785";
                case ProductTypesEnum.SP80:
                    return "\\SP80";
                case ProductTypesEnum.BP4:
                    return "\\SP90M";
                case ProductTypesEnum.MPS865:
                    return "\\MPS865";
                case ProductTypesEnum.FAZA2:
                    return "\\FAZA2";
                case ProductTypesEnum.R4sLE:
                    return "\\R4sLE";
                case ProductTypesEnum.PM700:
                    return "\\PM700";
                case ProductTypesEnum.MM300:
                    return "\\MM300";
                default:
                    return "\\UNK";
            }
        }

        /// <summary>
        /// Wildcard pattern for a product's upgrade archives; the default "*.tar" matches every
        /// archive. R4sLE shares "r4s*.tar" with R4s, so the filter for either one also picks up
        /// the other's files.
        /// </summary>
        public static string GetTarFilterName(ProductTypesEnum productType)
        {
            switch (productType)
            {
                case ProductTypesEnum.MBOne:
                    return "mb1*.tar";
                case ProductTypesEnum.MBTwo:
                    return "mb2*.tar";
                case ProductTypesEnum.SP60:
                    return "sp60*.tar";
                case ProductTypesEnum.SMAXGEO:
                    return "smaxgeo*.tar";
                case ProductTypesEnum.R4s:
                    return "r4s*.tar";
                case ProductTypesEnum.SPS785:
                    return "sps785*.tar";
                case ProductTypesEnum.SP80:
                    return "sp80*.tar";
                case ProductTypesEnum.BP4:
                    return "sp90m*.tar";
                case ProductTypesEnum.MPS865:
                    return "mps865*.tar";
                case ProductTypesEnum.FAZA2:
                    return "faza2*.tar";
                case ProductTypesEnum.R4sLE:
                    return "r4s*.tar";
                default:
                    return "*.tar";
            }
        }

        /// <summary>
        /// Leading part of an archive name, ending in "_v". Each non-empty prefix begins with the
        /// text before the star in GetTarFilterName for the same member, so a name built from it
        /// that ends in ".tar" passes that filter. R4sLE reuses the R4s prefix, and PM700, MM300
        /// and NONE get an empty string.
        /// </summary>
        public static string GetTarFileName(ProductTypesEnum productType)
        {
            switch (productType)
            {
                case ProductTypesEnum.MBOne:
                    return "mb1_upgrade_v";
                case ProductTypesEnum.MBTwo:
                    return "mb2_upgrade_v";
                case ProductTypesEnum.SP60:
                    return "sp60_upgrade_v";
                case ProductTypesEnum.SMAXGEO:
                    return "smaxgeo_upgrade_v";
                case ProductTypesEnum.SPS785:
                    return "sps785_upgrade_v";
                case ProductTypesEnum.R4s:
                    return "r4s_upgrade_v";
                case ProductTypesEnum.SP80:
                    return "sp80_upgrade_v";
                case ProductTypesEnum.BP4:
                    return "sp90m_upgrade_v";
                case ProductTypesEnum.MPS865:
                    return "mps865_upgrade_v";
                case ProductTypesEnum.FAZA2:
                    return "faza2_upgrade_v";
                case ProductTypesEnum.R4sLE:
                    return "r4s_upgrade_v";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Groups BP4, MPS865 and FAZA2 into one family. The model-ID counterpart
        /// IsReceiverModelTypeBP4 has no FAZA2 case, because FAZA2 has no model ID constant.
        /// </summary>
        public static bool IsReceiverTypeBP4(ProductTypesEnum productType)
        {
            if (productType == ProductTypesEnum.BP4
                || productType == ProductTypesEnum.MPS865
                || productType == ProductTypesEnum.FAZA2
                )
                return true;
            
            return false;
        }

        /// <summary>
        /// SP60-family products. SP80, MBOne, MBTwo, PM700, MM300 and NONE belong to neither this
        /// family nor the BP4 family.
        /// </summary>
        public static bool IsReceiverTypeSP60(ProductTypesEnum productType)
        {
            if (productType == ProductTypesEnum.SP60
                || productType == ProductTypesEnum.SMAXGEO
                || productType == ProductTypesEnum.SPS785
                || productType == ProductTypesEnum.R4s 
                || productType == ProductTypesEnum.R4sLE)
                return true;

            return false;
        }

        /// <summary>
        /// Derives the wireless device name from the serial number. A null serial throws
        /// NullReferenceException in the two slicing branches, while the formatting-only branches
        /// render null as an empty string.
        /// </summary>
        public static string GetBluetoothName(ProductTypesEnum productType, string serialNumber)
        {
            switch (productType)
            {
                case ProductTypesEnum.SP60:
                case ProductTypesEnum.SMAXGEO:
                case ProductTypesEnum.SP80:
                    // These branches read the characters at indexes 2-3 and 6-9, so the serial
                    // needs at least 10 characters or the string constructor throws
                    // ArgumentOutOfRangeException. For example, "AB12CD3456" gives "SP_123456".
                    char[] spArray = serialNumber.ToCharArray();
                    return String.Format("SP_{0}{1}", new string(spArray, 2, 2), new string(spArray, 6, 4));
                case ProductTypesEnum.BP4:
                case ProductTypesEnum.FAZA2:
                    // Same slicing as above, but prefixed with the display name, so BP4 with
                    // "AB12CD3456" gives "SP90m_123456".
                    char[] bpArray = serialNumber.ToCharArray();
                    return String.Format("{0}_{1}{2}", GetProductName(productType), new string(bpArray, 2, 2), new string(bpArray, 6, 4));
                case ProductTypesEnum.R4s:
                case ProductTypesEnum.SPS785:
                case ProductTypesEnum.MPS865:
                    // Embeds the whole serial with no length requirement, for example
                    // "R4s,1234:Brimeto".
                    return String.Format("{0},{1}:Brimeto", GetProductName(productType), serialNumber);
                // Uses the literal "R4sLE" rather than GetProductName's "R4s LE", so this name
                // contains no space.
                case ProductTypesEnum.R4sLE:
                    return String.Format("R4sLE,{0}:Brimeto", serialNumber);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Model-ID form of the BP4 family test, true only for ModelBP4Serie (2) and
        /// ModelMPS865Serie (4).
        /// </summary>
        public static bool IsReceiverModelTypeBP4(int modelID)
        {
            if (modelID == ModelBP4Serie
                || modelID == ModelMPS865Serie)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for model IDs 1, 3 and 5. ModelSP80Serie (0) is in neither family, matching the
        /// ProductTypesEnum tests.
        /// </summary>
        public static bool IsReceiverModelTypeSP60(int modelID)
        {
            if (modelID == ModelSP60Serie
                || modelID == ModelR4sSerie
                || modelID == ModelSPS785Serie)
                return true;

            return false;
        }

        /// <summary>
        /// Model name with a " GNSS" suffix; ModelBP4Serie gives "SP90 GNSS", and IDs outside 0-5
        /// give an empty string.
        /// </summary>
        public static string GetModelName(int modelID)
        {
            if (modelID == ModelSP80Serie)
            {
                return "SP80 GNSS";
            }
            else if (modelID == ModelSP60Serie)
            {
                return "SP60 GNSS";
            }
            else if (modelID == ModelBP4Serie)
            {
                return "SP90 GNSS";
            }
            else if (modelID == ModelR4sSerie)
            {
                return "R4s GNSS";
            }
            else if (modelID == ModelMPS865Serie)
            {
                return "MPS865 GNSS";
            }
            else if (modelID == ModelSPS785Serie)
            {
                return "SPS785 GNSS";
            }

            return "";
        }

        /// <summary>
        /// Maps a model ID to ProductTypesEnum; for example, 2 gives BP4, whose enum value is 8.
        /// Unknown IDs give NONE, and only six members can be reached this way.
        /// </summary>
        public static ProductTypesEnum GetProductEnum(int modelID)
        {
            if (modelID == ModelSP80Serie)
            {
                return Receiver.ProductTypesEnum.SP80;
            }
            else if (modelID == ModelSP60Serie)
            {
                return Receiver.ProductTypesEnum.SP60;
            }
            else if (modelID == ModelBP4Serie)
            {
                return Receiver.ProductTypesEnum.BP4;
            }
            else if (modelID == ModelR4sSerie)
            {
                return Receiver.ProductTypesEnum.R4s;
            }
            else if (modelID == ModelMPS865Serie)
            {
                return Receiver.ProductTypesEnum.MPS865;
            }
            else if (modelID == ModelSPS785Serie)
            {
                return Receiver.ProductTypesEnum.SPS785;
            }

            return Receiver.ProductTypesEnum.NONE;
        }

        /// <summary>
        /// The strings here differ from the enum overload: ID 2 gives "SP90" while
        /// ProductTypesEnum.BP4 gives "SP90m", so GetProductEnum(string) maps "SP90" to NONE.
        /// </summary>
        public static string GetProductName(int modelID)
        {
            if (modelID == ModelSP80Serie)
            {
                return "SP80";
            }
            else if (modelID == ModelSP60Serie)
            {
                return "SP60";
            }
            else if (modelID == ModelBP4Serie)
            {
                return "SP90";
            }
            else if (modelID == ModelR4sSerie)
            {
                return "R4s";
            }
            else if (modelID == ModelMPS865Serie)
            {
                return "MPS865";
            }
            else if (modelID == ModelSPS785Serie)
            {
                return "SPS785";
            }

            return "";
        }

        /// <summary>
        /// True only for SP80, BP4, MPS865 and FAZA2; every other member, NONE included, gives
        /// false.
        /// </summary>
        public static bool IsOLEDScreen(ProductTypesEnum productType)
        {
            switch (productType)
            {
                case ProductTypesEnum.MBOne:
                case ProductTypesEnum.MBTwo:
                case ProductTypesEnum.SP60:
                case ProductTypesEnum.SMAXGEO:
                case ProductTypesEnum.R4s:
                case ProductTypesEnum.SPS785:
                case ProductTypesEnum.R4sLE:
                case ProductTypesEnum.PM700:
                case ProductTypesEnum.MM300:
                    return false;
                case ProductTypesEnum.SP80:
                case ProductTypesEnum.BP4:
                case ProductTypesEnum.MPS865:
                case ProductTypesEnum.FAZA2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// CSV file-name prefix for each model. SP80 uses "SP80V2" and BP4 uses "SP90M"; other IDs
        /// give an empty string.
        /// </summary>
        public static string GetcsvFilePrefix(int modelID)
        {
            if (modelID == ModelSP80Serie)
            {
                return "SP80V2";
            }
            else if (modelID == ModelSP60Serie)
            {
                return "SP60";
            }
            else if (modelID == ModelBP4Serie)
            {
                return "SP90M";
            }
            else if (modelID == ModelR4sSerie)
            {
                return "R4S";
            }
            else if (modelID == ModelMPS865Serie)
            {
                return "MPS865";
            }
            else if (modelID == ModelSPS785Serie)
            {
                return "SPS785";
            }

            return "";
        }

        /// <summary>
        /// get DownloadURL
        /// </summary>
        /// <param name="modelID"></param>
        /// <returns></returns>
        public static string GetPredefinedDownloadFirmwareURL(int modelID)
        {
            // Each of the six model IDs has its own fixed page. Any other ID falls through to an
            // empty string, which callers should test for before use.
            if (modelID == ModelSP60Serie)
            {
                return "http://partners.gnss-vendor.example/ShowContent.asp?C=113884";
            }
            else if (modelID == ModelSP80Serie)
            {
                return "http://partners.gnss-vendor.example/ShowContent.asp?C=103056";
            }
            else if (modelID == ModelBP4Serie)
            {
                return "http://partners.gnss-vendor.example/ShowContent.asp?C=122080&frame=true&sync=true";
            }
            else if (modelID == ModelR4sSerie)
            {
                return "http://surveypartners.survey-vendor.example/ShowContent.asp?C=124697";
            }
            else if (modelID == ModelMPS865Serie)
            {
                return "http://heavycivilpartners.survey-vendor.example/ShowContent.asp?C=127070\t";
            }
            else if (modelID == ModelSPS785Serie)
            {
                return "http://heavycivilpartners.survey-vendor.example/ShowContent.asp?C=127071";
            }
            
            return "";
        }

        /// <summary>
        /// Members take implicit values from 0 in declaration order. NONE is 0 and is the not-found
        /// result of every string and model-ID lookup above; inserting a member before the end
        /// renumbers all later ones.
        /// </summary>
        public enum ProductTypesEnum
        {
            NONE,
            MBOne,
            MBTwo,
            SP60,
            SMAXGEO,
            R4s,
            SPS785,
            SP80,
            /// <summary>
            /// This is SP90 for sure-blazer project internal name.
            /// </summary>
            BP4,
            MPS865,
            FAZA2,
            R4sLE,
            PM700,
            MM300,
        }

        /// <summary>
        /// Values are implicit, starting with Spectra at 0.
        /// </summary>
        public enum BrandTypesEnum
        {
            Spectra,
            Brimeto,
            RNG
        }

        /// <summary>
        /// Unknown is 0, so a default-initialized field of this type reads as Unknown.
        /// </summary>
        public enum SerialPortTypesEnum
        {
            Unknown,
            Serial,
            Bluetooth,
            USB
        }
    }


}
