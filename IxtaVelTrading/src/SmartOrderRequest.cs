/*
 * A plain property bag for a smart order request. It holds strings for the session, an order id,
 * two prefixed venue groups (NSE and BSE) each with code, token, quantity, price and LUT, the
 * time, price, user preference and depth data. It also holds two mode flags, estimated and entered
 * values, the order type, and buy and sell lists of SORData. Every property just reads or writes
 * its backing field, with no validation or change notification.
 */
using System;
using System.Collections.ObjectModel;
namespace IxtaVel.Trading
{
    public class SmartOrderRequest
    {
        /// <summary>
        /// Every string field starts as String.Empty rather than null, so unset values read back as
        /// empty text.
        /// </summary>
        private String _SESSION = String.Empty;
        private String _GSORID = String.Empty;
        /// <summary>
        /// The NSE-prefixed fields below mirror the BSE-prefixed group field for field: code,
        /// token, quantity, price and LUT, all kept as text.
        /// </summary>
        private String _NSE_C = String.Empty;
        private String _NSEToken = String.Empty;
        private String _sNSEQty = String.Empty;
        private String _sNSEPrice = String.Empty;
        private String _sNSELUT = String.Empty;
        private String _BSE_C = String.Empty;
        private String _BSEToken = String.Empty;
        private String _sBSEQty = String.Empty;
        private String _sBSEPrice = String.Empty;
        private String _sBSELUT = String.Empty;
        private String _sDateTime = String.Empty;
        private String _sOrderPrice = String.Empty;
        private String _sSORUserPreference = String.Empty;
        private String _GDepthData = String.Empty;


        /// <summary>
        /// Both flags start false.
        /// </summary>
        private Boolean _isWap = false;
        private Boolean _isQty = false;
        private String _estQuantity = String.Empty;
        private String _estPrice = String.Empty;
        private String _enteredQuantity = String.Empty;
        private String _enteredWAP = String.Empty;
        private String _orderType = String.Empty;
        /// <summary>
        /// The lists are created up front so callers can add items straight away. The setters can
        /// still replace them, including with null.
        /// </summary>
        private ObservableCollection<SORData> _lstBuy = new ObservableCollection<SORData>();
        private ObservableCollection<SORData> _lstSell = new ObservableCollection<SORData>();


        public String SESSION
        {
            get { return _SESSION; }
            set { _SESSION = value; }
        }

        public String GSORID
        {
            get { return _GSORID; }
            set { _GSORID = value; }
        }

        public String NSE_C
        {
            get { return _NSE_C; }
            set { _NSE_C = value; }
        }

        public String NSEToken
        {
            get { return _NSEToken; }
            set { _NSEToken = value; }
        }

        public String sNSEQty
        {
            get { return _sNSEQty; }
            set { _sNSEQty = value; }
        }

        public String sNSEPrice
        {
            get { return _sNSEPrice; }
            set { _sNSEPrice = value; }
        }

        public String sNSELUT
        {
            get { return _sNSELUT; }
            set { _sNSELUT = value; }
        }
        public String BSE_C
        {
            get { return _BSE_C; }
            set { _BSE_C = value; }
        }

        public String BSEToken
        {
            get { return _BSEToken; }
            set { _BSEToken = value; }
        }

        public String sBSEQty
        {
            get { return _sBSEQty; }
            set { _sBSEQty = value; }
        }

        public String sBSEPrice
        {
            get { return _sBSEPrice; }
            set { _sBSEPrice = value; }
        }

        public String sBSELUT
        {
            get { return _sBSELUT; }
            set { _sBSELUT = value; }
        }
        public String sDateTime
        {
            get { return _sDateTime; }
            set { _sDateTime = value; }
        }

        public String sOrderPrice
        {
            get { return _sOrderPrice; }
            set { _sOrderPrice = value; }
        }

        public String sSORUserPreference
        {
            get { return _sSORUserPreference; }
            set { _sSORUserPreference = value; }
        }

        public String GDepthData
        {
            get { return _GDepthData; }
            set { _GDepthData = value; }
        }

        public Boolean isWap
        {
            get { return _isWap; }
            set { _isWap = value; }
        }

        public Boolean isQty
        {
            get { return _isQty; }
            set { _isQty = value; }
        }

        public String estQuantity
        {
            get { return _estQuantity; }
            set { _estQuantity = value; }
        }

        public String estPrice
        {
            get { return _estPrice; }
            set { _estPrice = value; }
        }

        public String enteredQuantity
        {
            get { return _enteredQuantity; }
            set { _enteredQuantity = value; }
        }

        public String enteredWAP
        {
            get { return _enteredWAP; }
            set { _enteredWAP = value; }
        }

        public String orderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }


        /// <summary>
        /// Returns the same collection instance on each read, so items added through it change this
        /// request.
        /// </summary>
        public ObservableCollection<SORData> lstBuy
        {
            get { return _lstBuy; }
            set { _lstBuy = value; }
        }

        public ObservableCollection<SORData> lstSell
        {
            get { return _lstSell; }
            set { _lstSell = value; }
        }
        
    }
}
