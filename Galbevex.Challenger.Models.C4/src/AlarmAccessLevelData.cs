namespace Galbevex.Challenger.Models.C4
{
    /// <inheritdoc />
    /// <summary>
    /// Class AlarmAccessLevelData.
    /// </summary>
    public class AlarmAccessLevelData : AccessLevelData
    {
    }
}
