/*
 * Loads the service's index rows once per instance and turns a typed index name or code on the
 * chosen exchange into its segment id and token. The constructor starts the load, and its reply
 * replaces ScripList with the '#' separated rows. ValidateScrip then searches those rows by
 * SecurityDesc and ExchangeName and sets MarketSegID and TokenNo. Validating before the reply
 * arrives finds no row and fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// The index lookup: the service's index rows ("mapped segment|token|index|name|exchange",
    /// '#' separated) and the index chosen by its name and exchange.
    /// </summary>
    public class IndexScripManager : BaseViewModel
    {
        public IndexScripManager()
        {
            // ScripList is empty, not null, until a reply fills it, so ValidateScrip can query it
            // at any time.
            ScripList = new List<string>();
            LoadIndexScrips();
        }

        /// <summary>The page that hosts the lookup.</summary>
        public IndexScripManager(int iPageSourceId) : this()
        {
            PageSourceId = iPageSourceId;
        }

        public int PageSourceId { get; private set; }

        public List<string> ScripList { get; private set; }

        string strSecurityDesc = string.Empty;
        public string SecurityDesc
        {
            get { return strSecurityDesc; }
            // Null is stored as empty, so ValidateScrip can trim the value without a null check.
            set { strSecurityDesc = value ?? string.Empty; RaisePropertyChanged("SecurityDesc"); }
        }

        public string ExchangeName { get; set; }

        /// <summary>The chosen index's mapped segment id.</summary>
        public int MarketSegID { get; private set; }

        public int TokenNo { get; private set; }

        void LoadIndexScrips()
        {
            string strRequest = User.SITemplateId;
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginLoadIndexScrips(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndLoadIndexScrips(ar),
                response =>
                {
                    try
                    {
                        CommonMethods.ValidateSession(response);
                        if (response != null && response.ResponseStatus)
                        {
                            // RemoveEmptyEntries drops the empty pieces that a trailing or doubled
                            // '#' would leave; a failed reply leaves the list as it was.
                            ScripList = (response.ResponseString ?? string.Empty).Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            RaisePropertyChanged("ScripList");
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("IndexScripManager.cs", "LoadIndexScrips", ex);
                    }
                });
        }

        /// <summary>
        /// The name (or index code) must be given and name an index of ExchangeName; the index's
        /// segment and token are taken from its row.
        /// </summary>
        public bool ValidateScrip()
        {
            RemoveAllErrors();
            // Both are cleared first, so a failed check does not leave the previous index's
            // segment and token in place.
            MarketSegID = 0;
            TokenNo = 0;
            if (SecurityDesc.Trim().Length == 0)
            {
                AddError("SecurityDesc", ConfigManager.dMsgMaster["NNSL26"]);
                return false;
            }
            // Example: with ExchangeName "NSE", the row "7|101|X1|Index One|NSE" matches
            // SecurityDesc " Index One " (the row's name is trimmed) or "X1" (the row's code is
            // compared untrimmed). Rows with fewer than five fields are skipped, and the first
            // match wins.
            string[] arrRow = ScripList.Select(x => x.Split('|'))
                .FirstOrDefault(x => x.Length > 4 && x[4] == ExchangeName && (x[3].Trim() == SecurityDesc.Trim() || x[2] == SecurityDesc.Trim()));
            int iSegId, iToken;
            // An unmatched name and a row whose first two fields are not integers give the same
            // error; the example row above sets MarketSegID 7 and TokenNo 101.
            if (arrRow == null || !int.TryParse(arrRow[0], out iSegId) || !int.TryParse(arrRow[1], out iToken))
            {
                AddError("SecurityDesc", ConfigManager.dMsgMaster["NNSL39"]);
                return false;
            }
            MarketSegID = iSegId;
            TokenNo = iToken;
            return true;
        }

        public void ClearFields()
        {
            SecurityDesc = string.Empty;
            MarketSegID = 0;
            TokenNo = 0;
            RemoveAllErrors();
        }
    }
}
