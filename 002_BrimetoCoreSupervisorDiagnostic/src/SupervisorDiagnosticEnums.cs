using System;

namespace Brimeto.Core.SupervisorDiagnostic
{
    #region enum Data Types.

    /// <summary>
    /// Test action asked for by PerformTestAction. Sent as a uint.
    /// </summary>
    public enum TestAction : uint
    {
        None = 0,
    }

    /// <summary>
    /// Reason given to SimulateShutdown (the same shutdown as battery-low-critical). Sent as a byte.
    /// </summary>
    public enum SimulateShutdownReason : byte
    {
        BatteryLowCritical = 1,
    }

    /// <summary>
    /// Status flags of the OneWire bus as seen during the scan at startup; AllOk when no flag is set. Sent as a uint.
    /// </summary>
    [Flags]
    public enum OneWireBusStatusFlags : uint
    {
        AllOk = 0,
    }

    #endregion
}
