/*
 * Marks whether a floor maps onto an input or an output.
 */
namespace Galbevex.Challenger.Models
{
    public enum FloorMappingType
    {
        Input = 0,
        Output = 1,
        Fixed = Input,
        Disable = Output,
    }
}
