/*
 * Creates bare person-tree entries that differ only in category. Each entry gets a new random Guid
 * as its Id, an empty ParentId and a property map holding just the given name. The public methods
 * fix the category string; for example, CreateDepartment("Sales") yields CategoryId "Department"
 * with Name "Sales".
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Extensions
{

	internal static class PersonFactory
	{
        /// <summary>
        /// Because the Id is a fresh Guid, two calls with the same name and category still produce
        /// distinct entries.
        /// </summary>
        private static PersonData CreatePersonEntity(string name, string categoryId)
        {
            var personData = new PersonData
            {
                Id = Guid.NewGuid().ToString(),
                CategoryId = categoryId,
            };

            personData.ParentId = string.Empty;
            personData.Properties = new Dictionary<string, object>
            {
                ["Name"] = name,
            };

            return personData;
        }

        public static PersonData CreateDepartment(string name) => CreatePersonEntity(name, "Department");
        public static PersonData CreateCompany(string name) => CreatePersonEntity(name, "Company");
        public static PersonData CreateDivision(string name) => CreatePersonEntity(name, "Division");
        public static PersonData CreateCenter(string name) => CreatePersonEntity(name, "Center");

        public static PersonData CreatePerson(string name) => CreatePersonEntity(name, "Person");
        public static PersonData CreateManager(string name) => CreatePersonEntity(name, "ManagerEmployee");
        public static PersonData CreateExternalEmployee(string name) => CreatePersonEntity(name, "ExternalEmployee");
	}
}
