/*
 * Keeps the mapping list exactly as it was given, plus a dictionary keyed by WindowsId that is
 * built once in the constructor. Later changes to the list are therefore not seen by GetId.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Galbevex.Challenger.Converter.C4.Common
{
    public sealed class GamanetZones
    {
        private IDictionary<string, GamanetDateTimeZoneMap> _mapZones;

        public IList<GamanetDateTimeZoneMap> MapZones { get; }

        public GamanetZones(IList<GamanetDateTimeZoneMap> mapZones)
        {
            MapZones = mapZones;
            _mapZones = mapZones.ToDictionary(x => x.WindowsId);
        }

        public string GetId(string windowsId, bool throwException = false)
        {
            // The lookup uses the default string comparer, so IDs must match case exactly, and a
            // null windowsId throws ArgumentNullException.
            var found = _mapZones.TryGetValue(windowsId, out GamanetDateTimeZoneMap result);

            if (!found)
            {
                // An unknown Windows ID throws only when throwException is set. By default, the
                // text "Timezone/Not Found" is returned in place of an ID.
                if (throwException)
                {
                    throw new System.TimeZoneNotFoundException("my message goes here");
                }
                else
                {
                    return "Timezone/Not Found";
                }
            }

            return result.GamanetId;
        }
    }

}
