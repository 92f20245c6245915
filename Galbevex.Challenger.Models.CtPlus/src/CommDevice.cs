/*
 * Holds a communication device's properties and shows the type name with Location in the debugger.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using System.Diagnostics;

    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class CommDevice
    {
        private string DebuggerDisplay => $"{GetType().Name} {Properties.Location:D1}";

        public CommsDeviceProperties Properties { get; set; }
    }
}
