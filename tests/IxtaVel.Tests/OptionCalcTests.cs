using System.Globalization;
using Xunit;

namespace IxtaVel.Tests
{
    public class OptionCalcTests
    {
        private static double At(string[] values, int index)
        {
            return double.Parse(values[index], CultureInfo.CurrentCulture);
        }

        // S = K = 100, r = 10 %, one year (365 days), sigma = 20 %, no dividend, European closed form:
        // d1 = (0 + (0.10 + 0.02) * 1) / 0.2 = 0.6, d2 = 0.4; N(0.6) = 0.7257, N(0.4) = 0.6554;
        // call = 100 * 0.7257 - 100 * e^-0.1 * 0.6554 = 13.2697; put by parity = call - 100 + 90.4837 = 3.7534.
        [Fact]
        public void EuropeanCallAndPutMatchBlackScholes()
        {
            var calc = new OptionCalc();
            string[] call = calc.CalculateOptionPrice(100, 100, 10, 365, 20, 0, 0, 1);

            Assert.Equal(13.2697, At(call, 0), 3);
            Assert.Equal(3.7534, At(call, 1), 3);
            Assert.Equal(0.7257, At(call, 2), 4);
            Assert.Equal(-0.2743, At(call, 3), 4);
            Assert.True(At(call, 4) > 0);
            Assert.Equal(At(call, 4), At(call, 5), 6);
        }

        [Fact]
        public void ExpiryDayGivesIntrinsicValueAndZeroGreeks()
        {
            string[] put = new OptionCalc().CalculateOptionPrice(90, 100, 10, 0, 20, 0, 1, 1);

            Assert.Equal(0, At(put, 0));
            Assert.Equal(10, At(put, 1));
            Assert.Equal(-1, At(put, 3));
            Assert.Equal(0, At(put, 6));
        }

        [Fact]
        public void AmericanTreeStaysCloseToClosedFormForCall()
        {
            string[] tree = new OptionCalc().CalculateOptionPrice(100, 100, 10, 365, 20, 0, 0, 0, 200);

            // Without dividend an American call equals the European one; the tree converges to it.
            Assert.Equal(13.2697, At(tree, 0), 1);
        }
    }
}
