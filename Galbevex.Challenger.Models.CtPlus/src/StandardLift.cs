/*
 * Models a lift controller as StandardLiftProperties under tc_standardlift plus a list of floor
 * mappings. The list has no attribute and so uses the key "LiftFloorMappings". The properties name
 * a local and a remote RAS, each with an access time, plus optional group and event numbers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class StandardLift
    {
        [JsonProperty(PropertyName = "tc_standardlift")]
        public StandardLiftProperties Properties { get; set; }

        /// <summary>
        /// Pads the 64-bit StdLiftUnit to three digits, so 4 shows as "StandardLift 004". Larger
        /// values print in full.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.StdLiftUnit:D3}";

        public IList<LiftFloorMapping> LiftFloorMappings { get; set; }
    }

    public class StandardLiftProperties
    {
        [JsonProperty(PropertyName = "stdliftunit")]
        public long StdLiftUnit { get; set; }
        [JsonProperty(PropertyName = "localras")]
        public int? LocalRas { get; set; }
        [JsonProperty(PropertyName = "localrasaccesstime")]
        public int? LocalRasAccessTime { get; set; }
        [JsonProperty(PropertyName = "remoteras")]
        public int? RemoteRas { get; set; }
        [JsonProperty(PropertyName = "remoterasaccesstime")]
        public int? RemoteRasAccessTime { get; set; }
        /// <summary>
        /// The group and event numbers are 16-bit and nullable, so absent keys stay null.
        /// </summary>
        [JsonProperty(PropertyName = "overrideliftgrp")]
        public short? OverrideLiftGroup { get; set; }
        [JsonProperty(PropertyName = "securityliftgrp")]
        public short? SecurityLiftGroup { get; set; }
        [JsonProperty(PropertyName = "securityeventflag")]
        public short? SecurityEventFlag { get; set; }
    }
}
