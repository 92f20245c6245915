/*
 * Holds four static readonly Guid fields, each parsed from a string literal by the Guid
 * constructor when the class is first initialized.
 */
using System;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    internal static class ExtendedUserProperties
    {
        public static readonly Guid ArmEnable = new Guid("TimeEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d");
        public static readonly Guid DisarmEnable = new Guid("DisarmEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d");
        public static readonly Guid TimeEnable = new Guid("TimeEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d");
        public static readonly Guid ResetEnable = new Guid("ResetEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d");
    }
}
