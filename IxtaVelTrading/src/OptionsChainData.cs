/*
 * Computes and holds option analytics for one strike as bindable values. A caller first sets the
 * plain inputs (rates, dividend, days to expiry, call and put volatilities, model choice and
 * steps) and then calls CalculateGreek. That method picks call or put data from the option type,
 * asks the shared OptionCalc for a price and sensitivity set, and stores the call or put half of
 * the returned array. It then solves three implied volatilities by bisection through
 * CalculateVolatility, each of which calls OptionCalc again. Only the computed outputs raise
 * change notifications; the inputs are plain storage.
 */
using System;
using IxtaVel.Common;
namespace IxtaVel.Trading
{
    public class OptionsChainData : BaseViewModel
    {
        private Double _impliedVolatility;
        private Double _buyVolatility;
        private Double _sellVolatility;

        private Double _theoreticalPrice;
        private Double _delta;
        private Double _gamma;
        private Double _theta;
        private Double _vega;
        private Double _rho;

        private int _expirationDays;
        private double _underLyingPrice;
        private double _rate;
        private double _dividend;
        private double _callIV;
        private double _putIV;
        private double _intrestrate;
        private bool _isBinomial;
        private int _steps;
        private int _method;
        private double _intheMoney;
        /// <summary>
        /// Created once in the constructor and reused by every calculation on this row.
        /// </summary>
        OptionCalc optionscalc;
        public OptionsChainData()
        {
            optionscalc = new OptionCalc();
        }

        public Double ImpliedVolatility
        {
            get { return this._impliedVolatility; }
            set {
                if (this._impliedVolatility != value)
                {
                    this._impliedVolatility = value;
                    InvokeRaisePropertyChanged("ImpliedVolatility");
                } 
            }
        }

        public Double BuyVolatility
        {
            get { return this._buyVolatility; }
            set {
                if (this._buyVolatility != value)
                {
                    this._buyVolatility = value;
                    InvokeRaisePropertyChanged("BuyVolatility");
                }
            }
        }

        public Double SellVolatility
        {
            get { return this._sellVolatility; }
            set {
                if (this._sellVolatility != value)
                {
                    this._sellVolatility = value;
                    InvokeRaisePropertyChanged("SellVolatility");
                } 
            }
        }

        /// <summary>
        /// Any exception from the notification is caught and dropped, so the new value stays stored
        /// even if a listener fails.
        /// </summary>
        public Double TheoreticalPrice
        {
            get { return this._theoreticalPrice; }
            set {
                if (this._theoreticalPrice != value)
                {
                    this._theoreticalPrice = value;
                    try
                    {
                        InvokeRaisePropertyChanged("TheoreticalPrice");
                    }
                    catch { }
                }
            }
        }

        public Double Delta
        {
            get { return this._delta; }
            set {
                if (this._delta != value)
                {
                    this._delta = value;
                    InvokeRaisePropertyChanged("Delta");
                }
                 
            }
        }

        public Double Gamma
        {
            get { return this._gamma; }
            set {
                if (this._gamma != value)
                {
                    this._gamma = value;
                    InvokeRaisePropertyChanged("Gamma");
                }

            }
        }

        public Double Theta
        {
            get { return this._theta; }
            set
            {
                if (this._theta != value)
                {
                    this._theta = value;
                    InvokeRaisePropertyChanged("Theta");
                }
            }
        }

        public Double Vega
        {
            get { return this._vega; }
            set {
                if (this._vega != value)
                {
                    this._vega = value;
                    InvokeRaisePropertyChanged("Vega");
                }

            }
        }

        public Double Rho
        {
            get { return this._rho; }
            set {
                if (this._rho != value)
                {
                    this._rho = value;
                    InvokeRaisePropertyChanged("Rho");
                }
               
            }
        }

        /// <summary>
        /// Input properties have no equality check and no notification; they only feed the next
        /// CalculateGreek or CalculateVolatility call.
        /// </summary>
        public int ExpirationDays
        {
            get { return this._expirationDays; }
            set
            {
                this._expirationDays = value;
            }

        }

        public double UnderlyingPrice
        {
            get { return this._underLyingPrice; }
            set
            {
                this._underLyingPrice = value;
            }
        }

        public double Rate
        {
            get { return this._rate; }
            set
            {
                this._rate = value;
            }
        }

        public double Dividend
        {
            get { return this._dividend; }
            set
            {
                this._dividend = value;
            }
        }

        public double CallIV
        {
            get { return this._callIV; }
            set
            {
                this._callIV = value;
            }
        }

        public double PutIV
        {
            get { return this._putIV; }
            set
            {
                this._putIV = value;
            }
        }

        public double InterestRate
        {
            get { return this._intrestrate; }
            set
            {
                this._intrestrate = value;
            }
        }

        public bool IsBinomial
        {
            get { return this._isBinomial; }
            set { this._isBinomial = value; }
        }

        public int Steps
        {
            get { return this._steps; }
            set { this._steps = value; }
        }

        public int Method
        {
            get { return this._method; }
            set
            {
                this._method = value;
            }
        }

