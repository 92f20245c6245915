/*
 * Converts a CtPlus export file to C4 JSON with the exporter and the wrapper, and prints both
 * results. Usage: dotnet run --project example -- <path to CtPlus export>
 */
using System;
using System.IO;

namespace Galbevex.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example <path to CtPlus export>");
                return 2;
            }

            Console.WriteLine(Galbevex.C4.Exporter.Exporter.ConvertFromPath(args[0]));

            var result = Galbevex.C4.ExporterWrapper.Exporter.Convert(File.ReadAllText(args[0]), 0);
            Console.WriteLine($"Wrapper status: {result.StatusCode}");
            return result.StatusCode == Galbevex.C4.ExporterWrapper.StatusCode.Ok ? 0 : 1;
        }
    }
}
