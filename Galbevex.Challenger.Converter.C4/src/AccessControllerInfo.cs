/*
 * Answers two static questions about a controller mode through switch expressions: whether it
 * counts as a valid NAC mode, and how many doors it may hold.
 */
using Galbevex.Challenger.Models;

namespace Galbevex.Challenger.Converter.C4;

internal class AccessControllerInfo
{
    public static bool IsNacModeValid(ControllerMode controllerMode) => controllerMode switch
    {
        ControllerMode.Lifts8 => true,
        ControllerMode.Lifts12 => true,
        ControllerMode.Lifts8WithDoors4 => true,
        ControllerMode.Door2 => true,
        ControllerMode.Door4 => true,
        _ => false
    };

    /// <summary>
    /// Door2 and Door4 both cap at 4 and Lifts8WithDoors4 at 8; every other mode gets 0.
    /// </summary>
    public static int MaximalDoorCountAllowable(ControllerMode controllerMode) => controllerMode switch
    {
        ControllerMode.Door2 => 4,
        ControllerMode.Door4 => 4,
        ControllerMode.Lifts8WithDoors4 => 8,
        _ => 0
    };
}
