/*
 * Turns a parsed export into a workspace of raw JSON sections. Create reads the file format
 * version and hands the whole object to the V0 or V1 builder, which find the system name,
 * settings, device configuration arrays, users, cards and departments by JSONPath search. Any
 * other version yields a workspace with every property null. The two builders differ only in Users
 * and Cards: V0 takes one matching array, while V1 merges every match. DeviceSettings is a
 * deferred LINQ query, so it is evaluated again on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class CtSystemWorkspace
    {
        /// <summary>
        /// The setter is private, yet the nested builders can set it in their object initializers
        /// because nested types may reach private members.
        /// </summary>
        public string SystemName { get; private set; }
        public JToken Info { get; init; }
        public JToken SystemSettings { get; init; }
        public IEnumerable<JArray> DeviceSettings { get; init; }
        public JArray Users { get; init; }
        public JArray Cards { get; init; }
        public JArray Departments { get; init; }

        public static CtSystemWorkspace Create(JObject systemAsJObject)
        {
            var version = GetFileFormatVersion(systemAsJObject);

            // For example, a version of 2 takes the default arm and returns a workspace with no
            // sections.
            return version switch
            {
                0 => CtSystemWorkspaceV0.Create(systemAsJObject),
                1 => CtSystemWorkspaceV1.Create(systemAsJObject),
                _ => new CtSystemWorkspace(),
            };
        }

        private static long GetFileFormatVersion(JObject systemAsJObject)
        {
            // Only the first integer-typed match counts. For example, "format version": "1" stored
            // as a string is skipped, the token is null, and the export is treated as version 0.
            var fileFormatVersionToken = systemAsJObject.SelectTokens("$..info..['format version']").FirstOrDefault(x => x.Type == JTokenType.Integer) ;
            if (fileFormatVersionToken == null)
            {
                return 0;
            }
            else
            {
                return fileFormatVersionToken.Value<long>();
            }
        }

        private static class CtSystemWorkspaceV0
        {
            private static string? GetSystemName(JObject systemData)
            {
                // When no string systemdesc is found, the name falls back to "Unnamed System", so
                // a V0 or V1 workspace always has a name.
                return systemData.SelectTokens("$..system..['tc_system'].systemdesc").FirstOrDefault(x => x.Type == JTokenType.String)?.Value<string>() ?? "Unnamed System";
            }
            private static JToken? GetSystemSettings(JObject systemData)
            {
                return systemData.SelectTokens("$..system..['tc_system']").FirstOrDefault(x => x.Type == JTokenType.Object);
            }

            private static IEnumerable<JArray> GetDeviceConfigurations(JToken systemData)
            {
                // From each dgps value, the first Parent is the dgps property, the second is the
                // configuration object, and the third is the array holding it. Only array holders
                // are kept, and an array yields once for each of its objects that has a dgps key.
                return systemData.SelectTokens($"$..['dgps']").Select(c => c.Parent!.Parent!.Parent!).Where(element => element.Type == JTokenType.Array).Select(element => (JArray)element);
            }

            private static JArray GetUsers(JToken systemData)
            {
                // SelectToken raises a JsonException when the path matches more than one token, so
                // V0 expects at most one users key. A match that is not an array gives an empty
                // JArray.
                return systemData.SelectToken($"$..['users']") as JArray ?? new JArray();
            }

            private static JArray GetCards(JToken systemData)
            {
                return systemData.SelectToken($"$..['cards']") as JArray ?? new JArray();
            }

            private static JArray GetDepartments(JToken systemData)
            {
                return systemData.SelectToken($"$..['departments']") as JArray ?? new JArray();
            }


            internal static CtSystemWorkspace Create(JObject systemAsJObject)
            {
                return new CtSystemWorkspace
                {
                    SystemName = GetSystemName(systemAsJObject),
                    SystemSettings = GetSystemSettings(systemAsJObject),
                    DeviceSettings = GetDeviceConfigurations(systemAsJObject),
                    Users = GetUsers(systemAsJObject),
                    Cards = GetCards(systemAsJObject),
                    Departments = GetDepartments(systemAsJObject),
                };
            }
        }

        private static class CtSystemWorkspaceV1
        {
            private static string? GetSystemName(JObject systemData)
            {
                return systemData.SelectTokens("$..system..['tc_system'].systemdesc").FirstOrDefault(x => x.Type == JTokenType.String)?.Value<string>() ?? "Unnamed System";
            }

            private static JToken? GetSystemSettings(JObject systemData)
            {
                return systemData.SelectTokens("$..system..['tc_system']").FirstOrDefault(x => x.Type == JTokenType.Object);
            }

            private static IEnumerable<JArray> GetDeviceConfigurations(JToken systemData)
            {
                return systemData.SelectTokens($"$..['dgps']").Select(c => c.Parent!.Parent!.Parent!).Where(element => element.Type == JTokenType.Array).Select(element => (JArray)element);
            }

            private static JArray GetUsers(JToken systemData)
            {
                // The children of every users token are combined into one array. For example,
                // arrays of 2 and 3 users give 5 entries, and no match gives an empty array.
                return new JArray(systemData.SelectTokens($"$..['users']").SelectMany(u => u));
            }

            private static JArray GetCards(JToken systemData)
            {
                return new JArray(systemData.SelectTokens($"$..['cards']").SelectMany(u => u));
            }

            private static JArray GetDepartments(JToken systemData)
            {
                return systemData.SelectToken($"$..['departments']") as JArray ?? new JArray();
            }


            internal static CtSystemWorkspace Create(JObject systemAsJObject)
            {
                return new CtSystemWorkspace
                {
                    SystemName = GetSystemName(systemAsJObject),
                    SystemSettings = GetSystemSettings(systemAsJObject),
                    DeviceSettings = GetDeviceConfigurations(systemAsJObject),
                    Users = GetUsers(systemAsJObject),
                    Cards = GetCards(systemAsJObject),
                    Departments = GetDepartments(systemAsJObject),
                };
            }
        }
    }
}
