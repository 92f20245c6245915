/*
 * Maps one department record: its id, optional description and owning system id.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class Department
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("departmentdesc")]
        public string? Description { get; set; }

        [JsonProperty("systemid")]
        public int SystemId { get; set; }
    }
}
