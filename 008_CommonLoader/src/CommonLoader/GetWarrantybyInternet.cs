/*
 * Warranty lookup by product type and serial number; Get always returns false and leaves every ref
 * argument unchanged.
 */
using System.IO;

namespace CommonLoader
{
    public class GetWarrantybyInternet
    {
        public bool Get(TextWriter log, Receiver.ProductTypesEnum productType, string serialNumber, ref string partNumber, ref int year, ref int month, ref int day, ref string errorMessage)
        {
            return false;
        }
    }
}
