using System.ComponentModel;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The change notice that the setters of Scrip.cs and IxtaVelScrip.cs raise.
    /// </summary>
    public partial class Scrip : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnItemValueChanged(string strPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(strPropertyName));
        }
    }
}
