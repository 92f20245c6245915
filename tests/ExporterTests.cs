/*
 * Tests the two exporter front ends, the C4 exporter and its wrapper, on the shared sample export.
 * AssertSampleC4 parses their JSON back with ImportTool and checks the counts the sample must
 * give. The static Convert calls take JSON text, a file path or a reader and throw on bad input.
 * Instances hold the input instead, and c4_conversion_start returns false on failure. Afterwards
 * c4_conversion_data holds the converted JSON, or for the C4 exporter the error text. The
 * wrapper's Convert also takes a mode number that selects what it returns.
 */
using System;
using System.IO;
using System.Linq;
using Galbevex.C4.ExporterWrapper;
using Galbevex.Challenger.Converter.C4.Import;
using Xunit;
using C4Exporter = Galbevex.C4.Exporter.Exporter;
using WrapperExporter = Galbevex.C4.ExporterWrapper.Exporter;

namespace Galbevex.Tests
{
    public class ExporterTests
    {
        private static readonly string SamplePath = CtPlusConverterTests.SamplePath;

        private static void AssertSampleC4(string c4Json)
        {
            var c4 = ImportTool.ImportFromString(c4Json);
            Assert.Equal(2, c4.Persons.Count(p => p.CategoryId == "Person"));
            Assert.Equal(3, c4.Credentials.Count);
            Assert.Single(c4.AccessLevels);
            Assert.Single(c4.Calendars);
        }

        [Fact]
        public void ExporterConvertsTextPathAndReader()
        {
            var json = File.ReadAllText(SamplePath);

            AssertSampleC4(C4Exporter.Convert(json));
            // Convert given a path reads that file, matching ConvertFromPath.
            AssertSampleC4(C4Exporter.Convert(SamplePath));
            AssertSampleC4(C4Exporter.ConvertFromPath(SamplePath));
            AssertSampleC4(C4Exporter.Convert(new StringReader(json)));
        }

        [Fact]
        public void ExportersReportInputThatIsNotAJsonObjectAsAFailure()
        {
            Assert.Throws<InvalidCastException>(() => C4Exporter.Convert("[1, 2]"));
            var exporter = new C4Exporter("[1, 2]");
            Assert.False(exporter.c4_conversion_start());
            // On failure the C4 exporter instance holds the exception text instead of C4 JSON.
            Assert.Contains("InvalidCastException", exporter.c4_conversion_data);
            Assert.False(new WrapperExporter("[1, 2]").c4_conversion_start());
        }

        [Fact]
        public void ExporterInstanceKeepsTheConvertedData()
        {
            var exporter = new C4Exporter(File.ReadAllText(SamplePath));

            Assert.True(exporter.c4_conversion_start());
            AssertSampleC4(exporter.c4_conversion_data);
        }

        [Fact]
        public void WrapperModesGiveTheirStatus()
        {
            var json = File.ReadAllText(SamplePath);

            var converted = WrapperExporter.Convert(json, 0);
            Assert.Equal(StatusCode.Ok, converted.StatusCode);
            AssertSampleC4(converted.Result);
            // Mode 1 returns the input unconverted with " test1" appended, and the two results
            // compare equal by value.
            Assert.Equal(new ConversionResult(StatusCode.Ok, json + " test1"), WrapperExporter.Convert(json, 1));
            // Mode 2 reports an error even for valid input.
            Assert.Equal(StatusCode.Error, WrapperExporter.Convert(json, 2).StatusCode);
        }

        [Fact]
        public void WrapperInstanceKeepsTheConvertedData()
        {
            var exporter = new WrapperExporter(File.ReadAllText(SamplePath));

            Assert.True(exporter.c4_conversion_start());
            AssertSampleC4(exporter.c4_conversion_data);
        }
    }
}
