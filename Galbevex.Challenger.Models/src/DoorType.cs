/*
 * Door type codes for doors, lifts and standard lifts.
 */
namespace Galbevex.Challenger.Models
{
    public enum DoorType
    {
        Door = 6,
        Lift = 9,
        StandardLift = 64,
        LiftCar = Lift,
        LiftStdLift = StandardLift
    }
}
