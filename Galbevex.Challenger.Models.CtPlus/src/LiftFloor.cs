/*
 * Mirrors Lift but holds LiftFloorProperties, and its Properties is read under the key
 * "Properties" rather than "tc_lift", so the two classes take differently shaped JSON.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class LiftFloor
    {
        public LiftFloorProperties Properties { get; set; }

        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.LiftUnit:D2}";

        public IList<LiftFloorMapping> LiftFloorMappings { get; set; }

        public IList<GenericMapping> GenericMappings { get; set; }
    }
}
