/*
 * Wraps LiftProperties under the JSON key "tc_lift" together with floor and generic mapping lists
 * read under their C# names. Newtonsoft fills the IList properties with List instances, and they
 * stay null when their keys are absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Lift
    {
        [JsonProperty("tc_lift")]
        public LiftProperties Properties { get; set; }

        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.LiftUnit:D2}";

        public IList<LiftFloorMapping> LiftFloorMappings { get; set; }
        public IList<GenericMapping> GenericMappings { get; set; }
    }
}
