namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Timezone properties
    /// </summary>
    public class Timezone
    {
        /// <summary>
        /// Timezone IANA id number
        /// </summary>
        /// <value>
        /// IANA number for the timezone
        /// </value>
        public int IanaId { get; set; }

        /// <summary>
        /// Timezone IANA name
        /// </summary>
        /// <value>
        /// Text name for the timezone
        /// </value>
        public string IanaName { get; set; }
    }
}
