/*
 * Contract for a string IP address plus integer local and remote ports.
 */
namespace Galbevex.Challenger.Models
{
    public interface ICommunication
    {
        public string IpAddress { get; set; }
        public int LocalPort { get; set; }
        public int RemotePort { get; set; }
    }
}
