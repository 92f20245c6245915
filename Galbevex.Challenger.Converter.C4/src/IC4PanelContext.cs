/*
 * Contract exposing a panel's device list and access-level repository; both are settable, so
 * either can be replaced whole.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    public interface IC4PanelContext
    {

        IList<DeviceData> Devices { get; set; }
        AccessLevelRepository AccessLevelRepo { get; set; }

    }
}
