/*
 * Keeps an observable list of check-in view models sorted newest first. A new list can be loaded
 * into the same collection instance, so bound views keep their binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
    public class CheckinsViewModel : BaseViewModel
    {
        protected ObservableCollection<CheckinViewModel> _Checkins;

        public ObservableCollection<CheckinViewModel> Checkins
        {
            get { return _Checkins; }
            set
            {
                _Checkins = value;
                RaisePropertyChanged("Checkins");
            }
        }

        public CheckinsViewModel()
        {
            Checkins = new ObservableCollection<CheckinViewModel>();
        }

        public CheckinsViewModel(IEnumerable<Checkin> checkins)
        {
            Checkins = new ObservableCollection<CheckinViewModel>();
            SetCheckinList(checkins);
        }

        public void SetCheckinList(IEnumerable<Checkin> checkins)  {
            // The list is ordered by position timestamp, descending. Check-ins with no position
            // have a null key, which sorts below every date, so they come last.
            var list = checkins.ToList().OrderByDescending(x => x.Position?.Timestamp.DateTime);
            // The existing collection is cleared and refilled instead of being replaced, so views
            // bound to Checkins see item changes without rebinding.
            this.Checkins.Clear();
            foreach (var j in list)
            {
                this.Checkins.Add(new CheckinViewModel(j));
            }
        }
    }
}
