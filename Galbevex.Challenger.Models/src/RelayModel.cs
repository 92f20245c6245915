namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Relay model instance
    /// </summary>
    public class RelayModel : DeviceModel
    {
    }
}
