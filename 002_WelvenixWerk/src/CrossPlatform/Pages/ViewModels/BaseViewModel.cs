/*
 * Supplies change notification to the view models. Setters call RaisePropertyChanged so that bound
 * views refresh, and the shared busy flag and busy text ride on the same mechanism.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    /// <summary>
    /// Base ViewModel class that implements INotifyPropertyChanged and some general properties
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// When called from a property setter with no argument, CallerMemberName fills in that
        /// property's name. The derived classes shown pass names explicitly.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscribers the event is null, and the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool _isBusy = false;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // A notification is raised on every set, even when the value is unchanged.
                _isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        private string _BusyText;
        public string BusyText
        {
            get { return _BusyText; }
            set
            {
                _BusyText = value;
                RaisePropertyChanged("BusyText");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
