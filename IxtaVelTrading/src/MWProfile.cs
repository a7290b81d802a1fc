/*
 * View-model for one market-watch profile: its id, name and selection flags. Only ProfileName
 * raises a change notification, so bindings refresh on renames but not when the other properties
 * change.
 */
using GalaSoft.MvvmLight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class MWProfile : BaseViewModel
    {
        private string strProfName = string.Empty;

        public MWProfile()
        {
        }

        public string ProfileId { get; set; }

        /// <summary>
        /// Set the profile Name .
        /// </summary>
        public string ProfileName
        {
            set
            {
                strProfName = value;
                RaisePropertyChanged("ProfileName");
            }
            get
            {
                return strProfName;
            }
        }

        public bool IsSelected { get; set; }

        public bool IsPredefinedProfile { get; set; }
    }
}
