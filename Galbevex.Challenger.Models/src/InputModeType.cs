/*
 * How an input's AreaNumber is read, by its AreaType code: 0x02 names one area, 0x0f an area
 * group, as for alarm groups.
 */
namespace Galbevex.Challenger.Models
{
    public enum InputModeType
    {
        SetUnset = 0x02,
        AreaGroup = 0x0f
    }
}
