/*
 * Drives a filter panel where the user picks an exchange, then one of its instruments, and the
 * panel turns that pair into a segment id kept in SelectedSegmentId for callers to read. The
 * exchange combo is filled once in the constructor from the user's allowed exchanges, minus three
 * collateral-type segments. Each exchange change rebinds the instrument combo and enables it only
 * for a fixed set of segments. A group text box is enabled only for SLBM. Refreshes reach
 * subscribers through OnRefresh, either from the refresh button or from a timer whose period comes
 * from the periodicity combo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using C1.Silverlight;
using IxtaVel.Common;
using System.Collections.Generic;
using System.Linq;

namespace IxtaVel.Trading
{
    public partial class FilterSlideUserControl : UserControl
    {
        // PR2.3 Added new property to set the Segment Id corresponding to the Instrument selected
        private string _SelectedSegmentId;
        /// <summary>
        /// Holds the last id computed by SetSelectedSegement, as the decimal string of an
        /// ExchangeSegments value; it is not cleared when a later exchange/instrument pair matches
        /// no mapping, so it keeps the previous value.
        /// </summary>
        public string SelectedSegmentId
        {
            get { return _SelectedSegmentId; }
            set { _SelectedSegmentId = value; }
        }

        /// <summary>
        /// Raised both by the refresh button and by the periodic timer; the event arguments carry
        /// no filter values.
        /// </summary>
        public event RoutedEventHandler OnRefresh;

        /// <summary>
        /// Raises OnRefresh only when at least one handler is attached, so a click or tick with no
        /// subscribers does nothing.
        /// </summary>
        public void InvokeOnRefresh(Object sender, RoutedEventArgs e)
        {
            if (OnRefresh != null)
                OnRefresh(sender, e);
        }

        /// <summary>Raises OnRefresh every period chosen in c1Periodicity (its minutes; "Manual" none).</summary>
        private IxtaVel.Common.Contracts.Timer objRefreshTimer = new IxtaVel.Common.Contracts.Timer();

        public FilterSlideUserControl()
        {
            InitializeComponent();
            // The leading word of each entry is parsed as a minute count by c1PeriodicityChanged;
            // "Manual" has no number, so index 0 leaves the timer stopped.
            c1Periodicity.ItemsSource = new List<string> { "Manual", "1 Min", "2 Min", "5 Min" };
            c1Periodicity.SelectedIndex = 0;
            // A tick while the panel is not loaded is dropped, so a panel out of the visual tree
            // with a running timer raises no refresh; the control named button is passed as
            // sender.
            objRefreshTimer.Tick += (s, e) => { if (IsLoaded) InvokeOnRefresh(button, new RoutedEventArgs()); };
            // Each entry pairs an exchange with a mapped market segment id, which the next filter
            // uses to drop three segments before binding.
            var list = TradingMethods.GetExchangeswithMappedSegmentId(Common.User.ExchangeAllowed);
            //  X95 (COMBINED FCS,CFO,DF COLLATERAL) (FO MARKET SEGMENT ID 4) HAS TO BE SKIPPED IN FILTER SCREEN BECAUSE THE AMOUNTS ARE ALREADY AVAILABLE IN FCS AND CFO 
            var listToBind = list.Where(x => x.MappedMarketSegmentId != (int)Exchange.Type.ExchangeSegments.FO && x.MappedMarketSegmentId != (int)Exchange.Type.ExchangeSegments.COL && x.MappedMarketSegmentId != (int)Exchange.Type.ExchangeSegments.DELIVERYFOCOLLATERAL).ToList();
            c1Exch.ItemsSource = listToBind;
            c1Exch.SelectedIndex = 0;
            // Selects the first remaining exchange and fills its instruments; this expects the
            // filtered list to be non-empty, since MarketSegmentId is read from the selected item
            // without a null check.
            BindInstruments(((Exchange)c1Exch.SelectedItem).MarketSegmentId.ToString());
        }

        private void c1Exch_SelectedIndexChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // A null exchange selection is ignored, leaving the group box, instrument list and
            // segment id as they were.
            if (c1Exch.SelectedItem != null)
            {
                string marketSegmentId = ((Exchange)c1Exch.SelectedItem).MarketSegmentId.ToString();
                // The group box is enabled here for any SLBM instrument;
                // c1Inst_SelectedIndexChanged narrows this to SLBM equities when the instrument
                // changes.
                if (marketSegmentId == ((int)Exchange.Type.ExchangeSegments.SLBM).ToString())
                {
                    txtGroup.IsEnabled = true;
                }
                else
                {
                    txtGroup.IsEnabled = false;
                }
                // The instrument is read from the combo as it stands before BindInstruments
                // rebinds it below; with nothing selected it falls back to the value of the first
                // entry in User.ExchangeAllowed, and First throws if that collection is empty.
                string instrument = string.Empty;
                if (c1Inst.SelectedItem != null)
                {
                    instrument = ((KeyValuePair<string, string>)c1Inst.SelectedItem).Value;
                }
                else
                {
                    instrument = User.ExchangeAllowed.First().Value;
                }
                // SetSelectedSegement takes the int id, while BindInstruments below takes its
                // string form.
                SetSelectedSegement(((Exchange)c1Exch.SelectedItem).MarketSegmentId, instrument);
                BindInstruments(marketSegmentId);
            }
        }

        /// <summary>
        /// Takes the market segment id as a string, loads that segment's instruments for the user's
        /// allowed exchanges and selects the first one; the rest decides whether the user may
        /// change that choice.
        /// </summary>
        private void BindInstruments(string strSelectedExch)
        {
            string strExch = ((Exchange)c1Exch.SelectedItem).ExchangeName;
            c1Inst.ItemsSource = TradingMethods.GetExchangeInstruments(strSelectedExch, User.ExchangeAllowed);
            c1Inst.SelectedIndex = 0;

            // The instrument combo stays editable only for the segments listed here, and for
            // MCXSX_CURR only while ConfigManager.MCXSX_OPTCUR_ACTIVE is exactly "ON"; for every
            // other segment the first instrument stays fixed. The comparison is on decimal strings
            // of the enum values.
            if (strSelectedExch == ((int) Exchange.Type.ExchangeSegments.NSE_CM).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.SLBM).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.CURRENCY).ToString() 
                || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.NSL_EQ).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.SOX).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.NSX).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.UCX).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.NMCE).ToString() || (strSelectedExch == ((int)Exchange.Type.ExchangeSegments.MCXSX_CURR).ToString() && ConfigManager.MCXSX_OPTCUR_ACTIVE == "ON") || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.NECS).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.EQUITY_DERIVATIVE).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.CFD).ToString() || strSelectedExch == ((int)Exchange.Type.ExchangeSegments.MSE).ToString())
            {
                c1Inst.IsEnabled = true;
            }
            else
            {
                c1Inst.IsEnabled = false;
            }
        }

        /// <summary>
        /// Recomputes the group box state and SelectedSegmentId for the newly selected instrument
        /// under the current exchange; unlike the exchange handler, it reads c1Exch.SelectedItem
        /// without a null check, so an exchange must be selected.
        /// </summary>
        private void c1Inst_SelectedIndexChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // The exchange id is kept as an int for SetSelectedSegement and as a string for the
            // SLBM comparison.
            int MktSegmentId = ((Exchange)c1Exch.SelectedItem).MarketSegmentId;
            string MktSegment = MktSegmentId.ToString();

            string strInstrument = string.Empty;
            // KeyValuePair items carry the instrument code in Value, the string
            // SetSelectedSegement switches on; with no selection, the first allowed exchange
            // entry's value is used instead.
            if (c1Inst.SelectedItem != null)
            {
                strInstrument = ((KeyValuePair<string, string>)c1Inst.SelectedItem).Value;
            }
            else
            {
                strInstrument = User.ExchangeAllowed.First().Value;
            }

            // Only SLBM equities take a group.
            if (MktSegment == ((int)Exchange.Type.ExchangeSegments.SLBM).ToString() && "EQUITIES".Equals(c1Inst.SelectedValue))
            {
                txtGroup.IsEnabled = true;
            }
            else
            {
                txtGroup.IsEnabled = false;
            }
            //PR2.3 Method Added for SegmentID.(done for performance)
            SetSelectedSegement(MktSegmentId,strInstrument);

           
        }

        // PR2.3 Method Added for SegmentID.(done for performance)
        private void SetSelectedSegement(int MktSegmentId, string Instrument)
        {            
            // Maps a market segment id and an instrument code to the id stored in
            // SelectedSegmentId. Each exchange branch lists the codes it accepts, and a code it
            // does not list, or a null code, leaves SelectedSegmentId unchanged. instid only holds
            // the cast value before ToString. Example: NSE_CM with "FUTIDX" gives the FO id, while
            // NSE_CM with "EQUITIES" gives NSE_CM itself.
            int instid;
            // Equities keep the exchange's own id, while every futures or options code (FUTURES,
            // FUTIDX, FUTIVX, FUTSTK, OPTIONS, OPTIDX, OPTSTK) is folded into the single FO id.
            if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NSE_CM)
            {
                //Removed the inner case which has same segments   
                if (Instrument != null)
                    switch (Instrument)
                    {
                        case "EQUITIES":
                            instid = (int)Exchange.Type.ExchangeSegments.NSE_CM;
                            SelectedSegmentId = instid.ToString();
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTIVX":
                        case "FUTSTK":
                            instid = (int)Exchange.Type.ExchangeSegments.FO;
                            SelectedSegmentId = instid.ToString();
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            instid = (int)Exchange.Type.ExchangeSegments.FO;
                            SelectedSegmentId = instid.ToString();
                            break;
                    }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.SLBM)
            {
                // Same split as NSE_CM, with SLBM for equities, except that FUTIVX is not accepted
                // here and leaves the id unchanged.
                if (Instrument != null)
                    switch (Instrument)
                    {
                        case "EQUITIES":
                            instid = (int)Exchange.Type.ExchangeSegments.SLBM;
                            SelectedSegmentId = instid.ToString();
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                            instid = (int)Exchange.Type.ExchangeSegments.FO;
                            SelectedSegmentId = instid.ToString();
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            instid = (int)Exchange.Type.ExchangeSegments.FO;
                            SelectedSegmentId = instid.ToString();
                            break;
                    }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.MCX)
            {
                // MCX, and NCDEX below, split only commodity futures from spot; any other code,
                // such as options, changes nothing.
                if (Instrument == "FUTCOM")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MCX_COM;
                    SelectedSegmentId = instid.ToString();
                }
                else if (Instrument == "SPOT")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MCX_SPOT;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NCDEX)
            {
                if (Instrument == "FUTCOM" || Instrument == "COMDTY")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.NCDEX_COM;
                    SelectedSegmentId = instid.ToString();
                }
                else if (Instrument == "SPOT")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.NCDEX_SPOT;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.MCXSX)
            {
                if (Instrument == "SPTCOM")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MCXSX_SPCM;
                    SelectedSegmentId = instid.ToString();
                }
                else if (Instrument == "COM")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MCXSX_SP;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.MCXSX_CURR)
            {
                //Removed FUTCUR & OPTCUR can be added along with CURRENCY case.Same action to be performed for both.
                if (Instrument == "FUTCUR" || Instrument == "CURRENCY")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MCXSX_CURR;
                    SelectedSegmentId = instid.ToString();
                }
                // This if starts a second chain, independent of the test above: "FUTCUR" and
                // "CURRENCY" are settled by that first test and match nothing here. In this chain,
                // EQUITIES goes to UCX_CUR, FUTURES and OPTIONS to FO_CUR, and CUR to DEBT_CUR.
                if (Instrument =="OPTCUR")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MCXSX_CURR;
                    SelectedSegmentId = instid.ToString();
                }
                // PR2.3 Added Select segment for EQUITY DERIVATIVES(CUR)
                else if(Instrument == "EQUITIES")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.UCX_CUR;
                    SelectedSegmentId = instid.ToString();
                }
                else if (Instrument == "FUTURES")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.FO_CUR;
                    SelectedSegmentId = instid.ToString();
                }
                // PR2.3 Added Select segment for EQUITY DERIVATIVES(CUR)
                else if (Instrument == "OPTIONS")                    
                {
                    instid = (int)Exchange.Type.ExchangeSegments.FO_CUR;
                    SelectedSegmentId = instid.ToString();
                }
                // PR2.3 Added Select segment for DEBT
                else if (Instrument == "CUR")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.DEBT_CUR;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NMCE)
            {
                // NMCE sends futures and options alike to NMCE_FUTURES; MSE, NSX, SOX, UCX and BSX
                // below likewise send every code they accept to the exchange's own id.
                if (Instrument == "FUTURES")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.NMCE_FUTURES;
                    SelectedSegmentId = instid.ToString();
                }
                else if (Instrument == "OPTIONS")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.NMCE_FUTURES;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NSL)
            {
                if (Instrument == "FUTCOM")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.NSL_COM;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NSL_EQ)
            {
                if (Instrument == "EQUITIES")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.NSL_EQ;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.MSE)
            {
                if (Instrument == "FUTURES")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MSE;
                    SelectedSegmentId = instid.ToString();
                }
                else if (Instrument == "OPTIONS")
                {
                    instid = (int)Exchange.Type.ExchangeSegments.MSE;
                    SelectedSegmentId = instid.ToString();
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NSX)
            {
                // No null guard is needed here: a switch on a null string matches no case, so
                // SelectedSegmentId stays as it was.
                switch (Instrument)
                {
                    //Removed duplicate case
                    case "FUTURES":
                    case "FUTCOM":
                    case "FUTCUR":
                    case "OPTCUR":
                        instid = (int)Exchange.Type.ExchangeSegments.NSX;
                        SelectedSegmentId = instid.ToString();
                        break;
                    case "OPTIONS":
                    case "OPTCOM":
                        instid = (int)Exchange.Type.ExchangeSegments.NSX;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.SOX)
            {
                switch (Instrument)
                {
                    //Removed duplicate case
                    case "FUTCOM":
                        instid = (int)Exchange.Type.ExchangeSegments.SOX;
                        SelectedSegmentId = instid.ToString();
                        break;
                    case "OPTCOM":
                        instid = (int)Exchange.Type.ExchangeSegments.SOX;
                        SelectedSegmentId = instid.ToString();
                        break;
                }

            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.UCX)
            {

                if (Instrument != null)
                    switch (Instrument)
                    {
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                            instid = (int)Exchange.Type.ExchangeSegments.UCX;
                            SelectedSegmentId = instid.ToString();
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            instid = (int)Exchange.Type.ExchangeSegments.UCX;
                            SelectedSegmentId = instid.ToString();
                            break;
                    }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.BSX)
            {
                switch (Instrument)
                {
                    //Removed FuturesE, Carries same Action
                    case "EQUITIES":
                    case "FUTURES":
                        instid = (int)Exchange.Type.ExchangeSegments.BSX;
                        SelectedSegmentId = instid.ToString();
                        break;
                };
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.DFM)
            {
                switch (Instrument)
                {
                    case "EQUITIES":
                        instid = (int)Exchange.Type.ExchangeSegments.DFM;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.ADX)
            {
                switch (Instrument)
                {
                    case "EQUITIES":
                        instid = (int)Exchange.Type.ExchangeSegments.ADX;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            // PR2.3 Added new Exchanges
            // CURRENCY DE FUTURES,OPTIONS
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.CURRENCY)
            {
                // CURRENCY keeps its own id for equities and moves every futures or options code
                // to CURRENCY_FO.
                switch (Instrument)
                {
                    case "EQUITIES":
                        instid = (int)Exchange.Type.ExchangeSegments.CURRENCY;
                        SelectedSegmentId = instid.ToString();
                        break;
                    case "FUTURES":
                    case "FUTIDX":
                    case "FUTSTK":
                        instid = (int)Exchange.Type.ExchangeSegments.CURRENCY_FO;
                        SelectedSegmentId = instid.ToString();
                        break;
                    case "OPTIONS":
                    case "OPTIDX":
                    case "OPTSTK":
                        instid = (int)Exchange.Type.ExchangeSegments.CURRENCY_FO;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            // NSE COLLATERAL SEGMENT
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.COL)
            {
                switch (Instrument)
                {
                    case "EQUITIES":
                        instid = (int)Exchange.Type.ExchangeSegments.COL;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            //COMMODITY
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.NECS)
            {
                switch (Instrument)
                {
                    case "EQUITIES":
                        instid = (int)Exchange.Type.ExchangeSegments.NECS;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.EQUITY_DERIVATIVE)
            {
                switch (Instrument)
                {
                    case "EQUITIES":
                        instid = (int)Exchange.Type.ExchangeSegments.EQUITY_DERIVATIVE;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }
            //PR2.3 Added Code for EXCHANGE CFD
            else if (MktSegmentId == (int)Exchange.Type.ExchangeSegments.CFD)
            {
                // The listed futures and CFD codes map to CFD itself, and only "COM" maps to
                // CFD_COM.
                switch (Instrument)
                {
                    case "FUTCOM":
                    case "FUTCUR":
                    case "COMCFD":
                    case "CURCFD":
                    case "FUTURES":
                        instid = (int)Exchange.Type.ExchangeSegments.CFD;
                        SelectedSegmentId = instid.ToString();
                        break;
                    case "COM":    
                        instid = (int)Exchange.Type.ExchangeSegments.CFD_COM;
                        SelectedSegmentId = instid.ToString();
                        break;
                }
            }

        }

        private void OnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Forwards the click with its original sender and arguments to OnRefresh subscribers,
            // the same event the timer tick raises.
            InvokeOnRefresh(sender, e);
        }

        private void c1PeriodicityChanged(object sender, C1.Silverlight.PropertyChangedEventArgs<int> e)
        {
            int iMinutes;
            // Stopping first means a new choice never leaves the old interval running; a choice
            // that yields no minute count, such as "Manual", ends with the timer stopped.
            objRefreshTimer.Stop();
            // Example: "2 Min" splits on the space to "2", which parses to 2 and sets a two-minute
            // interval before the timer restarts.
            if (c1Periodicity.SelectedItem != null && int.TryParse(c1Periodicity.SelectedItem.ToString().Split(' ')[0], out iMinutes))
            {
                objRefreshTimer.Interval = TimeSpan.FromMinutes(iMinutes);
                objRefreshTimer.Start();
            }
        }

    }
}
