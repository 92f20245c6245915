/*
 * Maps each DGP hardware type to the device category and device type id strings used for C4 device
 * data. A static table holds the pairs, and two lookups read it. Both lookups fall back to the
 * standard DGP panel values for any type absent from the table, so an unmapped type yields those
 * values instead of an exception.
 */
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4;

internal static class DgpDeviceRepository
{
    /// <summary>
    /// Several types share one entry: Door2 and Door4 both use the door controller pair, and the
    /// NACC board and both network-element types use the NAC pair. The type id is stored as the
    /// ToString text of the DeviceTypeId member.
    /// </summary>
    private static readonly IDictionary<DgpType, DeviceInfo> DgpDeviceInfoRepo = new Dictionary<DgpType, DeviceInfo>
    {
        [DgpType.Door2] = new()
        {
            DeviceCategory = DeviceCategory.DoorController, DeviceTypeId = DeviceTypeId.DoorController.ToString()
        },
        [DgpType.Door4] = new()
        {
            DeviceCategory = DeviceCategory.DoorController, DeviceTypeId = DeviceTypeId.DoorController.ToString()
        },
        [DgpType.Device8WithDoors] = new()
        {
            DeviceCategory = DeviceCategory.LiftController, DeviceTypeId = DeviceTypeId.LiftController.ToString()
        },
        [DgpType.NaccBoard] = new()
        {
            DeviceCategory = DeviceCategory.Nac, DeviceTypeId = DeviceTypeId.Nac.ToString()
        },
        [DgpType.A3DXNetworkElement] = new()
        {
            DeviceCategory = DeviceCategory.Nac, DeviceTypeId = DeviceTypeId.Nac.ToString()
        },
        [DgpType.ABDXNetworkElement] = new()
        {
            DeviceCategory = DeviceCategory.Nac, DeviceTypeId = DeviceTypeId.Nac.ToString()
        },
        [DgpType.DualWiegandInterfacePanel] = new()
        {
            DeviceCategory = DeviceCategory.DualWiegandIfPanel,
            DeviceTypeId = DeviceTypeId.DualWiegandIfPanel.ToString()
        },
        [DgpType.NoDefinedModel] = new()
        {
            DeviceCategory = DeviceCategory.UnknownDgp, DeviceTypeId = DeviceTypeId.NoModelProgrammed.ToString()
        },
        [DgpType.A3BEUniversalController] = new()
        {
            DeviceCategory = DeviceCategory.StandardDgpPanel, DeviceTypeId = DeviceTypeId.StandardDgpPanel.ToString()
        },
        [DgpType.AEX] = new()
        {
            DeviceCategory = DeviceCategory.StandardDgpPanel, DeviceTypeId = DeviceTypeId.StandardDgpPanel.ToString()
        },
        [DgpType.ABIEIntegratedController] = new()
        {
            DeviceCategory = DeviceCategory.StandardDgpPanel, DeviceTypeId = DeviceTypeId.StandardDgpPanel.ToString()
        },
        [DgpType.ABIEUniversalController] = new()
        {
            DeviceCategory = DeviceCategory.StandardDgpPanel, DeviceTypeId = DeviceTypeId.StandardDgpPanel.ToString()
        }
    };

    /// <summary>
    /// Example: DgpType.AEX is in the table and yields StandardDgpPanel, and a type missing from
    /// the table yields the same value through the fallback.
    /// </summary>
    internal static string GetCategory(DgpType dgpType)
    {
        return DgpDeviceInfoRepo.TryGetValue(dgpType, out var deviceInfo) ? deviceInfo.DeviceCategory : DeviceCategory.StandardDgpPanel;
    }

    /// <summary>
    /// The fallback matches GetCategory's, so a category and a type id read for the same unmapped
    /// type both describe the standard panel.
    /// </summary>
    internal static string GetDeviceTypeId(DgpType dgpType)
    {
        return DgpDeviceInfoRepo.TryGetValue(dgpType, out var deviceInfo) ? deviceInfo.DeviceTypeId : DeviceTypeId.StandardDgpPanel.ToString();
    }

}
