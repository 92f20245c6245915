/*
 * User status values, and user types in which Visitor jumps from 2 to 4.
 */
using System;

namespace Galbevex.Challenger.Models
{
    public enum UserStatus
    {
        Normal,
        Void
    }

    public enum UserType
    {
        Normal = 0,
        DualCustody = 1,
        Guard = 2,
        Visitor = 4
    }
}
