/*
 * Checks that AlarmGroupBuilder keeps the given name and that calling Arm before Build sets the
 * built group's Arm property.
 */
using Galbevex.Challenger.Models.Builders;
using Xunit;

namespace Galbevex.Tests
{
    public class AlarmGroupBuilderTests
    {
        [Fact]
        public void NamedBuilderSetsFlags()
        {
            var alarmGroup = new AlarmGroupBuilder("Night", 3).Arm().Build();

            Assert.Equal("Night", alarmGroup.Name);
            Assert.True(alarmGroup.AlarmProperties.Arm);
        }
    }
}
