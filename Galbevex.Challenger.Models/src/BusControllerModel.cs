namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Network bus controller model with details of the connection or serial port of the bus controller
    /// </summary>
    public class BusControllerModel : DeviceModel
    {
        /// <summary>
        /// Serail number of the bus controller
        /// </summary>
        /// <value>
        /// Serial number of the bus controller
        /// </value>
        public string Serial { get; set; }

        /// <summary>
        /// IP Address of the bus controller
        /// </summary>
        /// <value>
        /// IP address of the bus controller
        /// </value>
        public string IpAddress { get; set; }

        /// <summary>
        /// Local computer port number to connect to the bus controller on
        /// </summary>
        /// <value>
        /// The Local computer port number
        /// </value>
        public int ComputerAddress { get; set; }

        /// <summary>
        /// Local computer port to communicate with the bus controller on
        /// </summary>
        /// <value>
        /// Local communications port number
        /// </value>
        public int LocalPort { get; set; }

        /// <summary>
        /// Remote bus controller port number to connect to
        /// </summary>
        /// <value>
        /// Remote machine communications port number
        /// </value>
        public int RemotePort { get; set; }

        /// <summary>
        /// Type of Communication protocol to use with the bus controller
        /// </summary>
        /// <value>
        /// Communications protocol type ID
        /// </value>
        public int CommunicationType { get; set; }

        /// <summary>
        /// Timezone ID
        /// </summary>
        /// <value>
        /// The Timezone ID
        /// </value>
        public int Timezone { get; set; }

        /// <summary>
        /// Type of encryption to use when communicating with the bus controller
        /// </summary>
        /// <value>
        /// Encryption type ID
        /// </value>
        public int EncryptionType { get; set; }

        /// <summary>
        /// Encryption key to use with the designated encryption protocol
        /// </summary>
        /// <value>
        /// The encrpytion key
        /// </value>
        public string EncryptionKey { get; set; }
    }
}
