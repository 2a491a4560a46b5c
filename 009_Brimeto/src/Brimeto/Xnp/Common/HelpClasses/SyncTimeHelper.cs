/*
 * Converts between DateTime values and TSyncTime, a pair of 32-bit words holding a Windows file
 * time in 100 ns ticks since 1601 UTC. Every TSyncTime built here gets the low word first and the
 * high word second, and SyncTimeToTicks rejoins them.
 */
using System;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public static class SyncTimeHelper
    {
        public static TSyncTime GetSyncTime()
        {
            // Now is local, but ToFileTimeUtc converts it to UTC before encoding.
            long dt = DateTime.Now.ToFileTimeUtc();
            return new TSyncTime((uint)(dt & 0xFFFFffff), (uint)((dt >> 32) & 0xFFFFffff));
        }

        public static DateTime SyncTimeToDateTime(TSyncTime syncTime)
        {
            try
            {
                return DateTime.FromFileTimeUtc(SyncTimeToTicks(syncTime));
            }
            catch (ArgumentOutOfRangeException)
            {
                // Tick counts outside the range FromFileTimeUtc accepts yield DateTime.MinValue
                // instead of an exception.
                return DateTime.MinValue;
            }
        }

        public static DateTime SyncTimeToLocalDateTime(TSyncTime syncTime)
        {
            var utcDt = SyncTimeToDateTime(syncTime);
            return utcDt.ToLocalTime();
        }

        public static TSyncTime LocalDateTimeToSyncTime(DateTime dateTime)
        {
            // ToFileTime converts a Local or Unspecified kind as local time before encoding; a
            // Utc kind is used as is.
            long dt = dateTime.ToFileTime();
            var high = (uint)((dt >> 32) & 0xFFFFffff);
            return new TSyncTime((uint)(dt & 0xFFFFffff), high);
        }

        public static string TimeWithFullResolution(TSyncTime syncTime)
        {
            return TimeWithFullResolution(SyncTimeToLocalDateTime(syncTime));
        }

        public static string TimeWithFullResolution(DateTime dateTime)
        {
            // The last field is the sub-second remainder in 100 ns ticks, padded to seven digits,
            // so 50 ms past 12:03:04 prints as 12:03:04.0500000.
            return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D7}", dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Ticks - (new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, 0)).Ticks);
        }

        public static long SyncTimeToTicks(TSyncTime syncTime)
        {
            // The uint casts make both halves widen without sign extension, so High 0x01D00000 and
            // Low 0x80000000 give 0x01D0000080000000.
            return ((long)(uint)syncTime.High << 32) | (uint)syncTime.Low;
        }

        public static TSyncTime TicksToSyncTime(long ticks)
        {
            return new TSyncTime((uint)(ticks & 0xFFFFffff), (uint)((ticks >> 32) & 0xFFFFffff));
        }
    }
}
