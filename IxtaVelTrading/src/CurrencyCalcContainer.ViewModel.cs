/*
 * Runs a currency converter view model: it fetches the currency list from the trading service,
 * lets the user pick a source and a target currency, and computes amounts from either a derived
 * system rate or a user-entered one. GetMasterCurrencyList sends an encrypted request; the reply
 * is parsed on a BackgroundWorker into FromCurrencies, and then GetMasterCurrencyListCompleted is
 * raised. Choosing FromCurrency rebuilds ToCurrencies, and choosing ToCurrency sets the rate, rate
 * date and rate-mode flags through SetParameters. Calculate, ReverseCalculate, Clear and
 * ValidateCurrencies act on that shared state and all change it through the notifying setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    public class CurrencyCalcContainer : BaseViewModel
    {
        /// <summary>
        /// Signature of the completion event; subscribers receive this container so they can read
        /// the filled FromCurrencies.
        /// </summary>
        public delegate void GetMasterCurrencies(CurrencyCalcContainer currencyCalcContainer);
        private double _fromAmount;
        private double _toAmount;
        private double _conversionRate;
        private bool _isSystemRate;
        private bool _isUserRate;
        private bool _bothRateAllowed;
        private DateTime? _asOnDate;
        private CurrencyCalc _fromCurrency;
        private CurrencyCalc _toCurrency;
        private List<CurrencyCalc> _fromCurrencies;
        private List<CurrencyCalc> _toCurrencies;
        public List<CurrencyCalc> FromCurrencies
        {
            get
            {
                return _fromCurrencies;
            }
            set
            {
                _fromCurrencies = value;
                RaisePropertyChanged("FromCurrencies");
            }
        }
        public List<CurrencyCalc> ToCurrencies
        {
            get
            {
                return _toCurrencies;
            }
            set
            {
                _toCurrencies = value;
                RaisePropertyChanged("ToCurrencies");
            }
        }
        public CurrencyCalc FromCurrency
        {
            get
            {
                return _fromCurrency;
            }
            set
            {
                _fromCurrency = value;
                RaisePropertyChanged("FromCurrency");
                SetToCurrencies();
            }
        }

        public CurrencyCalc ToCurrency
        {
            get
            {
                return _toCurrency;
            }
            set
            {
                _toCurrency = value;
                RaisePropertyChanged("ToCurrency");
                // When both currencies are set, the rate is derived; when only the target is set,
                // amounts and flags are reset but both selections are kept; setting the target to
                // null changes nothing else.
                if (FromCurrency != null && ToCurrency != null)
                    SetParameters();
                else if (ToCurrency != null)
                    Clear(false);
            }
        }
        public double FromAmount
        {
            get
            {
                return _fromAmount;
            }
            set
            {
                _fromAmount = value;
                RaisePropertyChanged("FromAmount");
            }
        }
        public double ToAmount
        {
            get
            {
                return _toAmount;
            }
            set
            {
                _toAmount = value;
                RaisePropertyChanged("ToAmount");
            }
        }
        public double ConversionRate
        {
            get
            {
                return _conversionRate;
            }
            set
            {
                _conversionRate = value;
                RaisePropertyChanged("ConversionRate");
            }
        }
        public bool IsSystemRate
        {
            get
            {
                return _isSystemRate;
            }
            set
            {
                _isSystemRate = value;
                RaisePropertyChanged("IsSystemRate");
            }
        }
        public bool IsUserRate
        {
            get
            {
                return _isUserRate;
            }
            set
            {
                _isUserRate = value;
                RaisePropertyChanged("IsUserRate");
            }
        }
        public bool BothRateAllowed
        {
            get
            {
                return _bothRateAllowed;
            }
            set
            {
                _bothRateAllowed = value;
                RaisePropertyChanged("BothRateAllowed");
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
                RaisePropertyChanged("AsOnDate");
            }
        }

        /// <summary>
        /// Raised after the currency list has been parsed, whether or not the parsing failed.
        /// </summary>
        public event GetMasterCurrencies GetMasterCurrencyListCompleted;
        public void GetMasterCurrencyList()
        {
            // A new client is created for each call and its completion handler is attached before
            // the async call starts, so the reply is never missed.
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.GetMasterCurrencyListCompleted += new EventHandler<GetMasterCurrencyListCompletedEventArgs>(objClient_GetMasterCurrencyListCompleted);
            string sTemplateId = User.SITemplateId;
            string sTokenId = User.OCToken;
            // The request text holds the access token and template id; it is encrypted before it
            // is sent, and the token is also passed as a separate argument.
            string suRequest = CommonMethods.Encrypt(CreateSubjectCategoryRequest(sTemplateId, sTokenId));
            objClient.GetMasterCurrencyListAsync(suRequest, User.OCToken, User.OCTransactionId);
        }
        /// <summary>
        /// Runs on the service's completion callback and moves the parsing onto a BackgroundWorker,
        /// passing the whole event args through as the argument.
        /// </summary>
        void objClient_GetMasterCurrencyListCompleted(object sender, GetMasterCurrencyListCompletedEventArgs e)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(bgwCurrencyList_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCurrencyList_RunWorkerCompleted);
            bgw.RunWorkerAsync(e);
        }
        void bgwCurrencyList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception thrown in DoWork, including one from reading Result when the service
            // call failed, arrives here as e.Error; it is logged and the event is still raised.
            if (e.Error != null)
                LogManager.WriteErrorLog("CurrencyCalc.cs", "bgwCurrencyList_RunWorkerCompleted", e.Error);
            if (GetMasterCurrencyListCompleted != null)
            {
                GetMasterCurrencyListCompleted(this);
            }
        }
        /// <summary>
        /// Appends to the existing FromCurrencies list in place, so no FromCurrencies change
        /// notification fires; listeners learn of the new rows only through the completion event.
        /// </summary>
        void bgwCurrencyList_DoWork(object sender, DoWorkEventArgs e)
        {
            GetMasterCurrencyListCompletedEventArgs objArgs = e.Argument as GetMasterCurrencyListCompletedEventArgs;
            SLDataSet suResponse = objArgs.Result.ResponseSLDataSet;
            GridDataTable dtCurrencyList = GridDataTable.GenerateGridDataTable(suResponse, false);
            if (dtCurrencyList != null)
            {
                foreach (GridDataRow dr in dtCurrencyList.lstGridDataRows)
                {
                    CurrencyCalc objCurrency = new CurrencyCalc();
                    objCurrency.CurrencyCode = Convert.ToString(dr["CurrencyCode"]);
                    objCurrency.CurrencyName = Convert.ToString(dr["CurrencyName"]);

                    // Empty rate or date cells become null instead of being converted, so a
                    // currency with no rate is kept in the list but later forces user-rate mode.
                    if (!string.IsNullOrEmpty(Convert.ToString(dr["ConversionRateInINR"])))
                        objCurrency.ConversionRate = Convert.ToDouble(dr["ConversionRateInINR"]);
                    else
                        objCurrency.ConversionRate = null;

                    if (!string.IsNullOrEmpty(Convert.ToString(dr["AsOn"])))
                        objCurrency.AsOnDate = Convert.ToDateTime(dr["AsOn"]);
                    else
                        objCurrency.AsOnDate = null;

                    FromCurrencies.Add(objCurrency);
                }
            }
        }
        /// <summary>
        /// Gives the target list every currency except the chosen source, matched by code; a null
        /// source leaves ToCurrencies as it was.
        /// </summary>
        private void SetToCurrencies()
        {
            if (FromCurrency != null)
                ToCurrencies = FromCurrencies.Where(item => item.CurrencyCode != FromCurrency.CurrencyCode).ToList();
        }
        /// <summary>
        /// Both rates are taken against a common base, so source rate divided by target rate gives
        /// target units per source unit: source 80 and target 1 give 80; source 1 and target 80
        /// give 0.0125.
        /// </summary>
        private void SetParameters()
        {
            if (FromCurrency.ConversionRate != null && ToCurrency.ConversionRate != null)
            {
                IsSystemRate = true;
                BothRateAllowed = true;
                IsUserRate = false;
                ConversionRate = FromCurrency.ConversionRate.Value / ToCurrency.ConversionRate.Value;
                if (FromCurrency.AsOnDate != null && ToCurrency.AsOnDate != null)
                {
                    // Uses the older of the two rate dates, so the shown date is one both rates
                    // are at least as current as; equal dates give the target's date.
                    AsOnDate = (FromCurrency.AsOnDate.Value >= ToCurrency.AsOnDate.Value) ? ToCurrency.AsOnDate.Value : FromCurrency.AsOnDate.Value;
                }
                else
                {
                    AsOnDate = null;
                }
            }
            else
            {
                // Without both rates the user has to type a rate, so the system-rate flags are
                // cleared and the rate and date are zeroed.
                IsSystemRate = false;
                BothRateAllowed = false;
                IsUserRate = true;
                ConversionRate = 0;
                AsOnDate = null;
            }
        }
        public void Calculate()
        {
            // A zero amount is treated as one unit, so with a rate of 80 the result shows 80, the
            // rate itself.
            if (FromAmount == 0)
                FromAmount = 1;

            ToAmount = FromAmount * ConversionRate;
        }
        /// <summary>
        /// Swaps the two currencies, keeps the typed amount and the rate-mode flags, and recomputes
        /// the result in the new direction.
        /// </summary>
        public void ReverseCalculate()
        {
            double iFromAmount = FromAmount;
            bool isUserRate = IsUserRate;
            bool isSystemRate = IsSystemRate;
            // Set to -1 when a system rate is in use; after the swap SetParameters has already
            // derived the reverse system rate, so only a user rate needs inverting.
            double iConversionRate = -1;

            if (isUserRate)
                iConversionRate = ConversionRate;


            CurrencyCalc oCurrencyTemp = FromCurrency;
            // These setters have side effects: the first rebuilds ToCurrencies, and the second
            // runs SetParameters, or Clear(false) if the old target was null, which zeroes the
            // amount and flags; that is why they are saved before the swap and put back
            // afterwards.
            FromCurrency = ToCurrency;
            ToCurrency = oCurrencyTemp;
            FromAmount = iFromAmount;
            IsUserRate = isUserRate;
            IsSystemRate = isSystemRate;
            // Inverts a user rate, so 80 from A to B becomes 0.0125 from B to A.
            if (iConversionRate != -1)
                ConversionRate = 1 / iConversionRate;
            ToAmount = FromAmount * ConversionRate;
        }
        /// <summary>
        /// With false, the currency selections are kept and only the figures and flags are reset;
        /// BothRateAllowed is left unchanged either way.
        /// </summary>
        public void Clear(bool isClearAll = true)
        {
            if (isClearAll)
            {
                // Setting the source to null does not rebuild ToCurrencies, so the last filtered
                // target list stays in place.
                FromCurrency = null;
                ToCurrency = null;
            }
            // The chained assignment sets ToAmount, then ConversionRate, then FromAmount to zero,
            // each raising its own change notification.
            FromAmount = ConversionRate = ToAmount = 0;
            AsOnDate = null;
            IsSystemRate = false;
            IsUserRate = false;
        }

        /// <summary>
        /// Clears earlier errors first, so each call reports only the currencies missing right now;
        /// both checks use the same message key under their own property names.
        /// </summary>
        public void ValidateCurrencies()
        {
            RemoveAllErrors();

            //validate from currency
            if (FromCurrency == null)
                AddError("FromCurrency", ConfigManager.dMsgMaster["NNSL259"]);

            //validate to currency
            if (ToCurrency == null)
                AddError("ToCurrency", ConfigManager.dMsgMaster["NNSL259"]);
        }

        #region CommonMethods

        /// <summary>
        /// Builds the request as key=value pairs joined by a pipe: token first, template id second.
        /// </summary>
        private string CreateSubjectCategoryRequest(string sTemplateId, string sTokenId)
        {
            StringBuilder oRequest = new StringBuilder();

            try
            {
                oRequest.Append(eSendRequestInput.AccessToken + "=" + sTokenId);
                oRequest.Append("|");
                oRequest.Append(eRepository.TemplateID.ToString() + "=" + sTemplateId);
            }
            catch (Exception objEx)
            {
                // On failure the error is logged and whatever text was built up to that point is
                // returned, which may be empty.
                LogManager.WriteErrorLog("CurrencyCalc.cs", "CreateSubjectCategoryRequest", objEx);
            }

            return oRequest.ToString();
        }

        #endregion CommonMethods

        /// <summary>
        /// Both lists start empty so that parsing can add to FromCurrencies and later filtering has
        /// a list to work on.
        /// </summary>
        public CurrencyCalcContainer()
        {
            FromCurrencies = new List<CurrencyCalc>();
            ToCurrencies = new List<CurrencyCalc>();
        }
    }
}
