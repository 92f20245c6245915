/*
 * Holds one device configuration from the export as typed collections, one per JSON key, plus a
 * single Panel object. Many keys contain spaces, such as "area groups" and "panel time zones", so
 * the attribute names must match the export exactly. A key that is absent leaves its collection
 * null rather than empty. CtSystemWorkspace finds configuration objects in the raw JSON by their
 * dgps key, which ties that search to the "dgps" name used here.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class DeviceConfiguration
    {
        [JsonProperty("areas")]
        public List<Area> Areas { get; set; }

        [JsonProperty("inputs")]
        public List<Input> Inputs { get; set; }

        [JsonProperty("rases")]
        public List<Ras> Rases { get; set; }

        /// <summary>
        /// This JSON name also marks an object as a device configuration for the workspace search,
        /// so renaming it changes which arrays that search returns.
        /// </summary>
        [JsonProperty("dgps")]
        public List<Dgp> Dgps { get; set; }

        [JsonProperty("relays")]
        public List<Relay> Relays { get; set; }

        [JsonProperty("macros")]
        public List<Macro> Macros { get; set; }

        [JsonProperty("doors")]
        public List<Door> Doors { get; set; }

        [JsonProperty("floors")]
        public List<Floor> Floors { get; set; }

        [JsonProperty("lifts")]
        public IList<Lift> Lifts { get; set; }

        [JsonProperty("area groups")]
        public List<AreaGroup> AreaGroups { get; set; }

        [JsonProperty("alarm groups")]
        public List<AlarmGroup> AlarmGroups { get; set; }

        [JsonProperty("door groups")]
        public List<DoorGroup> DoorGroups { get; set; }

        [JsonProperty("floor groups")]
        public List<FloorGroup> FloorGroups { get; set; }

        /// <summary>
        /// The collection type is TimeZone from this model's namespace, read from the "panel time
        /// zones" key.
        /// </summary>
        [JsonProperty("panel time zones")]
        public List<TimeZone> Timezones { get; set; }

        [JsonProperty("panel")]
        public Panel Panel { get; set; }

        [JsonProperty("azones")]
        public IList<AutomationZone> AutomationZones { get; set; }

        [JsonProperty("user categories")]
        public IList<UserCategory> UserCategories { get; set; }

        [JsonProperty("comms devices")]
        public IList<CommDevice> CommDevices { get; set; }

        [JsonProperty("holidays")]
        public IList<Holiday> Holidays { get; set; }

        [JsonProperty("holiday types")]
        public IList<HolidayType> HolidayTypes { get; set; }

        [JsonProperty("standard lifts")]
        public IList<StandardLift> StandardLifts { get; set; }

        [JsonProperty("lift floors")]
        public IList<LiftFloor> LiftFloors { get; set; }

        [JsonProperty("area links")]
        public IList<AreaLink> AreaLinks { get; set; }

        [JsonProperty("text words")]
        public IList<TextWord> TextWords { get; set; }

        [JsonProperty("comm paths")]
        public IList<CommPath> CommPaths { get; set; }

        [JsonProperty("nac regions")]
        public IList<NacRegion> NacRegions { get; set; }
    }
}
