/*
 * Callback signatures for an integer progress value and for result and status strings.
 */
namespace RentaDex
{
    public delegate void ProgressCallback(int value);
    public delegate void ResultCallback(string resultXML);
    public delegate void StatusCallback(string statusXML);
}
