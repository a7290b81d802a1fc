using System;
using System.Globalization;
using IxtaVel.Common;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class CalcTests
    {
        static CalcTests()
        {
            foreach (string[] msg in new[] { new[] { "NNSL26", "Please enter a symbol." }, new[] { "NNSL44", "Please enter " },
                new[] { "NNSL45", " greater than zero." }, new[] { "NNSL51", "Invalid " }, new[] { "NNSL59", "Price cannot be negative." } })
            {
                lock (ConfigManager.dMsgMaster)
                {
                    if (!ConfigManager.dMsgMaster.ContainsKey(msg[0]))
                        ConfigManager.dMsgMaster[msg[0]] = msg[1];
                }
            }
        }

        private static double Num(string strValue)
        {
            return double.Parse(strValue, CultureInfo.CurrentCulture);
        }

        // Retracement from 100 up to 200 at the default points 23.6, 38.2, 50, 61.8, 100:
        // 200 - 100 * point / 100.
        [Fact]
        public void RetracementLevelsFallBackFromPriceTwoTowardsPriceOne()
        {
            Calculator calc = new Calculator { InputPrice1 = 100, InputPrice2 = 200 };
            calc.CheckPrimaryValidations();
            Assert.False(calc.HasErrors);

            calc.CalculateRetracmentValues();

            Assert.Equal(176.4, Num(calc.RetValue1), 4);
            Assert.Equal(161.8, Num(calc.RetValue2), 4);
            Assert.Equal(150, Num(calc.RetValue3), 4);
            Assert.Equal(138.2, Num(calc.RetValue4), 4);
            Assert.Equal(100, Num(calc.RetValue5), 4);
        }

        // Extension of the move 100 -> 150 from 120 at a point set on the screen: 120 + 50 * point / 100;
        // clearing empties the values, not the inputs.
        [Fact]
        public void ExtensionLevelsProjectTheMoveFromPriceThree()
        {
            Calculator calc = new Calculator { InputPrice1 = 100, InputPrice2 = 150, InputPrice3 = 120, ExtPoint5 = 200 };

            calc.CalculateExtensionValues();

            Assert.Equal(150.9, Num(calc.ExtValue1), 4);
            Assert.Equal(170, Num(calc.ExtValue2), 4);
            Assert.Equal(200.9, Num(calc.ExtValue4), 4);
            Assert.Equal(220, Num(calc.ExtValue5), 4);

            calc.ClearRetExtValues();
            Assert.Null(calc.ExtValue2);
            Assert.Equal(120, calc.InputPrice3);
        }

        // A missing first price and a negative third one are the fields the screen focuses on.
        [Fact]
        public void CalculatorRefusesAZeroFirstPriceAndANegativeThirdPrice()
        {
            Calculator calc = new Calculator { InputPrice1 = 0, InputPrice2 = 150, InputPrice3 = -1 };

            calc.CheckPrimaryValidations();

            Assert.True(calc.HasErrors);
            Assert.Equal(new[] { "InputPrice1", "InputPrice3" }, calc.GetErrorFieldList("ExtensionCalculator"));
        }

        // The fair value screen prices both sides through OptionCalc (S = K = 100, r = 10 %,
        // 365 days, sigma = 20 %, Black-Scholes): call 13.2697, put 3.7534.
        [Fact]
        public void FairValueGivesTheCallAndPutOfOptionCalc()
        {
            OptionCalculatorData data = new OptionCalculatorData
            {
                UnderlyingPrice = 100, StrikePrice = 100, InterestRate = 10, DaysToExpiry = 365,
                Volatility = 20, Dividend = 0, IsBinomial = false
            };

            data.Calculate();

            Assert.False(data.HasErrors);
            Assert.Equal(13.2697, data.CallValue, 3);
            Assert.Equal(3.7534, data.PutValue, 3);
            Assert.Equal(0.7257, data.Delta, 4);
        }

        // The option value screen takes strike, side and days from the option scrip and, for a
        // put, the put volatility of the preferences.
        [Fact]
        public void OptionValueTakesThePutSideFromTheScrip()
        {
            IxtaVel.Common.Scrip objScrip = new IxtaVel.Common.Scrip
            {
                StrikePrice = "100", OptionType = "PE",
                ExpiryDate = DateTime.Today.AddDays(365).ToString("d", CultureInfo.CurrentCulture)
            };
            OptionsChainPreferences objSaved = UserTradingPreferences.OptionsChainPref;
            UserTradingPreferences.OptionsChainPref = new OptionsChainPreferences { CallVolatility = 35, PutVolatility = 20 };
            OptionCalculatorData data;
            try { data = new OptionCalculatorData(objScrip) { UnderlyingPrice = 100, InterestRate = 10, Dividend = 0, IsBinomial = false }; }
            finally { UserTradingPreferences.OptionsChainPref = objSaved; }
            Assert.False(data.IsCall);
            Assert.Equal(20, data.Volatility);
            Assert.Equal(365, data.DaysToExpiry);
        }

        // Without a volatility nothing is priced.
        [Fact]
        public void OptionValueWithoutVolatilityIsRefused()
        {
            OptionCalculatorData data = new OptionCalculatorData { UnderlyingPrice = 100, StrikePrice = 100, DaysToExpiry = 30, Volatility = 0 };

            data.Calculate();

            Assert.True(data.HasErrors);
            Assert.Equal(new[] { "Volatility" }, data.GetErrorFieldList("OptionValueCalculator"));
            Assert.Equal(0, data.TheoreticalPrice);
        }

        // An alert on a typed value needs a value above zero; an update needs the alert number.
        [Fact]
        public void AlertPrimaryValidationsNeedAValueAndForAnUpdateTheAlertNumber()
        {
            AlertData alert = new AlertData
            {
                ScripData = new ScripKey { MktSegId = 1, Token = "22" },
                Param1 = "LTP", Operator = ">=", Param2 = AlertData.USE_VALUE, UseValue = 0
            };

            alert.CheckPrimaryValidations(false);
            Assert.Equal(new[] { "UseValue" }, alert.GetErrorFieldList("AlertWindow"));

            alert.UseValue = 250.5;
            alert.CheckPrimaryValidations(true);
            Assert.Equal(new[] { "AlertNumber" }, alert.GetErrorFieldList("AlertWindow"));

            alert.AlertNumber = "7";
            alert.CheckPrimaryValidations(true);
            Assert.False(alert.HasErrors);
        }

        // No scrip (the look-up found none: token 0) and no choices: each missing piece is named.
        [Fact]
        public void AlertWithoutScripOrChoicesNamesEachField()
        {
            AlertData alert = new AlertData { ScripData = new ScripKey { MktSegId = 1, Token = "0" } };

            alert.CheckPrimaryValidations(false);

            Assert.Equal(new[] { "Symbol", "Param1", "Operator", "Param2" }, alert.GetErrorFieldList("AlertWindow"));
        }

        // A typed value passes the secondary check and goes into the request as fVal1, with the
        // choices, the chosen alert modes and the scrip under its mapped segment (BSE cash 3 -> 8).
        [Fact]
        public void AlertRequestCarriesTheTypedValue()
        {
            AlertData alert = new AlertData
            {
                ScripData = new ScripKey { MktSegId = 3, Token = "22" },
                Param1 = "LTP", Operator = "<=", Param2 = AlertData.USE_VALUE, UseValue = 250.5, GTC = true, MessageBoxMode = false
            };

            alert.CheckSecondaryValidations();
            string strRequest = alert.CreateAlertRequest();

            Assert.False(alert.HasErrors);
            Assert.Contains("nMarketSegmentId=8|nToken=22|", strRequest);
            Assert.Contains("bParam1=LTP|bOperator=<=|bParam2=Use Value|fVal1=250.5|nGTC=1|nMessageBox=0|", strRequest);
        }

        // Comparing with a previous-day price needs the bhav copy to hold it.
        [Fact]
        public void AlertOnAPreviousDayPriceWithoutBhavCopyIsRefused()
        {
            AlertData alert = new AlertData { ScripData = new ScripKey { MktSegId = 1, Token = "22" }, Param1 = "LTP", Operator = ">=", Param2 = "Prev Close" };

            alert.CheckSecondaryValidations();

            Assert.Equal(new[] { "Param2" }, alert.GetErrorFieldList("AlertWindow"));
        }
    }
}
