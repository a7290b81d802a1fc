/*
 * Keeps one static list of watched indices for the whole application: the first Index created
 * reads the saved list from the trading service, and later instances reuse it. Each instance can
 * subscribe or unsubscribe index quotes through the MVVM Light messenger, and while registered it
 * writes each matching MultiTouchLineResponse into the IndexData rows on the UI thread. Add and
 * remove change the list and the subscription together, and SaveIndexInfoDet writes the list back
 * in its current order in the record format that ParseIndexRecords reads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The index watch: the indices the user watches (IndexList, one list for every index screen),
    /// read once from RetrieveMoreAndGlobalIndexInfoDetails and saved with SaveMoreAndGlobalIndexInfoDetails as
    /// '#' separated "segment$token$symbol$decimal locator" records; their values arrive as quotes
    /// (MultiTouchLineResponse) once MoreIndicesInfoRequest has subscribed them.
    /// </summary>
    public class Index
    {
        public delegate void IndexViewChanged();

        /// <summary>Raised when IndexList has been read.</summary>
        public static event IndexViewChanged evtIndexViewChanged;

        public static ObservableCollection<IndexData> IndexList { get; private set; }

        /// <summary>
        /// Shared by all instances so that one retrieve runs at a time; it is cleared when the call
        /// cannot be started or the service reports failure, so the next new Index tries again.
        /// </summary>
        private static bool bIsListRequested;

        static Index()
        {
            IndexList = new ObservableCollection<IndexData>();
        }

        public Index()
        {
            if (!bIsListRequested)
            {
                bIsListRequested = true;
                RetrieveIndexInfoDetails();
            }
        }

        public void RegisterResponse()
        {
            // Unregistering first means that calling this twice still leaves one handler, so each
            // quote is applied once.
            Messenger.Default.Unregister<MultiTouchLineResponse>(this, ReceiveIndexResponse);
            Messenger.Default.Register<MultiTouchLineResponse>(this, ReceiveIndexResponse);
        }

        public void UnRegisterResponse()
        {
            Messenger.Default.Unregister<MultiTouchLineResponse>(this, ReceiveIndexResponse);
        }

        /// <summary>Subscribes (1) or unsubscribes (2) the values of the indices.</summary>
        public void SendIndexInfoRequest(IEnumerable<IndexData> lstIndices, int iOperationType)
        {
            // Null lists and rows without a Scrip are skipped; if nothing is left, no message is
            // sent.
            List<ScripKey> lstKeys = (lstIndices ?? Enumerable.Empty<IndexData>()).Where(x => x != null && x.ScripDetail != null).Select(x => x.ScripDetail.ScripDet).ToList();
            if (lstKeys.Count > 0)
                Messenger.Default.Send(new MoreIndicesInfoRequest { OperationType = iOperationType, ScripList = lstKeys });
        }

        /// <summary>Adds an index not yet watched and subscribes it.</summary>
        public void AddScripToIndexWatch(Scrip objScrip)
        {
            // Duplicates are matched by token and market segment, not by reference, so a second
            // Scrip object for the same index is ignored.
            if (objScrip == null || objScrip.ScripDet == null || IndexList.Any(x => IsSame(x.ScripDetail, objScrip)))
                return;
            IndexData objIndexData = new IndexData { ScripDetail = objScrip };
            IndexList.Add(objIndexData);
            // Only the new row is subscribed; existing subscriptions are left alone.
            SendIndexInfoRequest(new[] { objIndexData }, 1);
        }

        public void RemoveScripFromIndexWatch(IndexData objIndexData)
        {
            // Remove returns false for a row not in the list, and then nothing is unsubscribed.
            if (objIndexData != null && IndexList.Remove(objIndexData))
                SendIndexInfoRequest(new[] { objIndexData }, 2);
        }

        /// <summary>Saves the watched indices in their order.</summary>
        public void SaveIndexInfoDet()
        {
            try
            {
                // The index records are appended to the user request in the same string.
                StringBuilder sb = MarketWatch.UserRequest();
                sb.Append(CreateIndexRecords(IndexList));
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.SaveMoreAndGlobalIndexInfoDetailsCompleted += new EventHandler<SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs>(objClient_SaveMoreAndGlobalIndexInfoDetailsCompleted);
                objClient.SaveMoreAndGlobalIndexInfoDetailsAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Index.cs", "SaveIndexInfoDet", ex);
            }
        }

        private void objClient_SaveMoreAndGlobalIndexInfoDetailsCompleted(object sender, SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs e)
        {
            // A failed call is logged and returns here, before e.Result is read.
            if (e.Error != null)
            {
                LogManager.WriteErrorLog("Index.cs", "objClient_SaveMoreAndGlobalIndexInfoDetailsCompleted", e.Error);
                return;
            }
            CommonMethods.ValidateSession(e.Result);
            if (!e.Result.ResponseStatus)
                LogManager.WriteErrorLog("Index.cs", "objClient_SaveMoreAndGlobalIndexInfoDetailsCompleted", e.Result.ResponseString);
        }

        private void RetrieveIndexInfoDetails()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.RetrieveMoreAndGlobalIndexInfoDetailsCompleted += new EventHandler<RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs>(objClient_RetrieveIndexInfoDetailsCompleted);
                objClient.RetrieveMoreAndGlobalIndexInfoDetailsAsync(MarketWatch.UserRequest().ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                // The request never went out, so clearing the flag lets the next Index constructed
                // try again.
                bIsListRequested = false;
                LogManager.WriteErrorLog("Index.cs", "RetrieveIndexInfoDetails", ex);
            }
        }

        private void objClient_RetrieveIndexInfoDetailsCompleted(object sender, RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    // Rows already in the list, matched by token and segment, are not added again,
                    // so indices added before the reply arrives are kept and not doubled.
                    foreach (IndexData objIndexData in ParseIndexRecords(e.Result.ResponseString))
                        if (!IndexList.Any(x => IsSame(x.ScripDetail, objIndexData.ScripDetail)))
                            IndexList.Add(objIndexData);
                    // Raised only after a successful read, once the list has been merged.
                    if (evtIndexViewChanged != null)
                        evtIndexViewChanged();
                }
                else
                {
                    bIsListRequested = false;
                    LogManager.WriteErrorLog("Index.cs", "objClient_RetrieveIndexInfoDetailsCompleted", e.Result.ResponseString);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Index.cs", "objClient_RetrieveIndexInfoDetailsCompleted", ex);
            }
        }

        /// <summary>The indices of "segment$token$symbol$decimal locator" records, '#' separated.</summary>
        public static List<IndexData> ParseIndexRecords(string strRecords)
        {
            List<IndexData> lstIndices = new List<IndexData>();
            // Example: "1$26000$IDX$100#x$5#2$" gives one index, because "x" fails the segment
            // parse and "2$" has an empty token; a null or empty string gives an empty list.
            foreach (string strRecord in (strRecords ?? string.Empty).Split('#'))
            {
                string[] arr = strRecord.Split('$');
                int iMktSegId;
                if (arr.Length < 2 || !int.TryParse(arr[0], out iMktSegId) || arr[1].Trim().Length == 0)
                    continue;
                Scrip objScrip = new Scrip();
                objScrip.ScripDet = new ScripKey { MktSegId = iMktSegId, Token = arr[1].Trim() };
                objScrip.Symbol = arr.Length > 2 ? arr[2] : string.Empty;
                // A missing or blank decimal locator becomes "100"; the token is trimmed but the
                // symbol is kept as sent.
                objScrip.DecimalLocator = arr.Length > 3 && arr[3].Trim().Length > 0 ? arr[3] : "100";
                lstIndices.Add(new IndexData { ScripDetail = objScrip });
            }
            return lstIndices;
        }

        public static string CreateIndexRecords(IEnumerable<IndexData> lstIndices)
        {
            // Writes the four fields that ParseIndexRecords reads, so a saved list reads back with
            // the same entries in the same order; each row needs a ScripDetail with a ScripDet.
            return string.Join("#", lstIndices.Select(x => x.ScripDetail.ScripDet.MktSegId + "$" + x.ScripDetail.ScripDet.Token + "$" + x.ScripDetail.Symbol + "$" + x.ScripDetail.DecimalLocator));
        }

        private void ReceiveIndexResponse(MultiTouchLineResponse objResp)
        {
            if (objResp == null || objResp.Scrip == null)
                return;
            // ToList takes a snapshot of the matching rows before any UI update is queued.
            foreach (IndexData objIndexData in IndexList.Where(x => x.ScripDetail != null && x.ScripDetail.ScripDet.Token == objResp.Scrip.Token
                && x.ScripDetail.ScripDet.MktSegId == objResp.Scrip.MktSegId).ToList())
            {
                // Each queued lambda captures the row through its own local.
                IndexData objRow = objIndexData;
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // A close of 0 leaves the previous close in place, while the last traded price
                    // is written on every quote.
                    if (objResp.ClosePrice != 0)
                        objRow.ClosingIndexValue = Convert.ToDouble(objResp.ClosePrice);
                    objRow.IndexValue = Convert.ToDouble(objResp.LTP);
                });
            }
        }

        private static bool IsSame(Scrip a, Scrip b)
        {
            // A null on either side counts as different; non-null sides must carry a ScripDet.
            return a != null && b != null && a.ScripDet.Token == b.ScripDet.Token && a.ScripDet.MktSegId == b.ScripDet.MktSegId;
        }
    }

    /// <summary>
    /// One watched index: its value, the previous close, the direction of the last change ("+",
    /// "-", "=", doubled when repeated, as the market watch rows give it) and its recent values.
    /// </summary>
    public class IndexData : BaseViewModel
    {
        /// <summary>
        /// Only the last 20 values are kept; a 21st drops the oldest.
        /// </summary>
        private const int HISTORY_SIZE = 20;
        private readonly List<double> lstIndexValueHistory = new List<double>();
        private double dIndexValue;
        private double dClosingIndexValue;
        private string strIndexValueTrend;

        public Scrip ScripDetail { get; set; }

        public double IndexValue
        {
            get { return dIndexValue; }
            set
            {
                double dOld = dIndexValue;
                dIndexValue = value;
                lstIndexValueHistory.Add(value);
                if (lstIndexValueHistory.Count > HISTORY_SIZE)
                    lstIndexValueHistory.RemoveAt(0);
                RaisePropertyChanged("IndexValue");
                // When the old value is 0, as for the first value, the trend is "="; then 100
                // followed by 101 gives "+", and then 99 gives "-".
                string strTrend = (value == dOld || dOld == 0) ? "=" : (value > dOld ? "+" : "-");
                IndexValueTrend = strTrend;
            }
        }

        public string IndexValueTrend
        {
            get { return strIndexValueTrend; }
            set
            {
                // A repeated direction is stored doubled: "+" set while "+" is held becomes "++";
                // the next "+" is compared with "++", differs, and is stored as "+" again.
                strIndexValueTrend = strIndexValueTrend == value ? value + value : value;
                RaisePropertyChanged("IndexValueTrend");
            }
        }

        public double ClosingIndexValue
        {
            get { return dClosingIndexValue; }
            set { dClosingIndexValue = value; RaisePropertyChanged("ClosingIndexValue"); }
        }

        /// <summary>The recent values of a property (only IndexValue keeps them).</summary>
        public List<double> GetHistory(string strPropName)
        {
            // Any other name gives null, not an empty list; for IndexValue the field itself is
            // returned, not a copy.
            return strPropName == "IndexValue" ? lstIndexValueHistory : null;
        }
    }
}
