/*
 * Maps a source user record onto the target platform. GetUserAccessType reduces the user's type
 * and flags to one access type. ToPerson builds a Person entry and copies the names, note, status
 * flags, employee number and validity dates into its property map.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    public static class UserExtensions
    {
        /// <summary>
        /// High status takes precedence over card-only for normal users. With UserType.Normal,
        /// HighStatusUser true and CardOnly true, the result is HighSecurityUser; with
        /// HighStatusUser false and CardOnly true, it is CardOnly. Any user type not listed falls
        /// back to Normal.
        /// </summary>
        public static UserAccessType GetUserAccessType(this UserModel userModel)
        {
            switch (userModel.UserType)
            {
                case UserType.Normal:
                    return userModel.HighStatusUser
                        ? UserAccessType.HighSecurityUser
                        : userModel.CardOnly
                            ? UserAccessType.CardOnly
                            : UserAccessType.Normal;
                case UserType.Access_All:
                    return UserAccessType.TwoCards;
                case UserType.Dual_Authorisation:
                    return UserAccessType.Guard;
                case UserType.Visitor:
                    return UserAccessType.Visitor;
                default:
                    return UserAccessType.Normal;
            }
        }

        /// <summary>
        /// Returns null for a null user. Each call creates a new Guid Id, so converting the same
        /// user twice yields two different Ids, while ChallengerUserId keeps the link to the source
        /// user.
        /// </summary>
        public static PersonData ToPerson(this UserModel userModel, string parentId)
        {
            if (userModel == null)
            {
                return null;
            }

            var person = new PersonData();
            person.ChallengerUserId = userModel.Id;
            person.Id = Guid.NewGuid().ToString();
            person.CategoryId = "Person";
            person.ParentId = parentId;
            person.Properties = new Dictionary<string, object>();

            // The target's Name holds the last name, and the first name is kept under its own key.
            person.Properties.Add("Name", userModel.LastName);
            person.Properties.Add("FirstName", userModel.FirstName);

            // Note is added only when it has visible text. InternalNumber below is added for any
            // non-empty string, including whitespace.
            if (!string.IsNullOrWhiteSpace(userModel.Note))
            {
                person.Properties.Add("Note", userModel.Note);
            }

            person.Properties.Add("Disabled", userModel.LongAccess);
            person.Properties.Add("Inactive", userModel.Status == UserStatus.Inactive);

            if (!string.IsNullOrEmpty(userModel.EmployeeNumber))
            {
                person.Properties.Add("InternalNumber", userModel.EmployeeNumber);
            }

            // Only the date part is stored, so a start at 14:30 is recorded as midnight of the
            // same day. An absent date leaves its key out entirely.
            if (userModel.StartDate.HasValue)
            {
                person.Properties.Add("ValidFrom", userModel.StartDate.Value.Date);
            }

            if (userModel.EndDate.HasValue)
            {
                person.Properties.Add("ValidTo", userModel.EndDate.Value.Date);
            }

            return person;
        }

    }

}
