/*
 * Scrip objects are flattened into one pipe-delimited line, and lists of ScripSettings are copied
 * or filtered by exchange segment using their InstrumentName text. FormulateScrip reads 28 values
 * in a fixed order, trims each and leaves an empty slot for a missing one, so a value is
 * identified by its position, not its content. The Scrip partial class adds string properties
 * backed by fields that start as empty strings; each setter stores the value and then calls
 * OnItemValueChanged with the property's name. Neither static method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.IsolatedStorage;
using TradingXAP.ScripWCFService;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Stateless helpers: each static method works only on its arguments and returns a new string
    /// or list.
    /// </summary>
    public class IxtaVelScrip
    {
        /// <summary>
        /// Builds the line by appending each trimmed value followed by a '|' separator, so a
        /// successful call yields 27 separators even when every value is missing. Example: a Scrip
        /// whose only value is Symbol "ABC" gives three separators, then ABC, then 24 more
        /// separators. A value that is null, empty or only whitespace leaves its slot empty, and
        /// whitespace inside a value is kept. Any exception returns the text built so far.
        /// </summary>
        public static string FormulateScrip(Scrip objScrip)
        {
            // Starts empty so the catch block can return whatever prefix was built before a
            // failure; a null objScrip or ScripDet therefore returns an empty string.
            string strScrip = string.Empty;
            try
            {
                // MktSegId goes through Convert.ToString rather than a null check, so a null
                // reference converts to an empty string here and only the separator is written.
                if (Convert.ToString(objScrip.ScripDet.MktSegId).Trim() != string.Empty)
                    strScrip = strScrip + Convert.ToString(objScrip.ScripDet.MktSegId).Trim();
                // The separator is appended outside the if, so an empty slot still advances the
                // position and later values keep their index once the line is split on '|' (ISIN
                // stays at index 2, Symbol at index 3).
                strScrip = strScrip + "|";

                // Each string value from here on is checked for null before Trim, since Trim on
                // null would throw and end the line early through the catch.
                if (objScrip.ScripDet.Token != null && objScrip.ScripDet.Token.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.ScripDet.Token.Trim();
                strScrip = strScrip + "|";

                if (objScrip.ISIN != null && objScrip.ISIN.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.ISIN.Trim();
                strScrip = strScrip + "|";

                if (objScrip.Symbol != null && objScrip.Symbol.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.Symbol.Trim();
                strScrip = strScrip + "|";

                if (objScrip.Series != null && objScrip.Series.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.Series.Trim();
                strScrip = strScrip + "|";

                if (objScrip.InstrumentName != null && objScrip.InstrumentName.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.InstrumentName.Trim();
                strScrip = strScrip + "|";

                if (objScrip.OptionType != null && objScrip.OptionType.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.OptionType.Trim();
                strScrip = strScrip + "|";

                // The strike is written exactly as stored; LookUp.AddScrip stores it already
                // multiplied by DecimalLocator.
                if (objScrip.StrikePrice != null && objScrip.StrikePrice.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.StrikePrice.Trim();
                strScrip = strScrip + "|";

                if (objScrip.ExpiryDate != null && objScrip.ExpiryDate.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.ExpiryDate.Trim();
                strScrip = strScrip + "|";

                if (objScrip.MarketLot != null && objScrip.MarketLot.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.MarketLot.Trim();
                strScrip = strScrip + "|";

                if (objScrip.PriceTick != null && objScrip.PriceTick.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.PriceTick.Trim();
                strScrip = strScrip + "|";

                if (objScrip.DecimalLocator != null && objScrip.DecimalLocator.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.DecimalLocator.Trim();
                strScrip = strScrip + "|";

                if (objScrip.MWSecurityDesc != null && objScrip.MWSecurityDesc.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.MWSecurityDesc.Trim();
                strScrip = strScrip + "|";

                if (objScrip.SPOS != null && objScrip.SPOS.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.SPOS.Trim();
                strScrip = strScrip + "|";

                if (objScrip.ContractCode != null && objScrip.ContractCode.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.ContractCode.Trim();
                strScrip = strScrip + "|";

                if (objScrip.IsGlobal != null && objScrip.IsGlobal.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.IsGlobal.Trim();
                strScrip = strScrip + "|";

                if (objScrip.AssetToken != null && objScrip.AssetToken.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.AssetToken.Trim();
                strScrip = strScrip + "|";

                if (objScrip.Spread != null && objScrip.Spread.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.Spread.Trim();
                strScrip = strScrip + "|";

                if (objScrip.FIILimit != null && objScrip.FIILimit.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.FIILimit.Trim();
                strScrip = strScrip + "|";

                if (objScrip.NRILimit != null && objScrip.NRILimit.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.NRILimit.Trim();
                strScrip = strScrip + "|";

                if (objScrip.FIIFlag != null && objScrip.FIIFlag.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.FIIFlag.Trim();
                strScrip = strScrip + "|";

                if (objScrip.MARGINFLAG != null && objScrip.MARGINFLAG.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.MARGINFLAG.Trim();
                strScrip = strScrip + "|";

                if (objScrip.MFTUSER != null && objScrip.MFTUSER.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.MFTUSER.Trim();
                strScrip = strScrip + "|";

                if (objScrip.MFTLIMIT != null && objScrip.MFTLIMIT.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.MFTLIMIT.Trim();
                strScrip = strScrip + "|";

                //*** Added clos price & pending moves
                if (objScrip.ClosePrice != null && objScrip.ClosePrice.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.ClosePrice.Trim();
                strScrip = strScrip + "|";

                if (objScrip.PendingPos != null && objScrip.PendingPos.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.PendingPos.Trim();
                strScrip = strScrip + "|";

                if (objScrip.BSExec != null && objScrip.BSExec.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.BSExec.Trim();
                strScrip = strScrip + "|";

                // STPRICE is the 28th and last value and has no separator after it, so splitting a
                // complete line on '|' gives exactly 28 parts, indexes 0 to 27.
                if (objScrip.STPRICE != null && objScrip.STPRICE.Trim() != string.Empty)
                    strScrip = strScrip + objScrip.STPRICE.Trim();

                return strScrip;
            }
            catch (Exception)
            {
                // Returns the partial line without rethrowing; a failed build shows up as a line
                // with fewer than 27 separators.
                return strScrip;
            }
        }

        /// <summary>
        /// Returns a new list holding the same ScripSettings references in the same order; the
        /// query has no where clause, so nothing is filtered. A null argument makes the LINQ query
        /// throw ArgumentNullException, which is not caught here.
        /// </summary>
        public static List<ScripSettings> GetExchangeWiseScrips(List<ScripSettings> lstObjScrip)
        {
            var lstScrip = (from result in lstObjScrip
                            select result).ToList();
            return lstScrip;
        }

        /// <summary>
        /// Picks the scrips whose InstrumentName fits the segment code "CM", "NFO" or "CD".
        /// Instrument names are upper-cased before comparing, so that side ignores case, while
        /// strExchSeg must match a case label exactly: "cm", any other code or null returns null. A
        /// scrip with a null InstrumentName throws inside the query and the whole call returns
        /// null.
        /// </summary>
        public static List<ScripSettings> GetExchangeSegmentWiseScrips(List<ScripSettings> lstScripSetting, string strExchSeg)
        {
            try
            {
                switch (strExchSeg)
                {
                    // Cash segment: any instrument containing EQ, or exactly INDEX or DR. Example:
                    // "EQ" and "EQUITIES" both match, while "INDEX1" does not, since INDEX must
                    // match exactly.
                    case "CM":
                        var lstObjCashScrips = (from Scrips in lstScripSetting
                                                where Scrips.InstrumentName.ToUpper().Contains("EQ") ||
                                                Scrips.InstrumentName.ToUpper() == ("Index".ToUpper()) ||
                                                Scrips.InstrumentName.ToUpper() == "DR"
                                                select Scrips).ToList();
                        return lstObjCashScrips;
                    // Derivatives: anything containing FUT or OPT, plus the exact names AF, EF,
                    // XS, IF and FS. OPT and XS are also accepted by "CD", so one scrip can appear
                    // in both the NFO and the CD lists.
                    case "NFO":
                        var lstObjDerivativeScrips = (from Scrips in lstScripSetting
                                                      where Scrips.InstrumentName.ToUpper().Contains("FUT") ||
                                                      Scrips.InstrumentName.ToUpper().Contains("OPT") ||
                                                      Scrips.InstrumentName.ToUpper() == ("AF") ||
                                                      Scrips.InstrumentName.ToUpper() == ("EF") ||
                                                      Scrips.InstrumentName.ToUpper() == ("XS") ||
                                                      Scrips.InstrumentName.ToUpper() == ("IF") ||
                                                      Scrips.InstrumentName.ToUpper() == "FS"
                                                      select Scrips).ToList();
                        return lstObjDerivativeScrips;
                    // Currency: anything containing OPT, or exactly INDEX or XS; INDEX is also
                    // accepted by "CM", so the three lists can overlap.
                    case "CD":
                        var lstObjCurrencyScrips = (from Scrips in lstScripSetting
                                                    where Scrips.InstrumentName.ToUpper().Contains("OPT") ||
                                                    Scrips.InstrumentName.ToUpper() == ("Index".ToUpper()) ||
                                                    Scrips.InstrumentName.ToUpper() == ("XS")
                                                    select Scrips).ToList();
                        return lstObjCurrencyScrips;
                    // Unknown segment codes give null rather than an empty list, so callers must
                    // check for null before iterating.
                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }

        }
    }

    public partial class Scrip
    {
        #region VARIABLE

        /// <summary>
        /// Every backing field starts as string.Empty, so a new Scrip reads empty strings rather
        /// than null from these properties until a setter stores null.
        /// </summary>
        string _contractCode = string.Empty;
        string _marketLot = string.Empty;
        string _mWScriptDesc = string.Empty;
        string _ISIN = string.Empty;
        string _rms = string.Empty;
        string _priceTick = string.Empty;
        string _spos = string.Empty;
        string _contractid = string.Empty;
        string _asssetToken = string.Empty;
        string _spread = string.Empty;
        string _fIILimit = string.Empty;
        string _nRILimit = string.Empty;
        string _fIIFlag = string.Empty;
        string _marginFlag = string.Empty;
        string _MFTUser = string.Empty;
        string _MFTLimit = string.Empty;
        /// <summary>
        /// The open, high and low values here, together with RMS and ContractId, are held on the
        /// object but FormulateScrip does not write them into its line.
        /// </summary>
        string _opentick = string.Empty;
        string _lowOC = string.Empty;
        string _highOC = string.Empty;
        string _highRange = string.Empty;
        string _lowRange = string.Empty;
        string _ClosePrice = string.Empty;
        string _PendingPos = string.Empty;
        string _BSExec = string.Empty;
        string _STPrice = string.Empty;

        #endregion

        #region PROPERTY

        /// <summary>
        /// Each property in this region follows the same pattern: store the value, then call
        /// OnItemValueChanged with the property name as a string literal. The call runs on every
        /// assignment, even when the new value equals the old one, and the literal is the only link
        /// between the notification and the property, so renaming a property means changing its
        /// literal too.
        /// </summary>
        public string ContractCode
        {
            get
            {
                return _contractCode;
            }
            set
            {
                _contractCode = value;
                OnItemValueChanged("ContractCode"); // property changed
            }

        }
        public string MarketLot
        {
            get
            {
                return _marketLot;
            }
            set
            {
                _marketLot = value;
                OnItemValueChanged("MarketLot"); // property changed
            }
        }
        /// <summary>
        /// Backed by _mWScriptDesc; the field name differs from the property name, so trace uses
        /// through the property.
        /// </summary>
        public string MWSecurityDesc
        {
            get
            {
                return _mWScriptDesc;
            }
            set
            {
                _mWScriptDesc = value;
                OnItemValueChanged("MWSecurityDesc"); // property changed
            }
        }
        public string ISIN
        {
            get
            {
                return _ISIN;
            }
            set
            {
                _ISIN = value;
                OnItemValueChanged("ISIN"); // property changed
            }
        }
        public string RMS
        {
            get
            {
                return _rms;
            }
            set
            {
                _rms = value;
                OnItemValueChanged("RMS"); // property changed
            }
        }
        public string PriceTick
        {
            get
            {
                return _priceTick;
            }
            set
            {
                _priceTick = value;
                OnItemValueChanged("PriceTick"); // property changed
            }
        }
        public string SPOS
        {
            get
            {
                return _spos;
            }
            set
            {
                _spos = value;
                OnItemValueChanged("SPOS"); // property changed
            }
        }
        public string ContractId
        {
            get
            {
                return _contractid;
            }
            set
            {
                _contractid = value;
                OnItemValueChanged("ContractId"); // property changed
            }
        }



        public string AssetToken
        {
            get
            {
                return _asssetToken;
            }
            set
            {
                _asssetToken = value;
                OnItemValueChanged("AssetToken"); // property changed
            }
        }

        public string Spread
        {
            get
            {
                return _spread;
            }
            set
            {
                _spread = value;
                OnItemValueChanged("Spread"); // property changed
            }
        }
        public string FIILimit
        {
            get
            {
                return _fIILimit;
            }
            set
            {
                _fIILimit = value;
                OnItemValueChanged("FIILimit"); // property changed
            }
        }

        public string NRILimit
        {
            get
            {
                return _nRILimit;
            }
            set
            {
                _nRILimit = value;
                OnItemValueChanged("NRILimit"); // property changed
            }
        }

        public string FIIFlag
        {
            get
            {
                return _fIIFlag;
            }
            set
            {
                _fIIFlag = value;
                OnItemValueChanged("FIIFlag"); // property changed
            }
        }

        public string MARGINFLAG
        {
            get
            {
                return _marginFlag;
            }
            set
            {
                _marginFlag = value;
                OnItemValueChanged("MARGINFLAG"); // property changed
            }
        }

        public string MFTUSER
        {
            get
            {
                return _MFTUser;
            }
            set
            {
                _MFTUser = value;
                OnItemValueChanged("MFTUSER"); // property changed
            }
        }

        public string MFTLIMIT
        {
            get
            {
                return _MFTLimit;
            }
            set
            {
                _MFTLimit = value;
                OnItemValueChanged("MFTLIMIT"); // property changed
            }
        }


        //*** Added for open, high, low
        public string OPENTICK
        {
            get
            {
                return _opentick;
            }
            set
            {
                _opentick = value;
                OnItemValueChanged("OPENTICK");
            }
        }
        public string LOWOC
        {
            get
            {
                return _lowOC;
            }
            set
            {
                _lowOC = value;
                OnItemValueChanged("LOWOC");
            }
        }
        public string HIGHOC
        {
            get
            {
                return _highOC;
            }
            set
            {
                _highOC = value;
                OnItemValueChanged("HIGHOC");
            }
        }

        public string HIGHRANGE
        {
            get
            {
                return _highRange;
            }
            set
            {
                _highRange = value;
                OnItemValueChanged("HIGHRANGE");
            }
        }
        public string LOWRANGE
        {
            get
            {
                return _lowRange;
            }
            set
            {
                _lowRange = value;
                OnItemValueChanged("LOWRANGE");
            }
        }

        //*** Added for pending position
        public string ClosePrice
        {
            get
            {
                return _ClosePrice;
            }
            set
            {
                _ClosePrice = value;
                OnItemValueChanged("ClosePrice");
            }
        }

        /// <summary>
        /// ClosePrice, PendingPos, BSExec and STPRICE fill indexes 24 to 27 of the FormulateScrip
        /// line, after MFTLIMIT at index 23.
        /// </summary>
        public string PendingPos
        {
            get
            {
                return _PendingPos;
            }
            set
            {
                _PendingPos = value;
                OnItemValueChanged("PendingPos");
            }
        }

        public string BSExec
        {
            get
            {
                return _BSExec;
            }
            set
            {
                _BSExec = value;
                OnItemValueChanged("BSExec");
            }
        }

        public string STPRICE
        {
            get
            {
                return _STPrice;
            }
            set
            {
                _STPrice = value;
                OnItemValueChanged("STPRICE");
            }
        }
        #endregion 

    }
}
