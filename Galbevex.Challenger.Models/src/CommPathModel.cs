namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Communication path definition
    /// </summary>
    public class CommPathModel : DeviceModel
    {
    }
}
