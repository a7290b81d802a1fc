/*
 * Keeps an editable, ordered copy of the user's profiles and sends that order to the trading
 * service. The constructor fills ProfileList from User.ProfileList. A caller reorders ProfileList
 * and then calls SaveProfileSequence, which packs the list into one pipe-delimited request and
 * sends it asynchronously. The completion handler checks the reply and, on success, rebuilds
 * User.ProfileList in the new order. In every case it then raises evtProfileSequenceSaveCompleted
 * with the outcome.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading.BL
{
    #region ProfileSequence

    public class ProfileSequence : ViewModelBase
    {
        #region Events

        public delegate void ProfileSequenceLoaded();
        public event ProfileSequenceLoaded evtProfileSequenceLoaded;

        public delegate void ProfileSequenceSaveCompleted(bool bResult);
        /// <summary>
        /// Raised from the completion handler's finally block, so subscribers hear back after every
        /// completed save, even when the reply could not be read.
        /// </summary>
        public event ProfileSequenceSaveCompleted evtProfileSequenceSaveCompleted;

        #endregion //Events

        #region Constructor

        public ProfileSequence()
        {
            try
            {
                // The entry keyed "0" is left out, so ProfileList holds only the reorderable
                // profiles. For example, keys 0, 7, 3 give a list of 7 then 3, in enumeration
                // order.
                ProfileList = new ObservableCollection<ProfileSeq>();
                foreach (KeyValuePair<string, string> item in User.ProfileList)
                {
                    if (item.Key == "0")
                        continue;

                    ProfileList.Add(new ProfileSeq() { ProfileId = item.Key, ProfileName = item.Value });
                }
            }
            catch (Exception ex)
            {
                // ProfileList is assigned before the loop, so a failure while copying is logged
                // and leaves it empty or partly filled, but never null.
                LogManager.WriteErrorLog("ProfileSequence.cs",
                        "ProfileSequence", ex);
            }
        }

        #endregion //Constructor

        #region Properties

        #region ProfileList

        private ObservableCollection<ProfileSeq> lstProfileList;

        public System.Collections.ObjectModel.ObservableCollection<ProfileSeq> ProfileList
        {
            get
            {
                return lstProfileList;
            }
            set
            {
                lstProfileList = value;
                RaisePropertyChanged("ProfileList");
            }
        }

        #endregion //ProfileList

        #endregion //Properties

        #region Methods

        #region Save

        public void SaveProfileSequence()
        {
            try
            {
                // Builds tag=value pairs separated by '|'. The last tag carries every profile as
                // Name#Id with a '$' after each; for example, profiles A(7) then B(3) give
                // A#7$B#3$ after the final '='.
                StringBuilder objStr = new StringBuilder();

                objStr.Append("397" + "=" + User.UserCode + "|");

                objStr.Append("5015" + "=" + User.SITemplateId + "|");
                objStr.Append("64" + "=" + "500" + "|");

                objStr.Append("600" + "=");

                for (int intIndex = 0; intIndex < ProfileList.Count; intIndex++)
                {
                    objStr.Append(ProfileList[intIndex].ProfileName + "#" + ProfileList[intIndex].ProfileId + "$");
                }

                // A new client is made for each save. The handler is attached before the async
                // call so that the completion reaches this instance.
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.SaveProfileSequenceCompleted += new EventHandler<SaveProfileSequenceCompletedEventArgs>(objClient_SaveProfileSequenceCompleted);
                objClient.SaveProfileSequenceAsync(objStr.ToString(), User.OCToken, User.OCTransactionId);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProfileSequence.cs",
                        "SaveProfileSequence", ex);
            }
        }

        void objClient_SaveProfileSequenceCompleted(object sender, SaveProfileSequenceCompletedEventArgs e)
        {
            bool bResult = false;

            try
            {
                CommonMethods.ValidateSession(e.Result);
                // Success needs both the status flag and a trimmed response of exactly "0". An
                // empty response leaves bResult false without logging, and a false status logs the
                // response string instead.
                if (e.Result.ResponseStatus)
                {
                    if (e.Result.ResponseString.Length > 0)
                    {
                        if (e.Result.ResponseString.Trim() == "0")
                        {
                            bResult = true;
                            // The user's profiles take the saved order (the unlisted "0" stays first).
                            User.ProfileList = User.ProfileList.Where(x => x.Key == "0").Concat(ProfileList.Select(x => new KeyValuePair<string, string>(x.ProfileId, x.ProfileName)))
                                .ToDictionary(x => x.Key, x => x.Value);
                        }
                        else
                            bResult = false;
                    }
                }
                else
                {
                    LogManager.WriteErrorLog("ProfileSequence.cs",
                        "objClient_SaveProfileSequenceCompleted", e.Result.ResponseString);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProfileSequence.cs",
                        "objClient_SaveProfileSequenceCompleted", ex);
            }
            finally
            {
                // Runs whether or not the reply was readable, so each completed call ends with one
                // notification carrying bResult.
                if (evtProfileSequenceSaveCompleted != null)
                    evtProfileSequenceSaveCompleted(bResult);
            }
        }

        #endregion //Save

        #endregion //Methods
    }

    #endregion //ProfileSequence

    #region ProfileSeq

    /// <summary>
    /// Plain id and name pair for one row of the list. Its setters raise no change notification, so
    /// edits to an existing row's fields are not announced to bindings.
    /// </summary>
    public class ProfileSeq : BaseViewModel
    {
        private string strProfileId;
        public string ProfileId
        {
            get { return strProfileId; }
            set { strProfileId = value; }
        }

        private string strProfileName;
        public string ProfileName
        {
            get { return strProfileName; }
            set { strProfileName = value; }
        }
    }

    #endregion //ProfileSeq
}
