/*
 * Resolves an IANA zone ID to a Windows TimeZoneInfo using NodaTime's bundled Windows mapping,
 * then looks that Windows ID up on the local system.
 */
using NodaTime.TimeZones;
using NodaTime.TimeZones.Cldr;
using System;
using System.Linq;
using TimeZoneNotFoundException = System.TimeZoneNotFoundException;

namespace Galbevex.Challenger.Converter.C4.Common
{
	public class TzConvert
	{
		public static TimeZoneInfo IanaIdToWindowsTz(string ianaTimeZoneId)
        {
            var mapZones = TzdbDateTimeZoneSource.Default.WindowsMapping.MapZones;
            // Collects every TZDB ID whose canonical ID equals the input, ignoring case. An ID
            // that is not itself canonical matches nothing and leads to the
            // TimeZoneNotFoundException below.
            var mapZoneIds = TzdbDateTimeZoneSource.Default.CanonicalIdMap
                .Where(map => map.Value.Equals(ianaTimeZoneId, StringComparison.OrdinalIgnoreCase))
                .Select(x => x.Key)
                .ToList();

            var zoneMap = mapZones.FirstOrDefault(zoneMap =>
            {
                return zoneMap.TzdbIds.Any(mapZoneIds.Contains);
            });

            if (zoneMap is null)
                throw new TimeZoneNotFoundException("Unable to determine the clients timezone using the jsTimezoneDetect plugin");

            // FindSystemTimeZoneById itself throws TimeZoneNotFoundException when the host lacks
            // that Windows zone.
            var windowsTz = TimeZoneInfo.FindSystemTimeZoneById(zoneMap.WindowsId);
            if (windowsTz is null)
                throw new TimeZoneNotFoundException("Unable to determine the clients timezone from NodaTime");

            return windowsTz;
        }

		public static string IanaIdToWindowsId(string ianaTimeZoneId)
		{
			return IanaIdToWindowsTz(ianaTimeZoneId)?.Id ?? string.Empty;
		}
	}
}
