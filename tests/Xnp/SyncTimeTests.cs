/*
 * Checks that the sync-time helpers convert a UTC time to and from the instrument's sync format
 * and FILETIME ticks without losing any 100 ns ticks, format times at full resolution, and map the
 * all-ones value to DateTime.MinValue.
 */
using System;
using Brimeto.Core.CommonTypes;
using Brimeto.Xnp.Common.HelpClasses;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class SyncTimeTests
    {
        [Fact]
        public void ASyncTimeCarriesAUtcTimeToTheTick()
        {
            // The added 1234567 ticks give a fraction finer than milliseconds, so any rounding
            // would show.
            var utc = new DateTime(2026, 12, 14, 6, 7, 8, DateTimeKind.Utc).AddTicks(1234567);
            TSyncTime sync = SyncTimeHelper.LocalDateTimeToSyncTime(utc);

            Assert.Equal(utc.ToFileTimeUtc(), SyncTimeHelper.SyncTimeToTicks(sync));
            Assert.Equal(sync, SyncTimeHelper.TicksToSyncTime(utc.ToFileTimeUtc()));
            Assert.Equal(utc, SyncTimeHelper.SyncTimeToDateTime(sync));
            // The fraction prints with all seven digits, here .1234567.
            Assert.Equal("06:07:08.1234567", SyncTimeHelper.TimeWithFullResolution(utc));
            // Only a loose one-minute window is checked, since the current time cannot be
            // predicted exactly.
            Assert.InRange(SyncTimeHelper.SyncTimeToDateTime(SyncTimeHelper.GetSyncTime()), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.Equal(DateTime.MinValue, SyncTimeHelper.SyncTimeToDateTime(new TSyncTime(0xFFFFFFFF, 0xFFFFFFFF)));
        }
    }
}
