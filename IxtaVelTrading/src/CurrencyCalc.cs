/*
 * Holds one currency's code, name, conversion rate and rate date as plain get/set properties that
 * raise no change notification. CurrencyCalcContainer builds one per row of the currency list it
 * receives and divides two of these rates to get a cross rate. A null rate or date stands for an
 * empty value in the source row, and the container uses a null rate to switch to a user-entered
 * rate.
 */
using System;

namespace IxtaVel.Trading
{
    public class CurrencyCalc
    {
        private string _currencyName;
        private string _currencyCode;
        private DateTime? _asOnDate;
        private double? _conversionRate;
       
       
        public string CurrencyCode
        {
            get
            {
                return _currencyCode;
            }
            set
            {
                _currencyCode = value;
            }
        }
        public string CurrencyName
        {
            get
            {
                return _currencyName;
            }
            set
            {
                _currencyName = value;
            }
        }
        public DateTime? AsOnDate
        {
            get
            {
                return _asOnDate;
            }
            set
            {
                _asOnDate = value;
            }
        }
        /// <summary>
        /// Null when the source row had no rate; pairing such a currency makes the container clear
        /// the system rate and expect a user rate.
        /// </summary>
        public double? ConversionRate
        {
            get
            {
                return _conversionRate;
            }
            set
            {
                _conversionRate = value;
            }
        }
     
      

    }
}
