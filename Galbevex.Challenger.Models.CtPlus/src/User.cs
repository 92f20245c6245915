/*
 * Models a user record built from several JSON pieces. Personal fields sit under tc_user and
 * identifiers under tc_user_no, alongside three access maps, lists of alarm, door and floor
 * groups, and a blob. Only those first two members carry attributes, so the rest are keyed by
 * their C# names. The nested group classes share one pattern of chunit, a description, a number, a
 * unit and an id. UserAccessMap ties an item unit to a user with optional dates and a schedule
 * unit.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Diagnostics;
using System;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class User
    {
        [JsonProperty(PropertyName = "tc_user")]
        public UserProperties Properties { get; set; }
        [JsonProperty(PropertyName = "tc_user_no")]
        public UserId Id { get; set; }
        /// <summary>
        /// Each of the three access maps is a single object, not a list, so each holds one entry
        /// per user.
        /// </summary>
        public UserAccessMap AlarmGroupAccessMap { get; set; }
        public UserAccessMap FloorGroupAccessMap { get; set; }
        public UserAccessMap DoorGroupAccessMap { get; set; }
        public IList<AlarmGroup> AlarmGroups { get; set; }
        public IList<DoorGroup> DoorGroups { get; set; }
        public IList<FloorGroup> FloorGroups { get; set; }
        public BlobData Blob { get; set; }

        /// <summary>
        /// Pads UserNumber to six digits and appends the name, so user 42 named Alex Sample shows
        /// as "User 000042 - Alex Sample". It needs both Id and Properties set.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Id.UserNumber:D6} - {Properties.FirstName} {Properties.LastName}";

        public class AlarmGroup
        {
            [JsonProperty(PropertyName = "almgrpdesc")]
            public string AlarmGroupDescription { get; set; }
            [JsonProperty(PropertyName = "almgrpno")]
            public int AlarmGroupNumber { get; set; }
            [JsonProperty(PropertyName = "almgrpunit")]
            public long AlarmGroupUnit { get; set; }
            [JsonProperty(PropertyName = "chunit")]
            public long ChUnit { get; set; }
            /// <summary>
            /// Id is an int here but a long in DoorGroup and FloorGroup.
            /// </summary>
            [JsonProperty(PropertyName = "id")]
            public int Id { get; set; }
        }

        public class DoorGroup
        {
            [JsonProperty(PropertyName = "chunit")]
            public long ChUnit { get; set; }
            [JsonProperty(PropertyName = "drgrpdesc")]
            public string DoorGroupDescription { get; set; }
            [JsonProperty(PropertyName = "drgrpno")]
            public int DoorGroupNumber { get; set; }
            [JsonProperty(PropertyName = "drgrpunit")]
            public long DoorGroupUnit { get; set; }
            [JsonProperty(PropertyName = "id")]
            public long Id { get; set; }
        }

        public class FloorGroup
        {
            [JsonProperty(PropertyName = "chunit")]
            public long ChUnit { get; set; }
            [JsonProperty(PropertyName = "flrgrpdesc")]
            public string FloorGroupDescription { get; set; }
            [JsonProperty(PropertyName = "flrgrpno")]
            public int FloorGroupNumber { get; set; }
            [JsonProperty(PropertyName = "flrgrpunit")]
            public long FloorGroupUnit { get; set; }
            [JsonProperty(PropertyName = "id")]
            public long Id { get; set; }
        }

        public class BlobData
        {
            [JsonProperty(PropertyName = "no")]
            public int Number { get; set; }
            [JsonProperty(PropertyName = "data")]
            public string Data { get; set; }
            /// <summary>
            /// The len value is carried separately from data, and nothing here checks it against
            /// the string's length.
            /// </summary>
            [JsonProperty(PropertyName = "len")]
            public int Length { get; set; }
        }
    }

    public class UserAccessMap
    {
        /// <summary>
        /// 16-bit and non-nullable, so a missing key reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "accesstype")]
        public short AccessType { get; set; }
        [JsonProperty(PropertyName = "deleted")]
        public bool? Deleted { get; set; }
        [JsonProperty(PropertyName = "enddate")]
        public DateTime? EndDate { get; set; }
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "itemunit")]
        public long ItemUnit { get; set; }
        [JsonProperty(PropertyName = "startdate")]
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// The two dates and the schedule unit are nullable, so absent keys leave them null.
        /// </summary>
        [JsonProperty(PropertyName = "tmznunit")]
        public long? TimezoneUnit { get; set; }
        [JsonProperty(PropertyName = "userid")]
        public int? UserId { get; set; }
        [JsonProperty(PropertyName = "userprofileid")]
        public int? UserProfileId { get; set; }
    }

    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class UserCategory
    {
    }
}
