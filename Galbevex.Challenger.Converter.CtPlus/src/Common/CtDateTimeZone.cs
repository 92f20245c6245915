/*
 * Resolves a panel's time zone, given as whole hours east of UTC, to the matching fixed-offset
 * IANA zone of the tz database: 0 is Etc/UTC, +10 is Etc/GMT-10 (the Etc names invert the sign).
 */
using NodaTime;

namespace Galbevex.Challenger.Converter.CtPlus.Common
{
    public static class CtDateTimeZone
    {
        public static DateTimeZone Create(int panelTimeZone)
        {
            var id = panelTimeZone == 0 ? "Etc/UTC" : $"Etc/GMT{-panelTimeZone:+0;-0}";
            return DateTimeZoneProviders.Tzdb[id];
        }
    }
}
