/*
 * Loads, edits and saves a screen's column templates through the trading service. Each service
 * call creates a new client and builds its request from TemplateName, ProfileName and
 * ColumnProfileId, so those must be set before the call. The reply arrives asynchronously, fills
 * TemplateList or the two column lists, and then raises the matching event. The editing methods
 * move columns between SelectedColumns and AllFilteredColumns, reorder the shown columns, and keep
 * each column's sort and freeze flags in line with SortColumnId and ColumnFreezeId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading.BL
{
    /// <summary>
    /// The column templates of a screen (ColumnProfileId: 3 market watch, 8 derivative watch, ...):
    /// the names of the saved templates (TemplateList, '|' separated in the reply), and for one
    /// template its columns, split into the shown ones in order (SelectedColumns) and the rest
    /// (AllFilteredColumns), with the column sorted on and the one frozen up to. A template reply
    /// carries "tag=value" fields at the positions of CommonConstants.ProfileResponse: the
    /// default flag (Isdefbaskettemp), the shown ids ('$' separated, Bskt2), the sort and freeze
    /// ids, and every column of the screen as '#' separated "id$name" records (Scripdetails).
    /// </summary>
    public class ColumnView : BaseViewModel
    {
        /// <summary>
        /// The load callbacks take no data, so listeners read the lists from this object; the
        /// delete and save callbacks pass the reply's ResponseStatus.
        /// </summary>
        public delegate void TemplatesLoaded();
        public delegate void ColumnTemplateLoaded();
        public delegate void ColumnTemplateDeleted(bool bResponse);
        public delegate void ColumnTemplateSaved(bool bResponse);

        public event TemplatesLoaded evtTemplatesLoaded;
        public event ColumnTemplateLoaded evtColumnTemplateLoaded;
        public event ColumnTemplateDeleted evtColumnTemplateDeleted;
        public event ColumnTemplateSaved evtColumnTemplateSaved;

        /// <summary>
        /// Strings start empty rather than null, so Request never appends a null, and the lists
        /// exist before any reply has arrived.
        /// </summary>
        public ColumnView()
        {
            TemplateName = ProfileName = SortColumnId = ColumnFreezeId = string.Empty;
            TemplateList = new List<KeyValuePair<string, string>>();
            AllFilteredColumns = new ObservableCollection<ColumnTemplate>();
            SelectedColumns = new ObservableCollection<ColumnTemplate>();
        }

        /// <summary>
        /// Sent as a bare value in the third field of every request.
        /// </summary>
        public int ColumnProfileId { get; set; }
        public string TemplateName { get; set; }
        public string ProfileName { get; set; }
        public string SortColumnId { get; set; }
        public string ColumnFreezeId { get; set; }

        bool bIsDefault;
        /// <summary>
        /// The setter raises a change notification so that a bound checkbox follows both a loaded
        /// template and SaveTemplate.
        /// </summary>
        public bool IsDefault
        {
            get { return bIsDefault; }
            set { bIsDefault = value; RaisePropertyChanged("IsDefault"); }
        }

        /// <summary>
        /// The setters are private, but the load methods replace these objects rather than
        /// refilling them, so a holder of an earlier reference keeps the old contents.
        /// </summary>
        public List<KeyValuePair<string, string>> TemplateList { get; private set; }
        public ObservableCollection<ColumnTemplate> AllFilteredColumns { get; private set; }
        public ObservableCollection<ColumnTemplate> SelectedColumns { get; private set; }

        #region Service calls

        public void GetTemplateList()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetTemplateListCompleted += new EventHandler<GetTemplateListCompletedEventArgs>(objClient_GetTemplateListCompleted);
                // The reply is handled in objClient_GetTemplateListCompleted; this method returns
                // before the reply arrives.
                objClient.GetTemplateListAsync(Request(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "GetTemplateList", ex);
            }
        }

        private void objClient_GetTemplateListCompleted(object sender, GetTemplateListCompletedEventArgs e)
        {
            try
            {
                // The session is checked before the status is read.
                CommonMethods.ValidateSession(e.Result);
                // On a failed status TemplateList keeps its previous names, but evtTemplatesLoaded
                // is still raised, so listeners refresh in every case.
                if (e.Result.ResponseStatus)
                    LoadTemplateList(e.Result.ResponseString);
                else
                    LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_GetTemplateListCompleted", e.Result.ResponseString);
                if (evtTemplatesLoaded != null)
                    evtTemplatesLoaded();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_GetTemplateListCompleted", ex);
            }
        }

        public void GetColumnTemplateDetails(string strTemplateName, string strProfileName)
        {
            try
            {
                // Set before Request is built, because Request reads both fields.
                TemplateName = strTemplateName;
                ProfileName = strProfileName;
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetColumnTemplateDetailsCompleted += new EventHandler<GetColumnTemplateDetailsCompletedEventArgs>(objClient_GetColumnTemplateDetailsCompleted);
                objClient.GetColumnTemplateDetailsAsync(Request(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "GetColumnTemplateDetails", ex);
            }
        }

        private void objClient_GetColumnTemplateDetailsCompleted(object sender, GetColumnTemplateDetailsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                // On a failure the lists are left unchanged, yet evtColumnTemplateLoaded is still
                // raised.
                if (e.Result.ResponseStatus)
                    LoadColumnTemplate(e.Result.ResponseString);
                else
                    LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_GetColumnTemplateDetailsCompleted", e.Result.ResponseString);
                if (evtColumnTemplateLoaded != null)
                    evtColumnTemplateLoaded();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_GetColumnTemplateDetailsCompleted", ex);
            }
        }

        public void DeleteTemplate(string strTemplateName)
        {
            try
            {
                // Only the template name is set; ProfileName keeps whatever the last load or save
                // stored, and it goes into the request as it is.
                TemplateName = strTemplateName;
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.DeleteColumnTemplateDetailsCompleted += new EventHandler<DeleteColumnTemplateDetailsCompletedEventArgs>(objClient_DeleteColumnTemplateDetailsCompleted);
                objClient.DeleteColumnTemplateDetailsAsync(Request(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "DeleteTemplate", ex);
            }
        }

        private void objClient_DeleteColumnTemplateDetailsCompleted(object sender, DeleteColumnTemplateDetailsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (!e.Result.ResponseStatus)
                    LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_DeleteColumnTemplateDetailsCompleted", e.Result.ResponseString);
                // Listeners learn success or failure only from the flag passed here.
                if (evtColumnTemplateDeleted != null)
                    evtColumnTemplateDeleted(e.Result.ResponseStatus);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_DeleteColumnTemplateDetailsCompleted", ex);
            }
        }

        /// <summary>Saves the shown columns, in their order, under the template name.</summary>
        public void SaveTemplate(string strTemplateName, string strProfileName, bool bIsDefault)
        {
            // All three fields are set before Save, because CreateSaveRequest reads them together
            // with SortColumnId and ColumnFreezeId.
            TemplateName = strTemplateName;
            ProfileName = strProfileName;
            IsDefault = bIsDefault;
            Save(GetColumnLayout());
        }

        /// <summary>Saves a layout ('#' separated ids) with the sort, freeze and default already set, as the save manager does.</summary>
        public void SaveTemplateForItemManager(string strColumnLayout)
        {
            // Unlike SaveTemplate, this changes no field, so the current template name, profile,
            // sort, freeze and default flag are saved with the given layout.
            Save(strColumnLayout);
        }

        private void Save(string strColumnLayout)
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.SaveColumnTemplateDetailsCompleted += new EventHandler<SaveColumnTemplateDetailsCompletedEventArgs>(objClient_SaveColumnTemplateDetailsCompleted);
                // The reply is handled in objClient_SaveColumnTemplateDetailsCompleted.
                objClient.SaveColumnTemplateDetailsAsync(CreateSaveRequest(strColumnLayout), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "Save", ex);
            }
        }

        private void objClient_SaveColumnTemplateDetailsCompleted(object sender, SaveColumnTemplateDetailsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (!e.Result.ResponseStatus)
                    LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_SaveColumnTemplateDetailsCompleted", e.Result.ResponseString);
                if (evtColumnTemplateSaved != null)
                    evtColumnTemplateSaved(e.Result.ResponseStatus);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/ColumnView.cs", "objClient_SaveColumnTemplateDetailsCompleted", ex);
            }
        }

        /// <summary>The user, the screen's column profile, the template and the profile it is asked for.</summary>
        private string Request()
        {
            // Five fields, each closed by '|'. The user and SI template id are written as "input
            // number=value", the rest as bare values. With profile 3, template "Default" and
            // profile "P1", the request ends "|3|Default|P1|".
            StringBuilder sb = new StringBuilder();
            sb.Append((int)CommonConstants.QTInputs.UserID + "=" + User.UserId + "|");
            sb.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
            sb.Append(ColumnProfileId).Append("|");
            sb.Append(TemplateName).Append("|");
            sb.Append(ProfileName).Append("|");
            return sb.ToString();
        }

        /// <summary>The request with the layout (ids '$' separated, as the reply carries them), sort and freeze ids and the default flag.</summary>
        public string CreateSaveRequest(string strColumnLayout)
        {
            // Appends four fields to Request. For layout "5#2#9", sort "2", freeze "5" and default
            // on, the request gets "5$2$9|2|5|1". No '|' follows the flag.
            StringBuilder sb = new StringBuilder(Request());
            // '#' is changed to '$' because the reply lists the shown ids '$' separated and
            // LoadColumnTemplate reads them that way; a null layout is sent as an empty field.
            sb.Append((strColumnLayout ?? string.Empty).Replace("#", "$")).Append("|");
            sb.Append(SortColumnId).Append("|");
            sb.Append(ColumnFreezeId).Append("|");
            sb.Append(IsDefault ? "1" : "0");
            return sb.ToString();
        }

        #endregion

        #region Replies

        public void LoadTemplateList(string strResponse)
        {
            // "A| B||A|" gives A and B: blank entries are dropped and repeats are kept once. Each
            // name is both key and value, and the old list is replaced.
            TemplateList = (strResponse ?? string.Empty).Split('|').Select(x => x.Trim()).Where(x => x.Length > 0).Distinct()
                .Select(x => new KeyValuePair<string, string>(x, x)).ToList();
        }

        /// <summary>Splits the screen's columns into the shown ones, in the layout's order, and the others.</summary>
        public void LoadColumnTemplate(string strResponse)
        {
            string[] strArrResponse = (strResponse ?? string.Empty).Split('|');
            // Reads the field at an enum position and keeps only the text after the first '='.
            // "7=1" gives "1", a field with no '=' is returned whole, and a reply too short for
            // the position gives an empty string.
            Func<CommonConstants.ProfileResponse, string> funcField = f =>
            {
                if ((int)f >= strArrResponse.Length)
                    return string.Empty;
                int i = strArrResponse[(int)f].IndexOf('=');
                return i < 0 ? strArrResponse[(int)f] : strArrResponse[(int)f].Substring(i + 1);
            };
            // Only the exact text "1" marks the template as default.
            IsDefault = funcField(CommonConstants.ProfileResponse.Isdefbaskettemp) == "1";
            SortColumnId = funcField(CommonConstants.ProfileResponse.SortColumnOn);
            ColumnFreezeId = funcField(CommonConstants.ProfileResponse.ColumnFreezeTill);
            List<ColumnTemplate> lstColumns = new List<ColumnTemplate>();
            // "5$Bid#2$Ask#" gives columns 5 (Bid) and 2 (Ask). Records with a blank id, such as
            // the empty one after the trailing '#', are skipped. A repeated id keeps its first
            // name, and a record without '$' uses its id as the name.
            foreach (string strRecord in funcField(CommonConstants.ProfileResponse.Scripdetails).Split('#'))
            {
                string[] arrCol = strRecord.Split('$');
                if (arrCol[0].Trim().Length > 0 && !lstColumns.Any(x => x.ColumnId == arrCol[0]))
                    lstColumns.Add(new ColumnTemplate { ColumnId = arrCol[0], ColumnName = arrCol.Length > 1 ? arrCol[1] : arrCol[0] });
            }
            SelectedColumns = new ObservableCollection<ColumnTemplate>();
            // The shown ids may be split by '#' or '$'. They are matched against the screen's
            // columns in layout order; unknown ids are dropped and repeated ids are added once.
            foreach (string strId in funcField(CommonConstants.ProfileResponse.Bskt2).Replace("#", "$").Split('$'))
            {
                ColumnTemplate col = lstColumns.FirstOrDefault(x => x.ColumnId == strId);
                if (col != null && !SelectedColumns.Contains(col))
                    SelectedColumns.Add(col);
            }
            // Every column not shown, in the order the reply listed the screen's columns.
            AllFilteredColumns = new ObservableCollection<ColumnTemplate>(lstColumns.Where(x => !SelectedColumns.Contains(x)));
            // Sets the flags from the ids just read, after both lists are built.
            MarkSortAndFreeze();
        }

        #endregion

        #region Lists

        /// <summary>The shown ids in order, '#' separated.</summary>
        public string GetColumnLayout()
        {
            // Columns 5 then 2 give "5#2"; with nothing shown the result is an empty string.
            return string.Join("#", SelectedColumns.Select(x => x.ColumnId));
        }

        public void AddToSelectedList(IList items)
        {
            // The items are copied first, so the loop does not walk a list that the moves may
            // change. Items that are not ColumnTemplate objects are ignored.
            foreach (ColumnTemplate col in items.OfType<ColumnTemplate>().ToList())
            {
                AllFilteredColumns.Remove(col);
                SelectedColumns.Add(col);
            }
        }

        /// <summary>Hides columns; a hidden column no longer sorts or freezes.</summary>
        public void RemoveFromSelectedList(IList items)
        {
            foreach (ColumnTemplate col in items.OfType<ColumnTemplate>().ToList())
            {
                SelectedColumns.Remove(col);
                AllFilteredColumns.Add(col);
                // The id is cleared so that the loop below unflags the column it names.
                if (col.ColumnId == SortColumnId)
                    SortColumnId = string.Empty;
                if (col.ColumnId == ColumnFreezeId)
                    ColumnFreezeId = string.Empty;
            }
            MarkSortAndFreeze();
        }

        public void MoveUpInSelectedList(object item, int index)
        {
            // Nothing moves unless the item is at the given index, and the first row stays in
            // place. Index 2 moves to 1.
            if (index > 0 && index < SelectedColumns.Count && SelectedColumns[index] == item)
                SelectedColumns.Move(index, index - 1);
        }

        public void MoveDownInSelectedList(object item, int index)
        {
            // The last row cannot move down, and the item must sit at the given index.
            if (index >= 0 && index < SelectedColumns.Count - 1 && SelectedColumns[index] == item)
                SelectedColumns.Move(index, index + 1);
        }

        public void SortColumnInSelectedList(object item)
        {
            // Any ColumnTemplate may become the sort column, even one that is not shown; any other
            // item is ignored.
            ColumnTemplate col = item as ColumnTemplate;
            if (col == null)
                return;
            SortColumnId = col.ColumnId;
            MarkSortAndFreeze();
        }

        public void FreezeColumnInSelectedList(object item)
        {
            ColumnTemplate col = item as ColumnTemplate;
            if (col == null)
                return;
            // Like sorting, the freeze accepts any ColumnTemplate, and the new id replaces the old
            // one.
            ColumnFreezeId = col.ColumnId;
            MarkSortAndFreeze();
        }

        private void MarkSortAndFreeze()
        {
            // Goes over both lists so that a column moved out of view loses a flag that no longer
            // applies. When an id is empty, no loaded column matches it, because loading skips
            // blank ids.
            foreach (ColumnTemplate col in SelectedColumns.Concat(AllFilteredColumns))
            {
                col.ColumnSort = col.ColumnId == SortColumnId;
                col.ColumnFreeze = col.ColumnId == ColumnFreezeId;
            }
        }

        #endregion
    }
}
