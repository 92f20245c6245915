namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Basic panel model instance
    /// </summary>
    public class PanelModel : DeviceModel
    {
    }
}
