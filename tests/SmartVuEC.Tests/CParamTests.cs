using Param;
using Xunit;

namespace SmartVuEC.Tests
{
    public class CParamTests
    {
        [Fact]
        public void ScalingConvertsRawToShownAndBack()
        {
            CParam droop = new AFR201Regs().Registers[AFR201Regs.XA_Droop1ID];
            droop.uValueRaw = 25;
            Assert.Equal(2.5, droop.dValueScaled, 6);
            Assert.Equal("2.5", droop.sValueScaled);
            droop.sValueScaled = "1.5";
            Assert.Equal(15u, droop.uValueRaw);

            CParam offset = new AFR201Regs().Registers[AFR201Regs.AFR_Step_Offset];
            offset.uValueRaw = 0xFFFE;
            Assert.Equal(-2, offset.dValueScaled);
        }
    }
}
