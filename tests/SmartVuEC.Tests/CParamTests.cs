/*
 * Checks that AFR_Step_Offset, a signed register, turns the raw word 0xFFFE into -2 and turns -2
 * back into 0xFFFE, as 16-bit two's complement.
 */
using Param;
using Xunit;

namespace SmartVuEC.Tests
{
    public class CParamTests
    {
        [Fact]
        public void ASignedRegisterShowsItsRawWordAsANegativeValue()
        {
            CParam offset = new AFR201Regs().Registers[AFR201Regs.AFR_Step_Offset];
            offset.uValueRaw = 0xFFFE;
            Assert.Equal(-2, offset.dValueScaled);
        }

        [Fact]
        public void ANegativeValueOnASignedRegisterGoesBackAsItsRawWord()
        {
            CParam offset = new AFR201Regs().Registers[AFR201Regs.AFR_Step_Offset];
            offset.dValueScaled = -2;
            Assert.Equal(0xFFFE, (ushort)offset.uValueRaw);
        }
    }
}
