using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxtaVel.Common
{
    /// <summary>A message for the user's message list: its text, time, code and category.</summary>
    public class OnlineResponse
    {
        public string MsgCode { get; set; }
        public string MsgData { get; set; }
        public string MsgTime { get; set; }
        public string MsgCategory { get; set; }
        public string OrderSide { get; set; }
    }

    /// <summary>
    /// One thing a screen offers to save (a profile, a column view) in the save manager: its
    /// type, the screen's UId, its id and the name the user gives it.
    /// </summary>
    public class WorkItem : BaseViewModel
    {
        public string Type { get; set; }
        public string UId { get; set; }
        public string ItemId { get; set; }
        public int MaxLength { get; set; }

        string strName;
        public string Name
        {
            get { return strName; }
            set { strName = value; RaisePropertyChanged("Name"); }
        }

        bool bIsSelected;
        public bool IsSelected
        {
            get { return bIsSelected; }
            set { bIsSelected = value; RaisePropertyChanged("IsSelected"); }
        }
    }

    /// <summary>A market watch profile: its scrips, column template and layout.</summary>
    public class Profile
    {
        public Profile()
        {
            TemplateId = ColumnLayout = DefaultColumnLayout = SortColumnOn = ColumnFreezeTill = ProfileName = string.Empty;
        }

        public string ProfileName { get; private set; }
        public string TemplateId { get; set; }
        public bool IsDefaultTemplate { get; set; }
        public string ColumnLayout { get; set; }
        public string DefaultColumnLayout { get; set; }
        public string SortColumnOn { get; set; }
        public string ColumnFreezeTill { get; set; }

        /// <summary>
        /// Saves the scrips under the profile name with its template and column layout; sequence
        /// "-1" asks for a new profile. The name is kept once the service accepts it, and a new
        /// profile joins User.ProfileList under the id the reply's text gives (the reply's form is
        /// not known: the plainest was chosen). actSaved, when given, hears whether the service
        /// accepted it.
        /// </summary>
        public void SaveProfile(string strProfileSeqNo, string strProfileName, List<ScripKey> lstScrips, string strTemplateId, string strColumnLayout, Action<bool> actSaved = null)
        {
            string strRequest = CreateSaveRequest(strProfileSeqNo, strProfileName, lstScrips, strTemplateId, strColumnLayout);
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginSaveMarketWatchProfile(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndSaveMarketWatchProfile(ar),
                response =>
                {
                    try
                    {
                        CommonMethods.ValidateSession(response);
                        if (response != null && response.ResponseStatus)
                        {
                            ProfileName = strProfileName;
                            TemplateId = strTemplateId;
                            ColumnLayout = strColumnLayout;
                            if (strProfileSeqNo == "-1" && !string.IsNullOrEmpty(response.ResponseString))
                                User.ProfileList[response.ResponseString.Trim()] = strProfileName;
                        }
                        if (actSaved != null)
                            actSaved(response != null && response.ResponseStatus);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("Profile.cs", "SaveProfile", ex);
                    }
                });
        }

        /// <summary>
        /// The save request: the scrips as "mapped segment$token" joined by '#' (the profile reply
        /// carries the mapped segment), the column layout ('#' joined ids) sent with '$' as the
        /// reply carries it.
        /// </summary>
        public string CreateSaveRequest(string strProfileSeqNo, string strProfileName, List<ScripKey> lstScrips, string strTemplateId, string strColumnLayout)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("5015=").Append(User.SITemplateId).Append("|");
            sb.Append("67=").Append(User.UserId).Append("|");
            sb.Append(strProfileSeqNo).Append("|");
            sb.Append(strProfileName).Append("|");
            sb.Append(strTemplateId).Append("|");
            sb.Append((strColumnLayout ?? string.Empty).Replace("#", "$")).Append("|");
            sb.Append(string.Join("#", lstScrips.Select(x => x.MapMktSegId + "$" + x.Token)));
            return sb.ToString();
        }
    }
}
