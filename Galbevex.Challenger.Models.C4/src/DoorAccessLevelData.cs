namespace Galbevex.Challenger.Models.C4
{
    /// <inheritdoc />
    /// <summary>
    /// Class DoorAccessLevelData.
    /// </summary>
    public class DoorAccessLevelData : AccessLevelData
    {
    }
}
