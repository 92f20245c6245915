/*
 * Lists DGP device models numbered from 0 in declaration order, with NoModelProgrammed set apart
 * at UInt16.MaxValue, which is 65535.
 */
using System;

namespace Galbevex.Challenger.Models
{
    public enum DgpType
    {
        V8StandardDgp,
        V8DoorController,
        V8LiftController,
        C10StandardDgp,
        V8DoorController_CutDown,
        InovonicsWirelessDgp,
        InovonicsEchostreamDgp,
        C10AccessController,
        DualWiegandDgp,
        EightInputTwoRelay,
        Ats1201,
        Ats1210_11,
        Ats1201E,
        Ats1210E_11E,
        C10AccessControllerWithWiegand,
        C10AccessController4Door,
        C10AccessController2Door,
        C10AccessController4DoorWithWiegand,
        C10AccessController2DoorWithWiegand,
        NoModelProgrammed = UInt16.MaxValue,
    }
}
