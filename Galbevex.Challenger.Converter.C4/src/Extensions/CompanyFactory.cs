/*
 * Builds PersonData records that stand for companies: each call gives a new GUID string as Id,
 * sets category "Company", leaves ParentId empty and stores one "Name" property, taken from the
 * argument or a fixed default.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    public static class CompanyFactory
    {
        public static PersonData Create()
        {
            var company = new PersonData();
            company.Id = Guid.NewGuid().ToString();
            company.CategoryId = "Company";
            company.ParentId = string.Empty;
            company.Properties = new Dictionary<string, object>
            {
                { "Name", "Super Awesome Company" }
            };

            return company;
        }

        public static PersonData Create(string companyName)
        {
            var company = new PersonData();
            company.Id = Guid.NewGuid().ToString();
            company.CategoryId = "Company";
            company.ParentId = string.Empty;
            company.Properties = new Dictionary<string, object>
            {
                { "Name", companyName }
            };

            return company;
        }

        /// <summary>
        /// Shared default company, built once by the parameterless Create when the class is first
        /// used; the setter lets callers replace it for every later read.
        /// </summary>
        public static PersonData Company { get; set; } = Create();
    }
}
