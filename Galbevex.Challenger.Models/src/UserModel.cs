/*
 * Holds one card user: identity and names, a phone and five address lines, category, access flags,
 * validity dates, a note, status, type, employee number and an optional department id. Cards
 * starts as an empty list, so it can be enumerated without a null check until a caller replaces
 * it. The door, floor and alarm group dictionaries are keyed by long, start as null and must be
 * created before use. StartDate, EndDate and DepartmentId are nullable, so an unset value is null
 * rather than a default date or 0. A private property supplies the text the debugger shows for an
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// User model instance with all information filled in.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class UserModel
    {
        /// <summary>
        /// Debugger display.
        /// </summary>
        private string DebuggerDisplay
        {
            // Read only by the DebuggerDisplay attribute through its "nq" format, which drops the
            // surrounding quotes; nothing else in the type uses it.
            get 
            { 
                // The last name comes first, then a comma with no space, then the first name. A
                // null name concatenates as empty, so a user with only FirstName set shows nothing
                // between the colon and the comma. GetType gives the runtime type name, so a
                // subclass would show its own name.
                return this.GetType().Name + ": " + this.LastName + "," + this.FirstName; 
            }
        }

        /// <summary>
        /// The user identifier
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// User's first name
        /// </summary>
        /// <value>
        /// The first name.
        /// </value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>
        /// The last name.
        /// </value>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the middle name1.
        /// </summary>
        /// <value>
        /// The middle name1.
        /// </value>
        public string MiddleName1 { get; set; }

        /// <summary>
        /// Gets or sets the middle name2.
        /// </summary>
        /// <value>
        /// The middle name2.
        /// </value>
        public string MiddleName2 { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>
        /// The phone.
        /// </value>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the address1.
        /// </summary>
        /// <value>
        /// The address1.
        /// </value>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets the address2.
        /// </summary>
        /// <value>
        /// The address2.
        /// </value>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets the address3.
        /// </summary>
        /// <value>
        /// The address3.
        /// </value>
        public string Address3 { get; set; }

        /// <summary>
        /// Gets or sets the address4.
        /// </summary>
        /// <value>
        /// The address4.
        /// </value>
        public string Address4 { get; set; }

        /// <summary>
        /// Gets or sets the address5.
        /// </summary>
        /// <value>
        /// The address5.
        /// </value>
        public string Address5 { get; set; }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [long access].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [long access]; otherwise, <c>false</c>.
        /// </value>
        public bool LongAccess { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [high status user].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [high status user]; otherwise, <c>false</c>.
        /// </value>
        public bool HighStatusUser { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>
        /// The end date.
        /// </value>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="UserModel"/> is privilege.
        /// </summary>
        /// <value>
        ///   <c>true</c> if privilege; otherwise, <c>false</c>.
        /// </value>
        public bool Priviledged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [card only].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [card only]; otherwise, <c>false</c>.
        /// </value>
        public bool CardOnly { get; set; }

        /// <summary>
        /// Gets or sets the note.
        /// </summary>
        /// <value>
        /// The note.
        /// </value>
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets the cards.
        /// </summary>
        /// <value>
        /// The cards.
        /// </value>
        public IList<CardModel> Cards { get; set; } = new List<CardModel>();

        /// <summary>
        /// Door groups assigned to this user
        /// </summary>
        /// <value>
        /// The door groups.
        /// </value>
        public IDictionary<long, GroupRef> DoorGroups { get; set; }

        /// <summary>
        /// Gets or sets the floor groups.
        /// </summary>
        /// <value>
        /// The floor groups.
        /// </value>
        public IDictionary<long, GroupRef> FloorGroups { get; set; }

        /// <summary>
        /// Gets or sets the alarm groups.
        /// </summary>
        /// <value>
        /// The alarm groups.
        /// </value>
        public IDictionary<long, GroupRef> AlarmGroups { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public UserStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the employee number.
        /// </summary>
        /// <value>
        /// The employee number.
        /// </value>
        public string EmployeeNumber { get; set; }

        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        /// <value>
        /// The department.
        /// </value>
        public int? DepartmentId { get; set; }

        /// <summary>
        /// Gets or sets the type of the user.
        /// </summary>
        /// <value>
        /// The type of the user.
        /// </value>
        public UserType UserType { get; set; }
    }

    public enum UserStatus
    {
        Normal,
        Void,

        // The name the C4 converter uses for a void user.
        Inactive = Void
    }

    public enum UserType
    {
        Normal = 0,
        DualCustody = 1,
        Guard = 2,
        Visitor = 4,

        // Names the C4 converter uses for the same types.
        Dual_Authorisation = DualCustody,
        Access_All = Guard
    }
}
