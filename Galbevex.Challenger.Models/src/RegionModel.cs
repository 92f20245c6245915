namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Region model instance
    /// </summary>
    public class RegionModel : DeviceModel
    {
    }
}
