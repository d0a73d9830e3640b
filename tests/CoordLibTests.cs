using QUADATIA.CoordLib;
using Xunit;

namespace QUADATIA.CoordSetCE.Tests
{
    public class CoordLibTests
    {
        [Fact]
        public void GetRadianReadsDegreesMinutesSeconds()
        {
            Assert.Equal((120 + 30 / 60.0 + 36 / 3600.0) * System.Math.PI / 180, Coord.GetRadian(1, "120:30:36", true), 12);
        }
    }
}
