/*
 * Reads a TC_COMMPATH record in two layers: CommPath takes the nested object under the tc_commpath
 * key, and CommPathProperties maps each lower-case JSON field to a typed property. The debugger
 * summary combines PathNumber and the description.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using System.Diagnostics;
    using Newtonsoft.Json;

    /// <summary>
    /// This class represents the data for the Challenger CT+ TC_COMMPATH table records.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class CommPath
    {
        /// <summary>
        /// Path 3 described as Main shows as CommPath 03 - Main, and a null description leaves the
        /// text after the dash empty.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.PathNumber:D2} - {Properties.CommPathDescription}";

        [JsonProperty("tc_commpath")]
        public CommPathProperties Properties { get; set; }
    }

    /// <summary>
    /// This class represents the properties of the Challenger CT+ TC_COMMPATH record.
    /// </summary>
    public class CommPathProperties
    {
        [JsonProperty("commpathdesc")]
        public string CommPathDescription { get; set; }
        [JsonProperty("pathno")]
        public short PathNumber { get; set; }
        [JsonProperty("accountnumber")]
        public int AccountNumber { get; set; }
        [JsonProperty("encryptionkey")]
        public string EncryptionKey { get; set; }
        /// <summary>
        /// Encryption length and type are nullable, so an absent or null value stays null. A JSON
        /// null for a non-nullable field such as PathNumber or a port makes Newtonsoft throw.
        /// </summary>
        [JsonProperty("encryptionlength")]
        public short? EncryptionLength { get; set; }
        [JsonProperty("encryptiontype")]
        public short? EncryptionType { get; set; }
        [JsonProperty("tcpclient")]
        public bool TcpClient { get; set; }
        [JsonProperty("tcporudp")]
        public bool TcpOrUdp { get; set; }
        [JsonProperty("userpassword")]
        public string UserPassword { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("listenport")]
        public int ListenPort { get; set; }
        [JsonProperty("sendport")]
        public int RemotePort { get; set; }
        [JsonProperty("pathenabled")]
        public bool Enabled { get; set; }
    }
}
