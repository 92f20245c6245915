/*
 * Declares two device tree versions, implicitly numbered 0 and 1.
 */
namespace Galbevex.Challenger.Converter.C4
{
    internal enum DeviceTreeVersion
    {
        Version1,
        Version2,
    }
}
