namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Comm device model instance
    /// </summary>
    public class CommDeviceModel : DeviceModel
    {
    }
}
