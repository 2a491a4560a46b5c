namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Access levels of an instrument session; the byte value is the level that an access key
    /// is computed with.
    /// </summary>
    public enum InstrumentAccessLevel : byte
    {
        UserAccessLevel = 1,
        ForemanAccessLevel = 2,
        FactoryAccessLevel = 3,
    }
}
