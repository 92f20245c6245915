/*
 * Wraps one DGP device with its bus address and device list, and links devices to it by setting
 * their ParentId to the DGP's Id.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Converter.C4
{
    internal class DgpContext
    {
        public DgpContext(DeviceData dgpDevice)
        {
            DgpDevice = dgpDevice;
        }
        
        public int Address { get; init; }

        public IList<DeviceData> Devices { get; init; }
        
        internal DeviceData DgpDevice { get; }

        public void AssignChild(DeviceData deviceData)
        {
            // A null device is skipped without error; otherwise any existing ParentId is
            // overwritten, so DgpDevice must be non-null here.
            if (deviceData != null)
            {
                deviceData.ParentId = DgpDevice.Id;
            }
        }
    }
}
