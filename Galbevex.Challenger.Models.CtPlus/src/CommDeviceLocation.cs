/*
 * Port a communication device sits on, as the export's one-based location; the Challenger
 * address is the location less one.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    public enum CommDeviceLocation : short
    {
        PrinterPort = 1,
        DebugPort = 2,
    }
}
