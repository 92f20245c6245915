/*
 * Time zones a bus controller can be set to, written to C4 as "TimeZoneName.<member>".
 * WindowsToGamanetMap.xml maps Windows time zone IDs to these names; it holds the fixed-offset
 * zones that a panel's hour offset resolves to, and AUS Eastern Standard Time. SystemTime is the
 * fallback when a zone has no mapping.
 */
namespace Galbevex.Challenger.Converter.C4.Common
{
    public enum TimeZoneName
    {
        SystemTime,
        DatelineStandardTime,
        UTCMinus11,
        HawaiianStandardTime,
        UTCMinus09,
        UTCMinus08,
        USMountainStandardTime,
        CentralAmericaStandardTime,
        SAPacificStandardTime,
        SAWesternStandardTime,
        SAEasternStandardTime,
        UTCMinus02,
        CapeVerdeStandardTime,
        UTC,
        WCentralAfricaStandardTime,
        SouthAfricaStandardTime,
        EAfricaStandardTime,
        ArabianStandardTime,
        WestAsiaStandardTime,
        CentralAsiaStandardTime,
        SEAsiaStandardTime,
        SingaporeStandardTime,
        TokyoStandardTime,
        WestPacificStandardTime,
        AUSEasternStandardTime,
        CentralPacificStandardTime,
        UTCPlus12,
        UTCPlus13,
        LineIslandsStandardTime
    }
}
