/*
 * Carries a market status for data binding: segment id, exchange and final status as strings, plus
 * a list of further MktStatusResponse objects. Every setter raises a change notification.
 * Comm.SendStatus stores and broadcasts objects of this type one at a time.
 */
using System.Collections.Generic;

namespace IxtaVel.Trading
{
    public class MktStatusResponse : IxtaVel.Common.BaseViewModel
    {
        // Private data members

        private string strMktSegId = string.Empty;
        private string strExchange = string.Empty;
        private string strFinalStatus = string.Empty;
        /// <summary>
        /// Starts as an empty list, so StatusList is non-null unless a caller assigns null. Adding
        /// items to the list raises no notification; only replacing the whole list does.
        /// </summary>
        private List<MktStatusResponse> lstMsg = new List<MktStatusResponse>();

        #region Properties

        #region MktSegID

        /// <summary>
        /// Gets or sets the MktSegID property.
        /// 
        /// </summary>
        public string MktSegID
        {
            get { return strMktSegId; }
            set
            {
                strMktSegId = value;
                RaisePropertyChanged("MktSegID");
            }
        }

        #endregion

        #region Exchange

        /// <summary>
        /// Gets or sets the Exchange property.
        /// 
        /// </summary>
        public string Exchange
        {
            get { return strExchange; }
            set
            {
                strExchange = value;
                RaisePropertyChanged("Exchange");
            }
        }

        #endregion

        #region FinalStatus

        /// <summary>
        /// Gets or sets the FinalStatus property.
        /// 
        /// </summary>
        public string FinalStatus
        {
            get { return strFinalStatus; }
            set
            {
                strFinalStatus = value;
                RaisePropertyChanged("FinalStatus");
            }
        }

        #endregion

        #region StatusList

        /// <summary>
        /// Gets or sets the StatusList property.
        /// 
        /// </summary>
        public List<MktStatusResponse> StatusList
        {
            get { return lstMsg; }
            set
            {
                lstMsg = value;
                RaisePropertyChanged("StatusList");
            }
        }

        #endregion

        #endregion
    }
}
