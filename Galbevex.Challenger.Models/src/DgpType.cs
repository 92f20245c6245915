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

        // Controller kinds the C4 converter knows that no CtPlus DGP type code stands for.
        V10Door,
        AccessDoor,
        AccessLift,
        DDM,
        A3BEUniversalController,
        AEX,
        ABIEIntegratedController,
        ABIEUniversalController,
        NoModelProgrammed = UInt16.MaxValue,

        // Names the C4 converter uses for the types above.
        Standard = V8StandardDgp,
        Standard2 = C10StandardDgp,
        V8Door = V8DoorController,
        V8Lift = V8LiftController,
        Access = C10AccessController,
        DualWiegend = DualWiegandDgp,
        Unknown = NoModelProgrammed,
        Door4 = V8DoorController,
        Door2 = V8DoorController_CutDown,
        Device8WithDoors = V8LiftController,
        NaccBoard = C10AccessController,
        A3DXNetworkElement = C10AccessController4Door,
        ABDXNetworkElement = C10AccessController2Door,
        DualWiegandInterfacePanel = DualWiegandDgp,
        NoDefinedModel = NoModelProgrammed,
    }
}
