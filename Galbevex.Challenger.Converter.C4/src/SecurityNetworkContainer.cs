/*
 * Gathers per-panel contexts and access level repositories, and exposes flattened, lazily
 * evaluated views of their devices, access levels and calendars.
 */
using System.Collections;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models.C4;
using AccessLevelRepository = Galbevex.Challenger.Converter.C4.Models.AccessLevelRepository;

namespace Galbevex.Challenger.Converter.C4;

internal class SecurityNetworkContainer
{
    public IDictionary<long, PanelContext> PanelContexts { get; set; } = null!;

    public IDictionary<long, AccessLevelRepository> AccessLevelRepositories { get; set; } = null!;

    public IEnumerable<DeviceData> GetAllDevices() => PanelContexts.Values.SelectMany(panelContext => panelContext.Devices);

    /// <summary>
    /// Access levels and calendars come only from AccessLevelRepositories; the repository held
    /// inside each PanelContext is not read here.
    /// </summary>
    public IEnumerable<AccessLevelData> GetAllAccessLevels() => AccessLevelRepositories.Values.SelectMany(x => x.GetAllAccessLevels());

    public IEnumerable<CalendarData> GetAllCalendars() => AccessLevelRepositories.Values.SelectMany(x => x.GetAllCalendars());

    public void AssignAccessToUsers(IEnumerable<UserRecord> users)
    {
        // The same users sequence is passed to every repository, so a lazily built sequence is
        // evaluated once per repository.
        foreach (var accessLevelRepository in AccessLevelRepositories.Values)
            accessLevelRepository.LinkUsers(users);
    }
}
