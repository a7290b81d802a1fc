/*
 * Groups the recommendations for one scrip: identifying fields, a scrip object, an expand
 * visibility flag, and two collections of RecoData rows. The constructor creates both collections,
 * so callers can add rows right away. RecoType is the only property with logic: a numeric code
 * passed in as text becomes a display label. The auto-properties raise no change notification.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Collections.ObjectModel;
using IxtaVel.Common;



namespace IxtaVel.Trading
{
    public class RecoHistory : BaseViewModel
    {
        private string sRecoType = string.Empty;

        public RecoHistory()
        {
            RecoDetails = new ObservableCollection<RecoData>();
            LastRecoDetails = new ObservableCollection<RecoData>();
        }

        public string RecommendationID
        { get; set; }
        public string ScripDescription
        { get; set; }
        public int nMarketSegmentId
        { get; set; }
        public int Token
        { get; set; }
        public string RecoType
        {
            get { return sRecoType; }
            set
            {                
                // Converts the text to a number: "1" gives "Long Call", and any other number gives
                // "Short Call"; null converts to 0 and so also gives "Short Call", while
                // non-numeric text throws a FormatException.
                if(Convert.ToInt32(value) == 1)
                    sRecoType = "Long Call";
                else
                    sRecoType = "Short Call";
            }
        }
        public Scrip ScripObject
        { get; set; }
        public Visibility IsExpandable
        { get; set; }
        public ObservableCollection<RecoData> RecoDetails
        { get; set; }
        public ObservableCollection<RecoData> LastRecoDetails
        { get; set; }
    }
}
