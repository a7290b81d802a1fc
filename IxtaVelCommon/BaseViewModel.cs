using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace IxtaVel.Common
{
    /// <summary>
    /// Base of the view models: property-change notice plus the validation errors of each field,
    /// which bound controls and the ValidationWindow read through INotifyDataErrorInfo.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        private readonly Dictionary<string, List<string>> dErrors = new Dictionary<string, List<string>>();
        private readonly SynchronizationContext uiContext = SynchronizationContext.Current;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the notice on the thread that created the view model (the UI thread).
        /// </summary>
        protected void InvokeRaisePropertyChanged(string propertyName)
        {
            if (uiContext == null || uiContext == SynchronizationContext.Current)
                RaisePropertyChanged(propertyName);
            else
                uiContext.Post(s => RaisePropertyChanged(propertyName), null);
        }

        public bool HasErrors
        {
            get { return dErrors.Count > 0; }
        }

        protected void AddError(string propertyName, string error)
        {
            List<string> lstErrors;
            if (!dErrors.TryGetValue(propertyName, out lstErrors))
            {
                lstErrors = new List<string>();
                dErrors.Add(propertyName, lstErrors);
            }
            if (!lstErrors.Contains(error))
            {
                lstErrors.Add(error);
                RaiseErrorsChanged(propertyName);
            }
        }

        protected void RemoveAllErrors()
        {
            List<string> lstFields = dErrors.Keys.ToList();
            dErrors.Clear();
            foreach (string strField in lstFields)
                RaiseErrorsChanged(strField);
        }

        public IEnumerable GetErrors(string propertyName)
        {
            List<string> lstErrors;
            if (propertyName != null && dErrors.TryGetValue(propertyName, out lstErrors))
                return lstErrors;
            return null;
        }

        /// <summary>
        /// The fields in error, in the order their first error was added, leaving out the
        /// screen-level entry stored under <paramref name="formName"/>.
        /// </summary>
        public List<string> GetErrorFieldList(string formName)
        {
            return dErrors.Keys.Where(k => k != formName).ToList();
        }

        private void RaiseErrorsChanged(string propertyName)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
