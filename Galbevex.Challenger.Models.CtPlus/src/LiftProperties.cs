/*
 * Settings of one lift, nested under "tc_lift" by Lift. LiftUnit is the only non-nullable field
 * and is the number Lift's debugger label shows, padded to two digits, so unit 4 appears as "Lift
 * 04".
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class LiftProperties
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
        /// The JSON keys here match LiftFloorProperties one for one; a key changed in only one of
        /// the two classes leaves them reading different JSON.
        /// </summary>
        [JsonProperty("liftunit")]
        public long LiftUnit { get; set; }

        [JsonProperty("monitorhlfloorlandings")]
        public bool? MonitorHighLevelFloorLandings { get; set; }

        [JsonProperty("overrideliftgrp")]
        public short? OverrideLiftGroup { get; set; }

        [JsonProperty("securityinput")]
        public int? SecurityInput { get; set; }

        [JsonProperty("securityliftgrp")]
        public short? SecurityLiftGroup { get; set; }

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
