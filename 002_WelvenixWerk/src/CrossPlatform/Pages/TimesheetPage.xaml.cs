/*
 * Shows a timesheet for a chosen period. The picker is filled from the view model's range keys,
 * and each pick is turned into a start and end date that SetRange passes to the view model. Keys
 * are matched to periods only by their index in the switch, so the order of RangeItems keys must
 * follow the case order.
 */
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
    public partial class TimesheetPage : ContentPage
    {
        TimesheetViewModel vm;
        public TimesheetPage()
        {
            InitializeComponent();

            BindingContext = vm = new TimesheetViewModel();
            foreach (var k in vm.RangeItems.Keys)
                RangePicker.Items.Add(k);
            // SelectedIndex is set before the handler is attached, so the initial range is applied
            // by the explicit SetRange(0) call below.
            RangePicker.SelectedIndex = 0;
            RangePicker.SelectedIndexChanged += OnRangeSelected;
            SetRange(0);
        }

        void SetRange(int rangeIdx)
        {
            DateTime a, b;

            var firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // The result is the number of days since the culture's first day of the week. With a
            // Monday start, Wednesday gives 3 - 1 = 2, and Sunday gives 0 - 1 = -1, which wraps to
            // 6.
            int difference = DateTime.Today.DayOfWeek - firstDayOfWeek;
            if (difference < 0) difference += 7;

            switch (rangeIdx)
            {
                // Index 0 covers the current week, from its first day up to now.
                case 0:
                    a = DateTime.Today.AddDays(-difference);
                    b = DateTime.Now;
                    break;
                // Index 1 covers the previous full week, ending at the start of the current one.
                case 1:
                    a = DateTime.Today.AddDays(-difference - 7);
                    b = DateTime.Today.AddDays(-difference);
                    break;
                // Index 2 runs from the first of this month to now. Subtracting Day - 1 lands on
                // day 1, so the 14th goes back 13 days.
                case 2:
                    a = DateTime.Today.AddDays(-(DateTime.Today.Day - 1));
                    b = DateTime.Now;
                    break;
                // Index 3 covers the previous calendar month, running from one month before the
                // first of this month up to that first.
                case 3:
                    b = DateTime.Today.AddDays(-(DateTime.Today.Day - 1));
                    a = b.AddMonths(-1);
                    b = DateTime.Today.AddDays(-(DateTime.Today.Day - 1));
                    break;
                // Index 4 covers the year to date, and index 5 the whole previous year.
                case 4:
                    a = new DateTime(DateTime.Today.Year, 1, 1);
                    b = DateTime.Now;
                    break;
                case 5:
                    a = new DateTime(DateTime.Today.Year - 1, 1, 1);
                    b = new DateTime(DateTime.Today.Year, 1, 1);
                    break;
                // Any other index falls back to a fixed early start date through to now.
                default:
                    a = new DateTime(2016, 1, 1);
                    b = DateTime.Now;
                    break;
            }
            vm.SetDateRange(a, b);
        }

        void OnRangeSelected(object sender, EventArgs e)
        {
            SetRange(RangePicker.SelectedIndex);
        }
    }
}
