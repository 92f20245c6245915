namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Area model instance
    /// </summary>
    public class AreaModel : DeviceModel
    {
    }
}
