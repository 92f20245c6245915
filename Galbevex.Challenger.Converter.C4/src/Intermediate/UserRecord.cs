/*
 * Pairs a source user model with the person record created for it. It exposes the source address
 * used as a lookup key, the name parts, the derived access type and the privilege flag. It also
 * exposes lookups that turn a group id into that group's address.
 */
using System;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Intermediate
{
    internal class UserRecord
    {
        private readonly UserModel _userModel;


        public UserRecord(UserModel userModel, PersonData personData)
        {
            // Both arguments are required. A null in either throws at once rather than failing
            // later on first property access.
            _userModel = userModel ?? throw new ArgumentNullException(nameof(userModel));
            
            C4Model = personData ?? throw new ArgumentNullException(nameof(personData));
        }

        public int Address => _userModel.Id;

        internal string FirstName => _userModel.FirstName;

        internal string Surname => _userModel.LastName;

        public PersonData C4Model { get; }

        public Models.UserAccessType UserAccessType => _userModel.GetUserAccessType();
        public bool Privileged => _userModel.Priviledged;


        /// <summary>
        /// Returns null both when the id is not in the user's door groups and when the stored group
        /// is null.
        /// </summary>
        public int? GetDoorGroup(long challengerId) =>
            _userModel.DoorGroups.TryGetValue(challengerId, out var group) ? group?.Address : null;

        public int? GetFloorGroup(long challengerId) =>
            _userModel.FloorGroups.TryGetValue(challengerId, out var group) ? group?.Address : null;

        public int? GetAlarmGroup(long challengerId) =>
            _userModel.AlarmGroups.TryGetValue(challengerId, out var group) ? group?.Address : null;
    }
}
