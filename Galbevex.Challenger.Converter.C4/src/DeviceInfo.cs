namespace Galbevex.Challenger.Converter.C4;

internal class DeviceInfo
{
    /// <summary>Gets the device category.</summary>
    public string DeviceCategory { get; init; } = null!;

    /// <summary>Gets the device type identifier.</summary>
    public string DeviceTypeId { get; init; } = null!;
}
