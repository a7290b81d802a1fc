/*
 * Keeps a market watch list in step with the server and with the live quote stream. Profile
 * replies come back through TradingWCFClient callbacks and are parsed into rows. OnMWScripsLoaded
 * then builds the grid view and tells the screen. Quote subscriptions go out as
 * MultiTouchLineRequest messages, and MultiTouchLineResponse messages update the matching rows on
 * the UI thread. ScripKey mirrors the subscribed keys: a full profile load unsubscribes the old
 * keys before the reply replaces them, and subscribes the new ones afterwards. Predefined profiles
 * are fetched one page at a time as the user scrolls, with intRequestedPage stopping the same page
 * from being asked for twice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The market watch view model: the rows of a profile (MWScripList, shown through MWView), the
    /// keys subscribed for their quotes (ScripKey), the column template and layout of the profile,
    /// and the scrip choice of its lookup (ScripManager). Profile replies carry "tag=value" fields
    /// at the positions of CommonConstants.ProfileResponse; their scrips are '#' separated records
    /// of '$' separated fields (token, mapped segment, symbol, series, instrument, expiry, strike,
    /// option type, lot, tick, decimal locator, ISIN, SPOS, global flag, asset token).
    /// </summary>
    public class MarketWatch : ScripManager
    {
        public delegate void MWScripsLoaded();
        public delegate void PPWOHLCLoaded();
        public delegate void ProfilesLoaded();

        public event MWScripsLoaded evtMWScripsLoaded;
        public event PPWOHLCLoaded evtPPWOHLCLoaded;
        public event ProfilesLoaded evtProfilesLoaded;

        /// <summary>The reply of a predefined profile page gives the profile's scrip count after its scrips.</summary>
        private const int PREDEFINED_TOTAL_FIELD = 7;

        /// <summary>
        /// Fixed at construction. When it is false, BuildView sets no filter and FilterText changes
        /// never refresh the view.
        /// </summary>
        private readonly bool bIsDefaultFilter;
        private ObservableCollection<MWData> lstMWScrips;
        private object objMWView;
        private string strFilterText = string.Empty;
        /// <summary>
        /// The highest page asked for in the current list. LoadPredefinedScripList sets it, and
        /// GetNextMarketWatchPageFromServer compares against it.
        /// </summary>
        private int intRequestedPage;

        public MarketWatch(bool isDefaultFilter = true)
        {
            bIsDefaultFilter = isDefaultFilter;
            ScripKey = new List<ScripKey>();
            MWProfile = new Profile();
            Profiles = new List<MWProfile>();
            TemplateId = ColumnLayout = MWUId = SelectedPredefinedProfile = string.Empty;
            RegisterResponse();
        }

        #region Properties

        public ObservableCollection<MWData> MWScripList
        {
            get { return lstMWScrips; }
            // Replacing the list sets the requested page back to 0, so paging a new list starts
            // from the beginning. Any code that assigns MWScripList also clears the page guard.
            set { lstMWScrips = value; intRequestedPage = 0; RaisePropertyChanged("MWScripList"); }
        }

        /// <summary>The grid's view of MWScripList; with the default filter it keeps the rows whose symbol starts with FilterText.</summary>
        public ICollectionView MWView
        {
            get { return objMWView as ICollectionView; }
            set { objMWView = value; RaisePropertyChanged("MWView"); }
        }

        public string FilterText
        {
            get { return strFilterText; }
            set
            {
                // A null is stored as empty, so the view filter can read FilterText.Length without
                // a null check.
                strFilterText = value ?? string.Empty;
                RaisePropertyChanged("FilterText");
                if (MWView != null && bIsDefaultFilter)
                    MWView.Refresh();
            }
        }

        /// <summary>
        /// The keys currently subscribed for quotes. AddScrip, RemoveScrip and LoadProfileResponse
        /// keep it matched to the rows.
        /// </summary>
        public List<ScripKey> ScripKey { get; set; }
        public Profile MWProfile { get; set; }
        public List<MWProfile> Profiles { get; private set; }
        public string TemplateId { get; set; }
        public string ColumnLayout { get; set; }
        public bool IsDefaultTemplate { get; set; }
        public string MWUId { get; set; }
        public bool IsProfileModified { get; set; }
        public bool IsTemplateModified { get; set; }
        public string SelectedPredefinedProfile { get; set; }
        /// <summary>
        /// The predefined profile's total scrip count, taken from its page replies. The screen
        /// passes it to GetNextMarketWatchPageFromServer as the upper bound.
        /// </summary>
        public int MaxRecordsForPortfolio { get; set; }

        bool bIsAllSelected;
        /// <summary>
        /// Rows appended later by AppendPredefinedPage take this flag, so an "all selected" state
        /// also covers pages that are still loading.
        /// </summary>
        public bool IsAllSelected
        {
            get { return bIsAllSelected; }
            set { bIsAllSelected = value; RaisePropertyChanged("IsAllSelected"); }
        }

        #endregion

        #region Quotes

        /// <summary>Subscribes (1) or unsubscribes (2) the quotes of the keys.</summary>
        public void SendMarketWatchRequest(List<ScripKey> lstScripKey, int iOperationType)
        {
            try
            {
                // An empty or null list sends nothing, so removing or loading an empty profile
                // puts no blank message on the channel.
                if (lstScripKey == null || lstScripKey.Count == 0)
                    return;
                // The keys are copied, so later edits to ScripKey do not change a request that has
                // already been sent.
                Messenger.Default.Send(new MultiTouchLineRequest { OperationType = iOperationType, ScripList = new List<ScripKey>(lstScripKey) });
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "SendMarketWatchRequest", ex);
            }
        }

        /// <summary>
        /// Unregistering first makes repeated calls harmless. A second call still leaves a single
        /// registration, so each quote is handled once.
        /// </summary>
        public void RegisterResponse()
        {
            Messenger.Default.Unregister<MultiTouchLineResponse>(this, ReceiveMWResponse);
            Messenger.Default.Register<MultiTouchLineResponse>(this, ReceiveMWResponse);
        }

        public void UnRegisterResponse()
        {
            Messenger.Default.Unregister<MultiTouchLineResponse>(this, ReceiveMWResponse);
        }

        /// <summary>
        /// Rows are matched by both token and segment, because the same token can belong to
        /// different segments. The matches are copied with ToList before any update is queued.
        /// </summary>
        private void ReceiveMWResponse(MultiTouchLineResponse objResp)
        {
            if (objResp == null || objResp.Scrip == null || MWScripList == null)
                return;
            List<MWData> lstRows = MWScripList.Where(row => row.ScripDetail != null && row.ScripDetail.ScripDet != null
                && row.ScripDetail.ScripDet.Token == objResp.Scrip.Token && row.ScripDetail.ScripDet.MktSegId == objResp.Scrip.MktSegId).ToList();
            foreach (MWData row in lstRows)
            {
                // Each iteration gets its own local, so every queued UI update works on its own
                // row.
                MWData objRow = row;
                DispatcherHelper.CheckBeginInvokeOnUI(() => UpdateRow(objRow, objResp));
            }
            // The derivative rows' underlying quote prices their options (fair value, column 716).
            foreach (MWData row in MWScripList.Where(row => row.DervWatchData != null && row.ScripDetail != null && row.ScripDetail.AssetToken == objResp.Scrip.Token
                && row.ScripDetail.UnderlyingMktSegId == objResp.Scrip.MktSegId && !string.IsNullOrEmpty(row.ScripDetail.InstrumentName) && row.ScripDetail.InstrumentName.StartsWith("OPT")).ToList())
            {
                // Only option rows whose asset token and underlying segment match the quote are
                // repriced, using the quote's last traded price.
                MWData objRow = row;
                DispatcherHelper.CheckBeginInvokeOnUI(() => UpdateFairValue(objRow, objResp.LTP));
            }
        }

        /// <summary>An option row's fair value from the underlying's price, as the option value calculator prices it.</summary>
        public static void UpdateFairValue(MWData row, decimal decUnderlyingPrice)
        {
            try
            {
                // The calculator is built from the row's scrip and given the underlying price as a
                // double.
                OptionCalculatorData objCalculatorData = new OptionCalculatorData(row.ScripDetail) { UnderlyingPrice = Convert.ToDouble(decUnderlyingPrice) };
                objCalculatorData.Calculate();
                // When the calculator reports errors, the previous fair value stays on the row and
                // is not overwritten.
                if (!objCalculatorData.HasErrors)
                    row.DervWatchData.FairValue = objCalculatorData.TheoreticalPrice.ToString("0.00");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "UpdateFairValue", ex);
            }
        }

        /// <summary>Copies a quote into a row.</summary>
        public static void UpdateRow(MWData row, MultiTouchLineResponse objResp)
        {
            // All fields are copied from the quote as they are, except OpenInt and the derivative
            // extras below.
            try
            {
                row.BuyQty = objResp.BuyQty;
                row.BuyPrice = objResp.BuyPrice;
                row.SellQty = objResp.SellQty;
                row.SellPrice = objResp.SellPrice;
                row.LTQ = objResp.LTQ;
                row.LTT = objResp.LTT;
                row.LUT = objResp.LUT;
                row.OpenPrice = objResp.OpenPrice;
                row.HighPrice = objResp.HighPrice;
                row.LowPrice = objResp.LowPrice;
                row.ClosePrice = objResp.ClosePrice;
                row.LTP = objResp.LTP;
                row.PercNetChange = objResp.PercNetChange;
                row.Volume = objResp.Volume;
                row.ATP = objResp.ATP;
                row.TotalBuyQty = objResp.TotalBuyQty;
                row.TotalSellQty = objResp.TotalSellQty;
                row.DPR = objResp.DPR;
                row.NetChangeInRs = objResp.NetChangeInRs;
                row.LifeTimeHigh = objResp.LifeTimeHigh;
                row.TER = objResp.TER;
                // OpenInt comes as text. A value that does not parse leaves the row's previous
                // open interest unchanged.
                long lOpenInt;
                if (long.TryParse(objResp.OpenInt, out lOpenInt))
                    row.OpenInt = lOpenInt;
                if (row.DervWatchData != null)
                {
                    // The derivative block takes the row's own CPrice as the previous close, not
                    // the ClosePrice of the quote.
                    row.DervWatchData.PrevClose = row.CPrice;
                    // Value is volume times average price divided by 100000, shown with two
                    // decimals. For example, 2000 and 250 give 500000 / 100000, so 5.00.
                    row.DervWatchData.Value = (objResp.Volume * objResp.ATP / 100000).ToString("0.00");
                    row.DervWatchData.HighOpenInt = objResp.HighOpenInt;
                    row.DervWatchData.LowOpenInt = objResp.LowOpenInt;
                    row.DervWatchData.PercOpenInt = objResp.PercOpenInt;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "UpdateRow", ex);
            }
        }

        #endregion

        #region Profile replies

        /// <summary>The value of a "tag=value" field; a field without '=' is its own value.</summary>
        public string FindValue(string strField)
        {
            // Null or empty gives empty. The text is split at the first '=', so "5016=ab" gives
            // "ab" and "a=b=c" gives "b=c".
            if (string.IsNullOrEmpty(strField))
                return string.Empty;
            int i = strField.IndexOf('=');
            return i < 0 ? strField : strField.Substring(i + 1);
        }

        /// <summary>The rows of the '#' separated scrip records of a profile reply.</summary>
        public List<MWData> CreateMWDataList(string strScripDetails)
        {
            List<MWData> lstRows = new List<MWData>();
            // A null input is treated as empty. Blank records, such as the one after a trailing
            // '#', are skipped.
            foreach (string strRecord in (strScripDetails ?? string.Empty).Split('#'))
            {
                if (strRecord.Trim().Length == 0)
                    continue;
                string[] strArrFields = strRecord.Split('$');
                // Records with fewer than 15 '$' fields are dropped, and records with more fields
                // use only the first 15.
                if (strArrFields.Length < 15)
                    continue;
                Scrip objScrip = new Scrip();
                // The segment in the record is a mapped id and is turned back into the normal id
                // here. Quotes and lookups match on that normal id.
                objScrip.ScripDet = new ScripKey
                {
                    Token = strArrFields[0],
                    MktSegId = TradingMethods.ConvertFromMappedSegmentIdToNormal(Convert.ToInt32(strArrFields[1]))
                };
                objScrip.Symbol = strArrFields[2];
                objScrip.Series = strArrFields[3];
                objScrip.InstrumentName = strArrFields[4];
                objScrip.ExpiryDate = strArrFields[5];
                objScrip.DecimalLocator = strArrFields[10];
                objScrip.StrikePrice = strArrFields[6];
                objScrip.OptionType = strArrFields[7];
                objScrip.MarketLot = strArrFields[8];
                objScrip.PriceTick = strArrFields[9];
                objScrip.ISIN = strArrFields[11];
                objScrip.SPOS = strArrFields[12];
                objScrip.IsGlobal = strArrFields[13];
                objScrip.AssetToken = strArrFields[14];
                // The grid description is built only after every other field is set, because it is
                // formatted from the finished scrip.
                objScrip.MWSecurityDesc = TradingMethods.FormatScripDescForMW(objScrip);
                lstRows.Add(new MWData { ScripDetail = objScrip });
            }
            return lstRows;
        }

        /// <summary>
        /// Takes a profile reply: its template, layout (sent with '$' for '#'), sort and freeze
        /// columns and its rows; the rows' keys become ScripKey.
        /// </summary>
        public void LoadProfileResponse(string strResponse)
        {
            string[] strArrResponse = (strResponse ?? string.Empty).Split('|');
            // A position past the end of the reply reads as empty, so a short reply leaves the
            // missing fields blank instead of failing.
            Func<CommonConstants.ProfileResponse, string> funcField = f => (int)f < strArrResponse.Length ? FindValue(strArrResponse[(int)f]) : string.Empty;
            MWProfile.TemplateId = TemplateId = funcField(CommonConstants.ProfileResponse.Col1);
            IsDefaultTemplate = MWProfile.IsDefaultTemplate = funcField(CommonConstants.ProfileResponse.Isdefbaskettemp) == "1";
            MWProfile.ColumnLayout = ColumnLayout = funcField(CommonConstants.ProfileResponse.Bskt2).Replace("$", "#");
            MWProfile.SortColumnOn = funcField(CommonConstants.ProfileResponse.SortColumnOn);
            MWProfile.ColumnFreezeTill = funcField(CommonConstants.ProfileResponse.ColumnFreezeTill);
            MWProfile.DefaultColumnLayout = funcField(CommonConstants.ProfileResponse.Def_Swaps7).Replace("$", "#");
            // Only ColumnLayout falls back to the default layout. MWProfile.ColumnLayout keeps the
            // profile's own value, even when it is empty.
            if (ColumnLayout == string.Empty)
                ColumnLayout = MWProfile.DefaultColumnLayout;
            // Assigning the list also sets the requested page back to 0 through the property
            // setter.
            MWScripList = new ObservableCollection<MWData>(CreateMWDataList(funcField(CommonConstants.ProfileResponse.Scripdetails)));
            // ScripKey is replaced wholesale, so the caller must unsubscribe the previous keys
            // before this runs.
            ScripKey = MWScripList.Select(row => row.ScripDetail.ScripDet).ToList();
        }

        #endregion

        #region Rows

        /// <summary>Adds a scrip not yet in the list and subscribes its quotes; false when it is there already.</summary>
        public bool AddScrip(Scrip objScrip)
        {
            if (objScrip == null || objScrip.ScripDet == null)
                return false;
            // Creating the list here lets the first scrip be added before any profile has loaded.
            if (MWScripList == null)
                MWScripList = new ObservableCollection<MWData>();
            // Duplicates are checked by token and segment. A second add of the same scrip returns
            // false, and no extra subscription is sent.
            if (IsExistingScrip(objScrip))
                return false;
            if (string.IsNullOrEmpty(objScrip.MWSecurityDesc))
                objScrip.MWSecurityDesc = TradingMethods.FormatScripDescForMW(objScrip);
            MWScripList.Add(new MWData { ScripDetail = objScrip });
            ScripKey.Add(objScrip.ScripDet);
            IsProfileModified = true;
            // Only the new key is subscribed, so existing rows keep their current subscription.
            SendMarketWatchRequest(new List<ScripKey> { objScrip.ScripDet }, 1);
            return true;
        }

        /// <summary>Removes a row and stops its quotes.</summary>
        public void RemoveScrip(MWData row)
        {
            // Nothing is unsubscribed unless the row was actually removed from the list.
            if (row == null || MWScripList == null || !MWScripList.Remove(row))
                return;
            // Every key with the row's token and segment is removed, so any repeated keys go
            // together.
            ScripKey.RemoveAll(key => key.Token == row.ScripDetail.ScripDet.Token && key.MktSegId == row.ScripDetail.ScripDet.MktSegId);
            IsProfileModified = true;
            SendMarketWatchRequest(new List<ScripKey> { row.ScripDetail.ScripDet }, 2);
        }

        public bool IsExistingScrip(Scrip objScrip)
        {
            return objScrip != null && objScrip.ScripDet != null && MWScripList != null
                && MWScripList.Any(row => row.ScripDetail != null && row.ScripDetail.ScripDet.Token == objScrip.ScripDet.Token
                    && row.ScripDetail.ScripDet.MktSegId == objScrip.ScripDet.MktSegId);
        }

        /// <summary>
        /// Builds the view over the rows (again when the view was made on another thread, as the
        /// options chain makes it on its worker) and tells the screen they are loaded.
        /// </summary>
        public void OnMWScripsLoaded()
        {
            // The existing view is checked for thread affinity through its dispatcher.
            DispatcherObject objView = objMWView as DispatcherObject;
            // The view is rebuilt in three cases: there is none yet, MWScripList was replaced
            // since it was made, or it belongs to another thread. Otherwise the current view, with
            // its sort and scroll state, is kept.
            if (MWView == null || MWView.SourceCollection != MWScripList || (objView != null && !objView.CheckAccess()))
                BuildView();
            // The event is raised whether or not the view was rebuilt.
            if (evtMWScripsLoaded != null)
                evtMWScripsLoaded();
        }

        private void BuildView()
        {
            if (MWScripList == null)
                return;
            PagedCollectionView view = new PagedCollectionView(MWScripList);
            // The filter is a case-insensitive prefix match on Symbol, read at evaluation time.
            // With "ab", the symbol "ABC" stays and "XAB" is hidden; empty text keeps every row.
            if (bIsDefaultFilter)
                view.Filter = row => FilterText.Length == 0 || ((MWData)row).ScripDetail.Symbol.StartsWith(FilterText, StringComparison.OrdinalIgnoreCase);
            MWView = view;
        }

        #endregion

        #region Profiles

        /// <summary>Takes the user's profiles (User.ProfileList: id to name) and tells the screen.</summary>
        public void LoadProfileList()
        {
            // The old list is replaced, not merged, so profiles removed from User.ProfileList
            // disappear.
            Profiles = User.ProfileList.Select(kvp => new MWProfile { ProfileId = kvp.Key, ProfileName = kvp.Value }).ToList();
            if (evtProfilesLoaded != null)
                evtProfilesLoaded();
        }

        /// <summary>Loads a profile's rows; the old rows' quotes are stopped and the new ones' asked for.</summary>
        public void LoadProfileScrips(string strProfileId)
        {
            try
            {
                // The request is the shared user prefix plus tag 5016 with the profile id, each
                // field ending in '|'.
                StringBuilder sb = UserRequest();
                sb.Append("5016=" + strProfileId + "|");
                // A fresh client is made for each request, with its own completion handler, so
                // replies never pile up on a shared client.
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetProfileScripsCompleted += new EventHandler<GetProfileScripsCompletedEventArgs>(objClient_GetProfileScripsCompleted);
                objClient.GetProfileScripsAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "LoadProfileScrips", ex);
            }
        }

        private void objClient_GetProfileScripsCompleted(object sender, GetProfileScripsCompletedEventArgs e)
        {
            try
            {
                // The session check runs before the status is read, for successful and failed
                // replies alike.
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    // The old keys are unsubscribed before LoadProfileResponse overwrites
                    // ScripKey. Doing it afterwards would leave the previous profile's quotes
                    // streaming.
                    SendMarketWatchRequest(ScripKey, 2);
                    LoadProfileResponse(e.Result.ResponseString);
                    OnMWScripsLoaded();
                    // This subscribes the keys that the new reply just put into ScripKey.
                    SendMarketWatchRequest(ScripKey, 1);
                }
                else
                    LogManager.WriteErrorLog("MarketWatch.cs", "objClient_GetProfileScripsCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "objClient_GetProfileScripsCompleted", ex);
            }
        }

        #endregion

        #region Predefined profiles

        /// <summary>Asks for one page of a predefined profile's scrips; the rows are appended to MWScripList.</summary>
        public void LoadPredefinedScripList(string strProfile, int iPageNo, int iPageSize)
        {
            try
            {
                // The page is recorded before the reply arrives, so scrolling while the request is
                // in flight does not ask for the same page again.
                intRequestedPage = iPageNo;
                StringBuilder sb = UserRequest();
                // The profile name, page number and page size go out as tags 5017, 5018 and 5019
                // after the user prefix.
                sb.Append("5017=" + strProfile + "|");
                sb.Append("5018=" + iPageNo + "|");
                sb.Append("5019=" + iPageSize + "|");
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetPredefinedIndexProfileDetailsCompleted += new EventHandler<GetPredefinedIndexProfileDetailsCompletedEventArgs>(objClient_GetPredefinedIndexProfileDetailsCompleted);
                objClient.GetPredefinedIndexProfileDetailsAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "LoadPredefinedScripList", ex);
            }
        }

        private void objClient_GetPredefinedIndexProfileDetailsCompleted(object sender, GetPredefinedIndexProfileDetailsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                    AppendPredefinedPage(e.Result.ResponseString);
                else
                    LogManager.WriteErrorLog("MarketWatch.cs", "objClient_GetPredefinedIndexProfileDetailsCompleted", e.Result.ResponseString);
                // The screen is told in both cases, so it can stop waiting even when the page
                // failed.
                OnMWScripsLoaded();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "objClient_GetPredefinedIndexProfileDetailsCompleted", ex);
            }
        }

        /// <summary>Appends a page's rows (those not listed yet) and takes the profile's scrip count.</summary>
        public void AppendPredefinedPage(string strResponse)
        {
            string[] strArrResponse = (strResponse ?? string.Empty).Split('|');
            if (MWScripList == null)
                MWScripList = new ObservableCollection<MWData>();
            // The requested page is saved here and restored below. Creating the list through
            // MWScripList would otherwise set the guard back to 0 and let the same page be asked
            // for again.
            int iPage = intRequestedPage;
            string strScrips = (int)CommonConstants.ProfileResponse.Scripdetails < strArrResponse.Length ? FindValue(strArrResponse[(int)CommonConstants.ProfileResponse.Scripdetails]) : string.Empty;
            // Rows already listed are skipped, so overlapping pages or a repeated reply add
            // nothing twice.
            foreach (MWData row in CreateMWDataList(strScrips))
                if (!IsExistingScrip(row.ScripDetail))
                {
                    row.IsSelected = IsAllSelected;
                    MWScripList.Add(row);
                }
            int iTotal;
            // The total is updated only when the field exists and parses as an integer; otherwise
            // the previous bound stays.
            if (PREDEFINED_TOTAL_FIELD < strArrResponse.Length && int.TryParse(FindValue(strArrResponse[PREDEFINED_TOTAL_FIELD]), out iTotal))
                MaxRecordsForPortfolio = iTotal;
            intRequestedPage = iPage;
        }

        /// <summary>
        /// Asks for the next page once the last loaded row is in view, while fewer rows than the
        /// profile holds are loaded; a page already asked for is not asked again. True when a page
        /// is asked for.
        /// </summary>
        public bool GetNextMarketWatchPageFromServer(int iLastVisibleRow, int iPageSize, int iMaxRecords)
        {
            if (MWScripList == null || iPageSize <= 0)
                return false;
            int iLoaded = MWScripList.Count;
            // No page is asked for once every record is loaded, or while the last loaded row is
            // still out of view. With 50 rows loaded, the visible row must reach index 49.
            if (iLoaded >= iMaxRecords || iLastVisibleRow < iLoaded - 1)
                return false;
            // Example: 50 rows loaded with a page size of 25 gives page 3.
            int iNextPage = iLoaded / iPageSize + 1;
            // If page 3 has already been asked for, the check fails and nothing is sent.
            if (iNextPage <= intRequestedPage)
                return false;
            LoadPredefinedScripList(SelectedPredefinedProfile, iNextPage, iPageSize);
            return true;
        }

        #endregion

        #region Pivot points

        /// <summary>Loads each row's pivot point data; evtPPWOHLCLoaded is raised when every row has answered.</summary>
        public void LoadPPWData()
        {
            try
            {
                // The rows are copied, so rows added while replies are pending change neither the
                // count nor the loop.
                List<MWData> lstRows = MWScripList == null ? new List<MWData>() : MWScripList.ToList();
                // This countdown is shared by every callback. The event fires once, when the last
                // of the rows answers.
                int iPending = lstRows.Count;
                if (iPending == 0)
                {
                    if (evtPPWOHLCLoaded != null)
                        evtPPWOHLCLoaded();
                    return;
                }
                foreach (MWData row in lstRows)
                {
                    if (row.PPWData == null)
                        row.PPWData = new PivotPointData();
                    // Existing PivotPointData objects are reused. Each callback decrements the
                    // count whatever bLoaded says, so a failed scrip still counts as answered.
                    row.PPWData.LoadPPDataForSpecifiedScrip(row.ScripDetail, bLoaded =>
                    {
                        if (--iPending == 0 && evtPPWOHLCLoaded != null)
                            evtPPWOHLCLoaded();
                    });
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "LoadPPWData", ex);
            }
        }

        #endregion

        /// <summary>
        /// Builds the user prefix used by every profile request: the user id, user code and
        /// template id, each as "tag=value|". Callers append their own fields after it.
        /// </summary>
        internal static StringBuilder UserRequest()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append((int)CommonConstants.QTInputs.UserID + "=" + User.UserId + "|");
            sb.Append((int)CommonConstants.QTInputs.UserCode + "=" + User.UserCode + "|");
            sb.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
            return sb;
        }
    }
}
