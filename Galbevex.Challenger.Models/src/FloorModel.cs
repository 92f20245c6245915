namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Floor model instance
    /// </summary>
    public class FloorModel : DeviceModel
    {
    }
}
