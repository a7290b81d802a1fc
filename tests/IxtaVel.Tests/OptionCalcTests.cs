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

        [Fact]
        public void ExpiryDayGivesIntrinsicValueAndZeroGreeks()
        {
            string[] put = new OptionCalc().CalculateOptionPrice(90, 100, 10, 0, 20, 0, 1, 1);

            Assert.Equal(0, At(put, 0));
            Assert.Equal(10, At(put, 1));
            Assert.Equal(-1, At(put, 3));
            Assert.Equal(0, At(put, 6));
        }

        // S = K = 100, r = 10 %, 365 days, volatility 20 %, dividend yield 5 %, European.
        [Fact]
        public void DividendYieldGreeksFollowBlackScholesMerton()
        {
            string[] values = new OptionCalc().CalculateOptionPrice(100, 100, 10, 365, 20, 5, 0, 1);

            Assert.Equal(-0.3455, At(values, 3), 4);
            Assert.Equal(0.0178, At(values, 4), 4);
            Assert.Equal(-0.0036, At(values, 7), 4);
            Assert.Equal(0.3569, At(values, 8), 4);
        }

        [Fact]
        public void AmericanTreeMatchesTheCallAndExercisesThePutEarly()
        {
            string[] tree = new OptionCalc().CalculateOptionPrice(100, 100, 10, 365, 20, 0, 0, 0, 200);

            // Without dividend an American call equals the European one; the tree converges to it.
            Assert.Equal(13.2697, At(tree, 0), 1);

            // An American put this deep in the money is exercised at once, so it is worth its
            // intrinsic 20, above the European 13.28.
            string[] put = new OptionCalc().CalculateOptionPrice(80, 100, 10, 365, 20, 0, 1, 0, 200);
            Assert.Equal(20, At(put, 1), 2);
        }
    }
}