        public double InTheMoney
        {
            get { return this._intheMoney; }
            set
            {
                this._intheMoney = value;
            }
        }
        public void  CalculateGreek(decimal LTP,decimal BuyPrice,decimal SellPrice,string StrikePrice,string OptionType)
        {
            double volatility;
            int callputflag;

            string[] resultArr;

            // StartsWith is case-sensitive, so only types beginning with an upper-case C take the
            // call path; every other value, including a lower-case c, is treated as a put.
            if (OptionType.StartsWith("C"))
            {
                volatility = CallIV;
                callputflag = 0;
                // For a call InTheMoney is underlying minus strike, and for a put it is strike
                // minus underlying. For example, underlying 105 and strike 100 give 5 for a call
                // and -5 for a put.
                InTheMoney = UnderlyingPrice - Convert.ToDouble(StrikePrice);
            }
            else
            {
                volatility = PutIV;
                callputflag = 1;
                InTheMoney = Convert.ToDouble(StrikePrice) - UnderlyingPrice;
            }
            // The model selector is 0 when IsBinomial is true and 1 otherwise; Steps is passed
            // through unchanged.
            resultArr = optionscalc.CalculateOptionPrice(Rate, Convert.ToDouble(StrikePrice), InterestRate, ExpirationDays, volatility, Dividend, callputflag, IsBinomial ? 0 : 1, Steps);

            bool isCall = (callputflag == 0);

            // The result array pairs call and put values at even and odd indices, price at 0/1 and
            // five more pairs up to 10/11, so it must hold at least twelve parsable strings. Only
            // the price is rounded, to four decimals.
            TheoreticalPrice = System.Math.Round(Convert.ToDouble(isCall ? resultArr[0] : resultArr[1]), 4);
            Delta = Convert.ToDouble(isCall ? resultArr[2] : resultArr[3]);
            Gamma = Convert.ToDouble(isCall ? resultArr[4] : resultArr[5]);
            Theta = Convert.ToDouble(isCall ? resultArr[6] : resultArr[7]);
            Vega = Convert.ToDouble(isCall ? resultArr[8] : resultArr[9]);
            Rho = Convert.ToDouble(isCall ? resultArr[10] : resultArr[11]);

            // Each solve reuses the same inputs as the price call; BuyVolatility is solved from
            // SellPrice and SellVolatility from BuyPrice.
            ImpliedVolatility = CalculateVolatility(callputflag, Convert.ToDouble(LTP), Rate, Convert.ToDouble(StrikePrice), InterestRate, ExpirationDays);
            BuyVolatility = CalculateVolatility(callputflag, Convert.ToDouble(SellPrice), Rate, Convert.ToDouble(StrikePrice), InterestRate, ExpirationDays);
            SellVolatility = CalculateVolatility(callputflag, Convert.ToDouble(BuyPrice), Rate, Convert.ToDouble(StrikePrice), InterestRate, ExpirationDays);
        }
        /// <summary>
        /// Bisects volatility between 0 and 5. Each midpoint times 100 goes to OptionCalc, and the
        /// returned call price (index 0) or put price (index 1) is compared with nPrice. The search
        /// assumes the price rises with volatility.
        /// </summary>
        public double CalculateVolatility(int nCallOrPut, double nPrice, double nIndexPrice, double nStrikePrice, double nInterestRate, int nExpiryDays)
        {
            // The search range ends at 5, so results lie between 0 and 500. A target above the
            // price at that end converges to about 500, and one below the price near 0 converges
            // to about 0.
            double nVolatility = 5.0;
            double nMin = 0.0, nPrice1 = 0.0;
            double volatility;

            do
            {
                if (nCallOrPut == 0)
                {
                    volatility = (nVolatility + nMin) / 2;
                    nPrice1 = Convert.ToDouble(optionscalc.CalculateOptionPrice(nIndexPrice, nStrikePrice, nInterestRate, nExpiryDays, volatility * 100, Dividend, nCallOrPut, IsBinomial ? 0 : 1, Steps)[0]);
                }
                // Any flag other than 0 or 1 leaves nPrice1 at 0, so for a non-negative target the
                // lower bound keeps rising and the result approaches 500.
                if (nCallOrPut == 1)
                {
                    volatility = (nVolatility + nMin) / 2;
                    nPrice1 = Convert.ToDouble(optionscalc.CalculateOptionPrice(nIndexPrice, nStrikePrice, nInterestRate, nExpiryDays, volatility * 100, Dividend, nCallOrPut, IsBinomial ? 0 : 1, Steps)[1]);
                }
                // A computed price above the target lowers the upper bound to the midpoint;
                // otherwise the lower bound rises to it.
                if (nPrice1 > nPrice)
                {
                    nVolatility = (nVolatility + nMin) / 2;
                }
                else
                {
                    nMin = (nVolatility + nMin) / 2;
                }
            } while (nVolatility - nMin > 0.0001);

            // The gap halves each pass starting from 5, and 5/2^16 is the first value below
            // 0.0001, so the loop runs 16 times. The final midpoint is scaled by 100 to match the
            // units passed to OptionCalc.
            double nValue = (nVolatility + nMin) / 2;
            return nValue * 100;
        }
    }
}
