/*
 * Converts an IANA zone name to a TimeZoneName by way of its Windows ID. If either step fails,
 * SystemTime is returned, unless throwException is set, in which case the original exception is
 * rethrown.
 */
using System;

namespace Galbevex.Challenger.Converter.C4.Common
{
    public static class TimezoneHelper
    {
        public static TimeZoneName ConvertIanaTzToGamanetTz(string ianaTimezone, bool throwException = false)
        {
            var result = TimeZoneName.SystemTime;
            try
            {
                var windowsResult = TzConvert.IanaIdToWindowsId(ianaTimezone);

                result = GamanetDateTimeZoneXmlData.GamanetDateTimeZoneSource.Default.ForWindowsId(windowsResult);
            }
            catch (Exception)
            {
                if (throwException) throw;
            }
            return result;

        }
    }

}
