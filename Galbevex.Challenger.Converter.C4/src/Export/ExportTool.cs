/*
 * Serializes conversion results to JSON with Newtonsoft.Json, either returning the text or writing
 * it to a file. The string-returning overloads differ in formatting: ExportData returns compact
 * JSON, while ExportToString returns indented JSON. File writes replace any existing file of the
 * same name.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Export
{
    public static class ExportTool
    {
        public static string ExportData(JsonDataContainer jsonDataContainer)
            => JsonConvert.SerializeObject(jsonDataContainer);

        /// <summary>
        /// Writes indented JSON straight through the stream writer. Unlike the string-writing
        /// overload below, it does not create a missing folder.
        /// </summary>
        public static void ExportData(JsonDataContainer jsonDataContainer, string filename)
        {
            using var sw = File.CreateText(filename);
            var serializer = new JsonSerializer
            {
                Formatting = Formatting.Indented,
            };
            serializer.Serialize(sw, jsonDataContainer);
        }

        public static string ExportToString(ChallengerDb challengerDb)
        {
            // A card and its holder refer to each other, so the back reference is left out.
            return JsonConvert.SerializeObject(challengerDb, Formatting.Indented,
                new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }

        public static string ExportToString(JsonDataContainer jsonDataContainer)
        {
            var settings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
            };
            return JsonConvert.SerializeObject(jsonDataContainer, settings);
        }

        /// <summary>
        /// Creates the target folder first when the name has one and it does not exist, then writes
        /// the text unchanged.
        /// </summary>
        public static void ExportData(string fileAsString, string filename)
        {
            var folder = Path.GetDirectoryName(filename);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            using var sw = File.CreateText(filename);
            sw.Write(fileAsString);
        }
    }

}
