/*
 * Builds the whole person hierarchy in the constructor. A root company is named after the system,
 * each department sits under it, and each user sits under their department. A user falls back to
 * the company when they have no department id or an id matching no department. Persons lists the
 * company first, then the departments, then the users, so parents come before their children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Intermediate
{
    internal class UserRepository
    {
        public PersonData RootCompany;

        private readonly ChallengerDb _challengerDb;

        private List<PersonData> _personDatas;

        public UserRepository(ChallengerDb challengerDb)
        {
            _challengerDb = challengerDb ?? throw new ArgumentNullException(nameof(challengerDb));

            Initialise(challengerDb.SystemModel);
        }

        private void Initialise(SystemModel systemModel)
        {
            RootCompany = PersonFactory.CreateCompany(systemModel.Name);

            // Keyed by source department id. A missing department list gives an empty dictionary,
            // while a repeated id makes ToDictionary throw.
            DepartmentDictionary = systemModel.Departments?.ToDictionary(d => d.Id,
                                                                         e => PersonFactory
                                                                             .CreateDepartment(e.Description))
                                  ?? new Dictionary<int, PersonData>();

            LinkToParent(DepartmentDictionary.Values, RootCompany);

            PersonDictionary = systemModel.Users.Select(u =>
                                          {
                                              // Defaults to the company and is replaced only when
                                              // the department id resolves to a known department.
                                              var parentId = RootCompany.Id;

                                              if (u.DepartmentId != null)
                                              {
                                                  if (DepartmentDictionary
                                                      .TryGetValue(u.DepartmentId.Value, out var department))
                                                  {
                                                      parentId = department.Id;
                                                  }
                                              }

                                              return new UserRecord(u, u.ToPerson(parentId));
                                          })
                                          .ToDictionary(u => u.Address);

            // The capacity is people plus departments plus one for the company, which is added
            // first.
            _personDatas = new List<PersonData>(PersonDictionary.Count + DepartmentDictionary.Count + 1)
            {
                RootCompany
            };

            _personDatas.AddRange(DepartmentDictionary.Values);
            _personDatas.AddRange(PersonDictionary.Values.Select(ur => ur.C4Model));
        }

        public IEnumerable<PersonData> Persons => _personDatas;

        public IDictionary<int, UserRecord> PersonDictionary { get; private set; }

        public IDictionary<int, PersonData> DepartmentDictionary { get; private set; }

        private void LinkToParent(IEnumerable<PersonData> children, PersonData parent)
        {
            foreach (var child in children)
            {
                child.ParentId = parent.Id;
            }
        }
    }
}
