/*
 * Builds a device tree for a network with the chosen tree version, then names each listed device
 * that lacks a name. A device needs a name unless its category is DeviceRef, and whitespace-only
 * names count as missing. A generated name is the type's default name from DeviceRepository, plus
 * a three-digit hardware address when one is present.
 */
using System;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    internal static class DeviceTreeGenerator
    {
        internal static DeviceTreeContainer GenerateDeviceTree(
            DeviceNetwork deviceNetwork, DeviceTreeVersion deviceTreeVersion = DeviceTreeVersion.Version2)
        {
            // A null network returns a container whose members are all null, skipping the naming
            // pass.
            if (deviceNetwork is null) return new DeviceTreeContainer();

            DeviceTreeContainer tree = deviceTreeVersion switch
            {
                DeviceTreeVersion.Version2 => DeviceTreeV2.GenerateTree(deviceNetwork),
                _ => new DeviceTreeContainer { Devices = new List<DeviceData>() },
            };

            return tree.PostProcess();
        }

        private static DeviceTreeContainer PostProcess(this DeviceTreeContainer deviceTreeContainer)
        {
            CleanDeviceNames(deviceTreeContainer);

            return deviceTreeContainer;
        }

        private static void CleanDeviceNames(DeviceTreeContainer deviceTreeContainer)
        {
            static bool RequiresDeviceName(DeviceData device)
            {
                return device.CategoryId != "DeviceRef";
            }

            static bool HasValidName(DeviceData device)
            {
                // A non-string Name throws on the cast; a null value counts as missing.
                return device.Properties.TryGetValue("Name", out object value)
                    && !string.IsNullOrWhiteSpace((string)value);
            }

            static string GenerateDeviceName(DeviceData device)
            {
                int? deviceAddress = default;
                if (device.Properties.TryGetValue("HardwareAddress", out object value))
                {
                    deviceAddress = (int)value;
                }

                if (device.Properties.TryGetValue("DeviceTypeId", out value))
                {
                    // The type id must be a Guid string; other text makes the Guid constructor
                    // throw FormatException.
                    if (DeviceRepository.GetDeviceDataEntity(new Guid((string)value)) is DeviceDataEntity deviceInfo)
                    {
                        // D3 pads to three digits: address 7 on a standard door gives "Door
                        // (Standard) 007", while address 1234 prints as 1234.
                        return deviceAddress is not null
                            ? $"{deviceInfo.Name} {deviceAddress:D3}"
                            : deviceInfo.Name ?? "";
                    }
                }

                // Reached when there is no type id or the table has no entry for it.
                return "*** UNNAMED DEVICE ***";
            }

            foreach (var device in deviceTreeContainer.Devices)
            {
                if (RequiresDeviceName(device) && !HasValidName(device))
                {
                    device.Properties["Name"] = GenerateDeviceName(device);
                }
            }
        }
    }
}
