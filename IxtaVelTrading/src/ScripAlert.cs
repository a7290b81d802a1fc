/*
 * Pairs one scrip key with its list of alert entries and an integer colour code; only a change to
 * AlertColor raises a notification, so replacing ScripData or AlertDataList does not notify bound
 * views.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using IxtaVel.Trading;
using System.Windows.Controls;

namespace IxtaVel.Trading
{
   public class ScripAlert : INotifyPropertyChanged
   {
      #region Private Varaibale
      int intAlertColor = 0;
      private ScripKey scripData;
      private ObservableCollection<AlertData> alertDataList;
      #endregion

      #region Public Properties
      public ScripKey ScripData
      {
         get { return scripData; }
         set { scripData = value; }
      }

      public ObservableCollection<AlertData> AlertDataList
      {
         get { return alertDataList; }
         set { alertDataList = value; }
      }

      public int AlertColor
      {
         get
         {
            return intAlertColor;
         }
         set
         {
            intAlertColor = value;
            // The name passed here must match the property name exactly, or bound views will not
            // refresh.
            OnPropertyChanged("AlertColor");
         }
      }
      #endregion

      #region INotifyPropertyChanged
      public event PropertyChangedEventHandler PropertyChanged;
      #endregion

      #region Function
      void OnPropertyChanged(string propertyName)
      {
         // When no handler is attached, the event is simply not raised.
         if (PropertyChanged != null)
         {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
         }
      }
      #endregion

      public void Cleanup()
      {
         // Clearing the existing collection in place raises its own change notifications, which
         // views bound to it pick up; a null list is left as it is.
         if (AlertDataList != null)
            AlertDataList.Clear();
      }
   }
}
