/*
 * Plain data holders for a multi-touch line exchange. The request names an operation type and a
 * list of ScripKey_API keys. Each response carries one key with its last traded, open, high, low
 * and close prices, its volume and a price format string. Every property just reads or writes a
 * private backing field, with no validation, conversion or shared state. Values stay exactly as
 * assigned, and unset ones keep their defaults: null for references and 0 for numbers.
 */
using System;
using System.Collections.Generic;


namespace IxtaVel.API
{
    /// <summary>
    /// Response for MultiTouchMarketPictureResponse
    /// </summary>
    public class MultiTouchLineResponse_API
    {
        /// <summary>
        /// Null until assigned; nothing here ties the prices below to this key or checks that a key
        /// is present.
        /// </summary>
        private ScripKey_API _ScripKey;
        public ScripKey_API ScripKey
        { 
            get 
            { 
                return _ScripKey; 
            }
            set 
            { 
                _ScripKey = value; 
            } 
        }

        /// <summary>
        /// Last Traded Price
        /// </summary>
        decimal _Ltp;
        /// <summary>
        /// Decimal prices default to 0, so an unset price reads the same as a real zero.
        /// </summary>
        public decimal LTP
        {
            get
            {
                return _Ltp;
            }
            set
            {
                _Ltp = value;
            }
        }

        /// <summary>
        /// Close Price
        /// </summary>
        decimal _ClosePrice;
        public decimal ClosePrice 
        {
            get 
            {
                return _ClosePrice; 
            }
            set 
            { 
                _ClosePrice = value; 
            } 
        } 

        /// <summary>
        /// Open Price
        /// </summary>
        decimal _OpenPrice;
        public decimal OpenPrice 
        {
            get 
            { 
                return _OpenPrice; 
            }
            set 
            { 
                _OpenPrice = value; 
            } 
        }

        /// <summary>
        /// High Price
        /// </summary>
        decimal _HighPrice;
        public decimal HighPrice 
        {
            get 
            { 
                return _HighPrice; 
            }
            set 
            { 
                _HighPrice = value; 
            } 
        }

        /// <summary>
        /// Low Price
        /// </summary>
        decimal _LowPrice;
        public decimal LowPrice
        {
            get
            {
                return _LowPrice;
            }
            set
            {
                _LowPrice = value;
            }
        }
        
        /// <summary>
        /// Volume 
        /// </summary>
        int _Volume;
        /// <summary>
        /// Volume is an int, unlike the decimal prices, so it tops out at 2,147,483,647.
        /// </summary>
        public int Volume 
        { 
            get
            {
                return _Volume; 
            }
            set 
            { 
                _Volume = value; 
            } 
        }

        /// <summary>
        /// Price Format
        /// </summary>
        string _PriceFormat;
        /// <summary>
        /// Kept as an opaque string; nothing in these classes applies it to the price values.
        /// </summary>
        public string PriceFormat
        {
            get
            {
                return _PriceFormat; 
            }
            set 
            { 
                _PriceFormat = value; 
            } 
        }
    }

    /// <summary>
    /// Request for ScripMultiTouch
    /// </summary>
    public class MultiTouchLineRequest_API
    {
        /// <summary>
        /// No operation values are defined or checked here; an unset request holds 0.
        /// </summary>
        int _OperationType;
        public int OperationType 
        {
            get 
            { 
                return _OperationType; 
            }
            set 
            { 
                _OperationType = value; 
            } 
        }

        /// <summary>
        /// Scrip Array
        /// </summary>
        List<ScripKey_API> _ScripList;
        /// <summary>
        /// The setter keeps the caller's list reference, so later changes to that list show through
        /// here; the list may be null or hold duplicate keys.
        /// </summary>
        public List<ScripKey_API> ScripList
        {
            get 
            { 
                return _ScripList; 
            }
            set 
            { 
                _ScripList = value; 
            }
        }
    }
}
