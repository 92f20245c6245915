/*
 * Holds four static readonly property keys, each a property name joined by "~" to the panel's
 * type id, as the keys written into access level properties are.
 */
namespace Galbevex.Challenger.Converter.C4.Extensions
{
    internal static class ExtendedUserProperties
    {
        public static readonly string ArmEnable = "ArmEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d";
        public static readonly string DisarmEnable = "DisarmEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d";
        public static readonly string TimeEnable = "TimeEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d";
        public static readonly string ResetEnable = "ResetEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d";
    }
}
