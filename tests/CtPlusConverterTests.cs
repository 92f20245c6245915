/*
 * Tests the CtPlus side on a sample export file in the test assembly's base directory.
 * Import.FromCtSystem must read each section into the export model, and Converter.FromExport must
 * build the Challenger system from it with doors, readers, calendars, door groups, users and card
 * holders linked. A root value that is not a JSON object is covered too, as is the alarm group
 * text word, read from an edited copy of the file. SamplePath and Sample are shared with the C4
 * and exporter tests.
 */
using System;
using System.IO;
using System.Linq;
using Galbevex.Challenger.Converter.CtPlus;
using Galbevex.Challenger.Models.CtPlus;
using Xunit;

namespace Galbevex.Tests
{
    public class CtPlusConverterTests
    {
        internal static readonly string SamplePath = Path.Combine(AppContext.BaseDirectory, "sample-export.json");

        /// <summary>
        /// Each call opens a new reader, which the caller must dispose.
        /// </summary>
        internal static StreamReader Sample() => new StreamReader(SamplePath);

        [Fact]
        public void ImportReadsEverySectionOfTheExport()
        {
            using var reader = Sample();
            var db = Import.FromCtSystem(reader);

            Assert.Equal("Sample site", db.SystemInfo.SystemDescription);
            var config = Assert.Single(db.DeviceConfigurations);
            Assert.Equal(16, config.Panel.Properties.NodeType);
            Assert.Equal("Front door reader", Assert.Single(Assert.Single(config.Doors).Readers).BaseDevice.DeviceDescription);
            Assert.Single(Assert.Single(config.Timezones).Intervals);
            Assert.Equal(2, db.Users.Count);
            Assert.Equal(130, Assert.Single(db.Users[0].DoorGroups).DoorGroupUnit);
            Assert.Equal(new int?[] { 1, 2 }, db.Cards.Select(c => c.UserId));
        }

        [Fact]
        public void ImportReadsTheAlarmGroupTextWord()
        {
            // The edit only takes effect if the sample holds the exact text "alarm groups": [],
            // and it nests the one alarm group inside an extra array level.
            var json = File.ReadAllText(SamplePath).Replace("\"alarm groups\": []",
                "\"alarm groups\": [ [ { \"tc_alarmgroup\": { \"almgrpno\": 1, \"textword\": 7 } } ] ]");

            var config = Assert.Single(Import.FromCtSystem(new StringReader(json)).DeviceConfigurations);

            Assert.Equal(7, Assert.Single(config.AlarmGroups).Properties.TextWord);
        }

        [Fact]
        public void UserFactoryUsersTakeFloorGroupsAndDoorGroupAccess()
        {
            // Users from the factory come with a FloorGroups list and a DoorGroupAccessMap already
            // set, so neither access below throws.
            var user = UserFactory.Create("Ann", "Smith");

            user.FloorGroups.Add(new User.FloorGroup { FloorGroupNumber = 1 });
            user.DoorGroupAccessMap.AccessType = 4;

            Assert.Single(user.FloorGroups);
        }

        [Fact]
        public void ImportRejectsARootThatIsNotAnObject()
        {
            // A JSON array at the root fails with InvalidCastException rather than a parse error.
            Assert.Throws<InvalidCastException>(() => Import.FromCtSystem(new StringReader("[1, 2]")));
        }

        [Fact]
        public void FromExportBuildsTheChallengerSystem()
        {
            using var reader = Sample();
            var system = Converter.FromExport(reader).SystemModel;

            Assert.Equal("Sample site", system.Name);
            var panel = Assert.Single(system.Panels);
            // The sample panel's zone is the fixed +10 hour one.
            Assert.Equal("Etc/GMT-10", panel.Timezone.IanaName);
            var door = Assert.Single(panel.Devices.Doors).Value;
            Assert.Equal("Front door", door.Name);
            Assert.Equal("Front door reader", Assert.Single(door.Readers).Value.Name);
            Assert.Equal("Office hours", Assert.Single(panel.Calendars).Name);
            Assert.Equal(1, Assert.Single(Assert.Single(panel.DoorGroups).Doors).Address);
            Assert.Equal(new[] { "Ann", "Bob" }, system.Users.Select(u => u.FirstName));
            Assert.Equal(1, system.Users[0].DoorGroups[100].Address);
            // Card holders refer to the same User objects as system.Users, not copies, and each
            // card also appears in its holder's Cards list.
            Assert.Same(system.Users[1], Assert.Single(system.Cards[1].CardHolders.Holders).Holder);
            Assert.Equal(1002, Assert.Single(system.Users[1].Cards).CardNumber);
        }
    }
}
