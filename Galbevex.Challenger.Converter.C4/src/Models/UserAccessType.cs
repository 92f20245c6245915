/*
 * The access type a converted user gets on the target platform; AccessGroupContainer and
 * AlarmGroupContainer write it as "UserAccessType.<member>".
 */
namespace Galbevex.Challenger.Converter.C4.Models
{
    public enum UserAccessType
    {
        Normal,
        CardOnly,
        HighSecurityUser,
        TwoCards,
        Guard,
        Visitor
    }
}
