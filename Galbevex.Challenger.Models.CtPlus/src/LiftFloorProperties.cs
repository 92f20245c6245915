/*
 * Carries the same fourteen JSON keys as LiftProperties, so one JSON object fills either class.
 * Only two C# names differ between them: OverrideLiftGrp and SecurityLiftGrp here against
 * OverrideLiftGroup and SecurityLiftGroup there.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class LiftFloorProperties
    {
        [JsonProperty("inputreportasfloor")]
        public bool? InputReportAsFloor { get; set; }

        [JsonProperty("lastfloor")]
        public short? LastFloor { get; set; }

        [JsonProperty("liftbanks")]
        public short? LiftBanks { get; set; }

        [JsonProperty("liftcars")]
        public short? LiftCars { get; set; }

        /// <summary>
        /// LiftUnit is the only non-nullable field, so it alone reads as 0 when missing. It is also
        /// the number LiftFloor shows in its debugger label, so unit 4 appears as "LiftFloor 04".
        /// </summary>
        [JsonProperty("liftunit")]
        public long LiftUnit { get; set; }

        [JsonProperty("monitorhlfloorlandings")]
        public bool? MonitorHighLevelFloorLandings { get; set; }

        [JsonProperty("overrideliftgrp")]
        public short? OverrideLiftGrp { get; set; }

        [JsonProperty("securityinput")]
        public int? SecurityInput { get; set; }

        [JsonProperty("securityliftgrp")]
        public short? SecurityLiftGrp { get; set; }

        [JsonProperty("startingfloor")]
        public short? StartingFloor { get; set; }

        [JsonProperty("startinginput")]
        public int? StartingInput { get; set; }

        [JsonProperty("startingrelay")]
        public int? StartingRelay { get; set; }

        [JsonProperty("totalfloors")]
        public short? TotalFloors { get; set; }

        [JsonProperty("waitforfloorselection")]
        public bool? WaitForFloorSelection { get; set; }
    }
}
