/*
 * Pairs a floor's properties with its base device, labelled in the debugger by floor number padded
 * to three digits, so floor 5 shows as Floor 005.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class Floor
    {

        public FloorProperties Properties { get; set; }

        public BaseDevice BaseDevice { get; set; }

        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.FloorNumber:D3}";
    }
}
