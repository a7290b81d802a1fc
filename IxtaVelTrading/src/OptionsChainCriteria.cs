/*
 * A view-model holding the inputs for an options-chain calculation. The constructor creates a
 * ScripManager and fills interest rate, call and put volatility, underlying choice, dividend,
 * binomial flag and step count from the user's options-chain preferences. Exchange, segment,
 * instrument, symbol, expiry, days and strike range are read live from that ScripManager, so they
 * reflect whatever it currently holds. Setting the underlying recomputes the price format from the
 * segment and toggles DisableRate.
 */
using System;
using IxtaVel.Common;

namespace IxtaVel.Trading
{    
    public class OptionsChainCriteria : BaseViewModel
    {
        private string _PriceFormatter;
        public string PriceFormatter
        {
            get { return _PriceFormatter; }
            set
            {
                // The notification is raised only when the text actually changes.
                if (value != _PriceFormatter)
                {
                    _PriceFormatter = value;
                    RaisePropertyChanged("PriceFormatter");
                }
            }
        }
        /// <summary>
        /// The setter raises no notification. Every read-only contract property below dereferences
        /// this object, so they throw NullReferenceException while it is null.
        /// </summary>
        ScripManager _ScripManagerObject;
        public ScripManager ScripManagerObject
        {
            get
            {
                return _ScripManagerObject;
            }
            set { 
                _ScripManagerObject = value;
            }
        }
        /// <summary>
        /// IsBinomial and Steps raise no change notification, so a bound view does not see updates
        /// made from code.
        /// </summary>
        bool isBinomial;
        public bool IsBinomial { 
            get { return isBinomial; }
            set { isBinomial = value; }
        }
        
        double _dividend;
        public double Dividend { 
            get { return _dividend; }
            set { _dividend = value;
                    InvokeRaisePropertyChanged("Dividend");}
        }

        private int _steps;
        public int Steps
        {
            get { return _steps; }
            set { _steps = value; }
        }
        /// <summary>
        /// These pass-through properties raise no notifications of their own; a view refreshes them
        /// only when something else triggers it.
        /// </summary>
        public string Exchange
        {
            get
            {
                return ScripManagerObject.Exchange;
            }
        }

        public int MarketSegmentId
        {
            get
            {
                return ScripManagerObject.MarketSegID;
            }

        }
        public string Instrument
        {
            get
            {
                return ScripManagerObject.Instrument;
            }
        }
        public string Symbol
        {
            get
            {
                return ScripManagerObject.Symbol;
            }
        }
        public string ExpiryDate
        {
            get
            {
                return ScripManagerObject.ExpiryDate;
            }
        }

        int _underlying;
        /// <summary>
        /// The setter reads ScripManagerObject.MarketSegID, so the ScripManager must exist before
        /// UnderLying is set. A value of 2 sets DisableRate to true; any other value clears it.
        /// </summary>
        public int UnderLying { 
            get { return _underlying; }
            set { 
                _underlying = value;
                SetPriceFormatter(ScripManagerObject.MarketSegID);
                DisableRate = value == 2;
                InvokeRaisePropertyChanged("UnderLying");
            } 
        }
        
        bool _disableRate;
        public bool DisableRate
        { 
            get { return _disableRate; }
            set
            {
                _disableRate = value;
                InvokeRaisePropertyChanged("DisableRate");
            }
        }
        double _interestRate;
        public double InterestRate
        {
            get { return _interestRate; }
            set {
                // Comparing doubles with != means a NaN value always counts as changed, so it is
                // stored and notified again on every set.
                if (_interestRate != value)
                {
                    _interestRate = value;
                    InvokeRaisePropertyChanged("InterestRate");
                    
                }
            }
        }
        public int Days
        {
            get
            {
               // Days comes straight from the ScripManager's DaysToExpiry, not from a stored
               // field.
               return ScripManagerObject.DaysToExpiry;
            }
        }
        double _rate;
        public double Rate
        {
            get { return _rate; }
            set
            {
                // Rate is separate from InterestRate, and the constructor does not set it, so it
                // stays 0 until assigned.
                if (_rate != value)
                {
                    _rate = value;
                    InvokeRaisePropertyChanged("Rate");
                    
                }
            }
        }
        double _putIV;
        public double PutIV
        {
            get { return _putIV; }
            set {
                if (_putIV != value)
                {
                    _putIV = value;
                    InvokeRaisePropertyChanged("PutIV");
                    
                }
            }
        }
        double _callIV;
        public double CallIV
        { 
            get { return _callIV; }
            set {
                if (_callIV != value)
                {
                    _callIV = value;
                    InvokeRaisePropertyChanged("CallIV");
                    
                }
            }
        }
        /// <summary>
        /// The lower strike bound maps to ScripManagerObject.StrikePrice, and the upper bound to
        /// StrikePriceTo.
        /// </summary>
        public string StrikePriceFrom { 
            get {
                  return ScripManagerObject.StrikePrice;
                }
            }
        public string StrikePriceTo { 
        get{ return ScripManagerObject.StrikePriceTo;
            }
        }
          public OptionsChainCriteria() {
              // The ScripManager is created first because the UnderLying setter below reads its
              // MarketSegID.
              ScripManagerObject = new ScripManager(3);
              InterestRate = UserTradingPreferences.OptionsChainPref.InterestRate;
              CallIV = UserTradingPreferences.OptionsChainPref.CallVolatility;
              PutIV = UserTradingPreferences.OptionsChainPref.PutVolatility;
              // The preference value is reduced by one. For example, a stored 3 gives UnderLying
              // 2, which disables the rate.
              UnderLying = UserTradingPreferences.OptionsChainPref.UnderlyingPrice - 1;
              Dividend = UserTradingPreferences.OptionsChainPref.Dividend;
              IsBinomial = UserTradingPreferences.OptionsChainPref.IsBinomialChecked;
              Steps = UserTradingPreferences.OptionsChainPref.Step;
              SetPriceFormatter(ScripManagerObject.MarketSegID);
          }
        private void SetPriceFormatter(int intMktSegId)
          {
              try
              {
                  // Segments 11, 13 and 38 show prices with four decimals ("F4"), and every other
                  // segment with two ("F2"). For example, segment 13 gives "F4" and segment 1
                  // gives "F2".
                  if (intMktSegId == 11 || intMktSegId == 13 || intMktSegId == 38)
                      PriceFormatter = "F4";
                  else
                      PriceFormatter = "F2";
              }
              catch (Exception) { throw; }
          }
    }


}
