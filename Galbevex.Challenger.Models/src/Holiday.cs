/*
 * Eight holiday slots numbered from zero, so Holiday1 is 0 and Holiday8 is 7.
 */
namespace Galbevex.Challenger.Models
{
    public enum Holiday
    {
        Holiday1 = 0,
        Holiday2 = 1,
        Holiday3 = 2,
        Holiday4 = 3,
        Holiday5 = 4,
        Holiday6 = 5,
        Holiday7 = 6,
        Holiday8 = 7
    }
}
