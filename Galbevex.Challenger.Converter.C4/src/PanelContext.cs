using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;
using AccessLevelRepository = Galbevex.Challenger.Converter.C4.Models.AccessLevelRepository;

namespace Galbevex.Challenger.Converter.C4;

/// <summary>
/// Provides a C4 Panel Context wrapper around a panel context.
/// </summary>
internal class PanelContext : IPanelContext
{
    /// <summary>Gets the panel address.</summary>
    public long PanelAddress { get; set; }

    /// <summary>Gets the calendars.</summary>
    public IDictionary<int, CalendarModel> Calendars { get; set; } = null!;

    /// <summary>Gets the doors.</summary>
    public IDictionary<int, DeviceData> Doors { get; set; } = null!;

    /// <summary>Gets the floors.</summary>
    public IDictionary<int, DeviceData> Floors { get; set; } = null!;

    /// <summary>Gets the areas.</summary>
    public IDictionary<int, DeviceData> Areas { get; set; } = null!;

    /// <summary>Gets the area groups.</summary>
    public IDictionary<int, AreaGroup> AreaGroups { get; set; } = null!;

    /// <summary>Gets the devices.</summary>
    public IList<DeviceData> Devices { get; set; } = null!;

    /// <summary>Gets the access level repo.</summary>
    public AccessLevelRepository AccessLevelRepo { get; set; } = null!;
}
