/*
 * Converts a shared model panel context into the converter's PanelContext. The device list is
 * turned into a tree that supplies the doors, floors, areas and devices, and hard calendars are
 * kept, cleaned and keyed by address.
 */
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;
using AccessLevelRepository = Galbevex.Challenger.Converter.C4.Models.AccessLevelRepository;

namespace Galbevex.Challenger.Converter.C4;

/// <summary>
/// Provides extension methods to <see cref="PanelContext"/>
/// </summary>
public static class ImportExtensions
{
    internal static PanelContext GetC4PanelContext(this Galbevex.Challenger.Models.PanelContext panelContextIn)
    {
        var treeContainer = panelContextIn.Devices.CreateDeviceTree();

        var panelContextOut = new PanelContext
        {
            PanelAddress = panelContextIn.Devices.Panel.Address,
            Calendars = panelContextIn.Calendars.Where(c => c.IsHard()).CleanUp().ToDictionary(x => x.Address),
            Doors = treeContainer.EntryPoints,
            Floors = treeContainer.Floors,
            Areas = treeContainer.Areas,
            Devices = treeContainer.Devices
        };

        // Runs after the initializer because area groups are resolved against the Areas just taken
        // from the tree.
        panelContextOut.AreaGroups = panelContextIn.AreaGroups!.ToAreaGroupsDictionary(panelContextOut.Areas);
        // Comes last because Create receives the already filled output context.
        panelContextOut.AccessLevelRepo = AccessLevelRepository.Create(panelContextIn, panelContextOut);
        return panelContextOut;
    }
}
