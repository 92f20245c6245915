/*
 * Builds export device records with a new random id, an empty parent id and a property bag holding
 * Name and DeviceTypeId as strings; the address overload adds HardwareAddress.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    internal static class DeviceFactory
    {
        internal static DeviceData CreateDeviceEntity(string name, string categoryId, string deviceTypeId)
        {
            return new DeviceData
            {
                Id = Guid.NewGuid().ToString(),
                CategoryId = categoryId,
                ParentId = string.Empty,
                Properties = new Dictionary<string, object>
                {
                    { "Name", name },
                    { "DeviceTypeId", deviceTypeId }
                }
            };
        }

        internal static DeviceData CreateDeviceEntity(
            string name, string categoryId, string deviceTypeId, int address)
        {
            var deviceData = CreateDeviceEntity(name, categoryId, deviceTypeId);
            // Stored as a boxed int, which DeviceTreeGenerator casts back to int when naming an
            // unnamed device.
            deviceData.Properties.Add("HardwareAddress", address);

            return deviceData;
        }
    }
}
