/*
 * Builds users with empty child objects so callers can set properties without first creating them.
 * It also supplies three named sample users for test databases.
 */
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class UserFactory
    {
        public static User Create()
        {
            // Blob is not created and stays null.
            return new User
            {
                Id = new UserId(),
                Properties = new UserProperties(),
                AlarmGroups = new List<User.AlarmGroup>(),
                AlarmGroupAccessMap = new UserAccessMap(),
                DoorGroups = new List<User.DoorGroup>(),
                DoorGroupAccessMap = new UserAccessMap(),
                FloorGroups = new List<User.FloorGroup>(),
                FloorGroupAccessMap = new UserAccessMap()
            };
        }

        public static User Create(string firstName, string lastName)
        {
            var user = Create();
            // This works only because Create has already given the user a non-null Properties
            // object.
            user.Properties.FirstName = firstName;
            user.Properties.LastName = lastName;

            return user;
        }

        /// <summary>
        /// All three keep their default ids, so each has Id 0 and UserNumber 0.
        /// </summary>
        public static IList<User> CreateTest()
        {
            return new List<User>
            {
                Create("Alex", "Sample"),
                Create("Jordan", "Example"),
                Create("Sam", "Placeholder")
            };
        }
    }
}
