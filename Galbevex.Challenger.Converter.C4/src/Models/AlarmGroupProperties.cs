/*
 * Four optional flags for an alarm group; a null flag means it was not set.
 */
using System;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal class AlarmGroupProperties
    {
        public bool? Arm { get; init; }
        public bool? Disarmed { get; init; }
        public bool? Time { get; init; }
        public bool? Reset { get; init; }
    }
}
