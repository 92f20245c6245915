namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Automation zone model instance
    /// </summary>
    public class AutomationZoneModel : DeviceModel
    {
    }
}
