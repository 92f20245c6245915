/*
 * Holds a user's personal and status fields as a flat record, and every member maps to a lowercase
 * JSON key. Most members are strings or nullable, so absent keys stay null. FacilityId, Id,
 * SystemId, LongAccess, UserStatus and UserType instead fall back to 0 or false.
 */
using System;
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class UserProperties
    {
        /// <summary>
        /// Five free-form address lines, each a plain string with no length rule applied here.
        /// </summary>
        [JsonProperty(PropertyName = "address1")]
        public string Address1 { get; set; }
        [JsonProperty(PropertyName = "address2")]
        public string Address2 { get; set; }
        [JsonProperty(PropertyName = "address3")]
        public string Address3 { get; set; }
        [JsonProperty(PropertyName = "address4")]
        public string Address4 { get; set; }
        [JsonProperty(PropertyName = "address5")]
        public string Address5 { get; set; }
        [JsonProperty(PropertyName = "cardonly")]
        public bool? CardOnly { get; set; }
        [JsonProperty(PropertyName = "deleted")]
        public bool? Deleted { get; set; }
        [JsonProperty(PropertyName = "departmentid")]
        public int? DepartmentId { get; set; }
        /// <summary>
        /// A nullable byte, so values must fit 0 to 255.
        /// </summary>
        [JsonProperty(PropertyName = "downloadstatus")]
        public byte? DownloadStatus { get; set; }
        [JsonProperty(PropertyName = "employeenumber")]
        public string EmployeeNumber { get; set; }
        /// <summary>
        /// StartDate and EndDate are each nullable, so a user may carry neither date, either one or
        /// both.
        /// </summary>
        [JsonProperty(PropertyName = "enddate")]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Non-nullable int, so a missing key gives 0 and a JSON null cannot be read into it.
        /// </summary>
        [JsonProperty(PropertyName = "facilityid")]
        public int FacilityId { get; set; }
        /// <summary>
        /// FirstName and LastName are the fields filled by UserFactory.Create(firstName, lastName).
        /// </summary>
        [JsonProperty(PropertyName = "firstname")]
        public string FirstName { get; set; }
        [JsonProperty(PropertyName = "hsu")]
        public bool? Hsu { get; set; }
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "initials")]
        public string Initials { get; set; }
        [JsonProperty(PropertyName = "lastname")]
        public string LastName { get; set; }
        [JsonProperty(PropertyName = "longaccess")]
        public bool LongAccess { get; set; }
        [JsonProperty(PropertyName = "middlename1")]
        public string MiddleName1 { get; set; }
        [JsonProperty(PropertyName = "middlename2")]
        public string MiddleName2 { get; set; }
        [JsonProperty(PropertyName = "noteid")]
        public int? NoteId { get; set; }
        [JsonProperty(PropertyName = "persontypeid")]
        public int? PersonTypeId { get; set; }
        /// <summary>
        /// Held as a string, so a PIN such as "0012" keeps its leading zeros.
        /// </summary>
        [JsonProperty(PropertyName = "pincode")]
        public string PinCode { get; set; }
        [JsonProperty(PropertyName = "privileged")]
        public bool? Privileged { get; set; }
        [JsonProperty(PropertyName = "startdate")]
        public DateTime? StartDate { get; set; }
        [JsonProperty(PropertyName = "systemid")]
        public int SystemId { get; set; }
        [JsonProperty(PropertyName = "tcreadonly")]
        public bool? TcReadOnly { get; set; }
        [JsonProperty(PropertyName = "telephone")]
        public string Telephone { get; set; }
        [JsonProperty(PropertyName = "trace")]
        public bool? Trace { get; set; }
        /// <summary>
        /// UserStatus and UserType are bytes, limited to 0 to 255, and read as 0 when the key is
        /// missing.
        /// </summary>
        [JsonProperty(PropertyName = "userstatus")]
        public byte UserStatus { get; set; }
        [JsonProperty(PropertyName = "usertype")]
        public byte UserType { get; set; }
    }
}
