/*
 * Writes a JSON string to a file in the system temp folder; each helper prints any failure to the
 * console and rethrows it to the caller.
 */
using System;
using System.IO;

namespace Galbevex.C4.Exporter
{
    static class Diagnostics
    {
        internal static void WriteToTempFile(string jsonString)
        {
            try
            {
                // GetTempFileName creates an empty, uniquely named file, which the write then
                // overwrites.
                var filepath = Path.GetTempFileName();
                File.WriteAllText(filepath, jsonString);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
        internal static void WriteToFile(string jsonString)
        {
            try
            {
                // Two writes within the same second get this same name, so the later one
                // overwrites the earlier.
                var filepath = Path.Combine(Path.GetTempPath(), $"C4Export_{DateTime.Now.ToString("yyyy.MM.dd_HH.mm.ss")}.json");
                File.WriteAllText(filepath, jsonString);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
