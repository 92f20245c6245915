/*
 * Tests the C4 side of the conversion: the sample CtPlus export is turned into a ChallengerDb,
 * which is then exported to C4 data whose persons, credentials, devices, access levels and
 * calendars are checked. Other tests change that ChallengerDb before export to cover an
 * unsupported panel node type and a network with null lists. They also round-trip the C4 data
 * through ExportTool and ImportTool and check that Crypto reverses its own encryption. SampleDb
 * reads and converts the sample file on every call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galbevex.Challenger.Converter.C4;
using Galbevex.Challenger.Converter.C4.Export;
using Galbevex.Challenger.Converter.C4.Import;
using Galbevex.Challenger.Converter.C4.Security.Cryptography;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;
using Xunit;

namespace Galbevex.Tests
{
    public class C4ConverterTests
    {
        /// <summary>
        /// Chains both converters: here the CtPlus export becomes a ChallengerDb, and the tests
        /// then export that to C4 data.
        /// </summary>
        private static ChallengerDb SampleDb()
        {
            using var reader = CtPlusConverterTests.Sample();
            return Galbevex.Challenger.Converter.CtPlus.Converter.FromExport(reader);
        }

        [Fact]
        public void ExportTurnsTheSampleIntoC4Data()
        {
            var c4 = Converter.Export(SampleDb());

            var ann = c4.Persons.Single(p => p.CategoryId == "Person" && (string)p.Properties["FirstName"] == "Ann");
            Assert.Equal(2, c4.Persons.Count(p => p.CategoryId == "Person"));
            // For the sample, credentials come out in the order card, pin, card, and the pin
            // credential's Code property holds the PIN text 1357.
            Assert.Equal(new[] { "Card", "Pin", "Card" }, c4.Credentials.Select(c => c.CategoryId));
            Assert.Equal("1357", c4.Credentials[1].Properties["Code"]);
            var names = c4.Devices.Select(d => d.Properties["Name"]).ToList();
            Assert.Contains("Main panel", names);
            Assert.Contains("Front door", names);
            // A reader's device name is its door's name followed by " - Reader 1".
            Assert.Contains("Front door - Reader 1", names);
            var bus = c4.Devices.Single(d => d.CategoryId == "BusController");
            // The sample panel's +10 hour zone comes out on the bus controller as West Pacific
            // Standard Time.
            Assert.Equal("TimeZoneName.WestPacificStandardTime", bus.Properties["TimeZone"]);
            var level = Assert.Single(c4.AccessLevels);
            // StartsWith lets the exported level name carry text after "Staff doors".
            Assert.StartsWith("Staff doors", (string)level.Properties["Name"]);
            // Only Ann is linked to the one access level, and that level refers to the one
            // exported calendar.
            Assert.Equal(ann.Id, Assert.Single(level.PersonIds));
            var calendar = Assert.Single(c4.Calendars);
            Assert.Equal(calendar.Id, Assert.Single(level.CalendarIds));
            // Calendar times are written as text with no leading zero on the hour.
            Assert.Equal("8:00:00", calendar.Properties["From"]);
        }

        [Fact]
        public void ExportLeavesOutAPanelOfAnUnsupportedNodeType()
        {
            var db = SampleDb();
            // With a node type the exporter does not handle, the panel yields no devices and no
            // access levels, while all three credentials are still exported.
            db.SystemModel.Panels[0].NodeType = 99;

            var c4 = Converter.Export(db);

            Assert.Empty(c4.Devices);
            Assert.Empty(c4.AccessLevels);
            Assert.Equal(3, c4.Credentials.Count);
        }

        [Fact]
        public void ExportBuildsTheTreeWhenTheNetworkLeavesOutItsLists()
        {
            var db = SampleDb();
            var network = db.SystemModel.Panels[0].Devices;
            // Null lists on the network must not stop the export; an input whose area type is an
            // area group still becomes a device.
            network.Outputs = null;
            network.Areas = null;
            network.AreaGroups = null;
            network.Inputs = new List<InputModel>
            {
                new() { Address = 1, Name = "Hall PIR", AreaNumber = 1, AreaType = (short)InputModeType.AreaGroup }
            };

            Assert.Contains("Hall PIR", Converter.Export(db).Devices.Select(d => d.Properties["Name"]));

            // With inputs also null, the panel itself is still exported.
            network.Inputs = null;
            Assert.Contains("Main panel", Converter.Export(db).Devices.Select(d => d.Properties["Name"]));
        }

        [Fact]
        public void ExportToolWritesIndentedAndCompactJson()
        {
            var c4 = Converter.Export(SampleDb());
            // The random folder does not exist yet, so the file writes below must create it,
            // including the nested "new" folder.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            // ExportToString gives indented JSON and ExportData on the data alone gives compact
            // JSON; the overloads that take a path write exactly those strings.
            var indented = ExportTool.ExportToString(c4);
            var compact = ExportTool.ExportData(c4);
            ExportTool.ExportData(compact, Path.Combine(folder, "new", "c4.json"));
            ExportTool.ExportData(c4, Path.Combine(folder, "c4.json"));

            Assert.Contains("\n", indented);
            Assert.DoesNotContain("\n", compact);
            Assert.Equal(compact, File.ReadAllText(Path.Combine(folder, "new", "c4.json")));
            Assert.Equal(indented, File.ReadAllText(Path.Combine(folder, "c4.json")));
            // ExportToString also takes a ChallengerDb, and the site description appears in its
            // output.
            Assert.Contains("\"Sample site\"", ExportTool.ExportToString(SampleDb()));
            Directory.Delete(folder, true);

            var bareName = Path.GetRandomFileName();
            // A bare file name with no folder part is written relative to the current directory.
            ExportTool.ExportData(compact, bareName);
            Assert.Equal(compact, File.ReadAllText(bareName));
            File.Delete(bareName);
        }

        [Fact]
        public void ImportReadsBackWhatExportWrote()
        {
            var c4 = Converter.Export(SampleDb());

            var read = ImportTool.ImportFromString(ExportTool.ExportData(c4));

            Assert.Equal(c4.Persons.Select(p => p.Id), read.Persons.Select(p => p.Id));
            Assert.Equal(c4.Devices.Select(d => d.Id), read.Devices.Select(d => d.Id));
            // Text that is not JSON gives null instead of an exception.
            Assert.Null(ImportTool.ImportFromString("not json"));
        }

        [Fact]
        public void CryptoDecryptsWhatItEncrypted()
        {
            // The encrypted text differs from the input and decrypts back to it.
            var encrypted = Crypto.Instance.Encrypt("2468");

            Assert.NotEqual("2468", encrypted);
            Assert.Equal("2468", Crypto.Instance.Decrypt(encrypted));
        }
    }
}
