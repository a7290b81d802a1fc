using System;
using System.Collections.Generic;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class ReportsTests
    {
        [Fact]
        public void CurrencyCrossRateAndReverseConversion()
        {
            CurrencyCalc usd = new CurrencyCalc { CurrencyCode = "USD", ConversionRate = 80, AsOnDate = new DateTime(2026, 12, 10) };
            CurrencyCalc eur = new CurrencyCalc { CurrencyCode = "EUR", ConversionRate = 100, AsOnDate = new DateTime(2026, 12, 9) };
            CurrencyCalcContainer calc = new CurrencyCalcContainer();
            calc.FromCurrencies.AddRange(new[] { usd, eur });

            calc.FromCurrency = usd;
            calc.ToCurrency = eur;
            calc.Calculate();

            Assert.Equal(new[] { eur }, calc.ToCurrencies);
            Assert.True(calc.IsSystemRate);
            Assert.Equal(0.8, calc.ConversionRate, 10);
            Assert.Equal(new DateTime(2026, 12, 9), calc.AsOnDate);
            Assert.Equal(1, calc.FromAmount);
            Assert.Equal(0.8, calc.ToAmount, 10);

            calc.FromAmount = 10;
            calc.ReverseCalculate();

            Assert.Same(eur, calc.FromCurrency);
            Assert.Equal(1.25, calc.ConversionRate, 10);
            Assert.Equal(12.5, calc.ToAmount, 10);
        }

        [Fact]
        public void CurrencyWithoutSystemRateSwitchesToUserRate()
        {
            CurrencyCalc usd = new CurrencyCalc { CurrencyCode = "USD", ConversionRate = 80 };
            CurrencyCalc xyz = new CurrencyCalc { CurrencyCode = "XYZ", ConversionRate = null };
            CurrencyCalcContainer calc = new CurrencyCalcContainer();
            calc.FromCurrencies.AddRange(new[] { usd, xyz });

            calc.FromCurrency = usd;
            calc.ToCurrency = xyz;

            Assert.True(calc.IsUserRate);
            Assert.False(calc.BothRateAllowed);
            Assert.Equal(0, calc.ConversionRate);
            Assert.Null(calc.AsOnDate);
        }
    }
}
