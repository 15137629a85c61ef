/*
 * Full-screen summary of a finished job: a dimmed overlay holding a white card with the client's
 * name, distance, time and amount earned, plus Discard and Save buttons. All text is computed once
 * from the Job at construction, so later changes to the job aren't shown. The view saves nothing
 * itself; Save raises Saved with the job and Discard raises Discarded, leaving the outcome to the
 * subscriber.
 */
using System;

using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Views
{
    public class JobCompletedView : ContentView
    {
        /// <summary>
        /// Handlers receive the same Job instance that was passed to the constructor.
        /// </summary>
        public event EventHandler<Job> Saved;
        public event EventHandler Discarded;

        protected Job Job;

        /// <summary>
        /// j.Client must be set, since its DisplayName is read below.
        /// </summary>
        public JobCompletedView(Job j)
        {
            Job = j;

            // The root grid splits the screen 1:3:1 vertically and 1:2:2:1 horizontally over black
            // at 90% opacity. The card sits in the middle row across the two middle columns, so it
            // fills 3/5 of the height and 4/6 of the width.
            var root = new Grid()
            {
                BackgroundColor = Color.FromRgba(0,0,0,0.9),
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(3, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(2, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(2, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
                }
            };

            // Card rows hold the client name (auto height), three equal rows for distance, time
            // and earned, then the buttons (auto height). The auto-width column 0 holds captions
            // and column 1 takes the remaining width.
            var card = new Grid()
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(10),
                RowDefinitions =
                {
                    new RowDefinition{Height = GridLength.Auto},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = GridLength.Auto},
                },
                ColumnDefinitions = {new ColumnDefinition() {Width = GridLength.Auto}, new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Star)}
                }
            };

            Grid.SetRow(card, 1);
            Grid.SetColumn(card, 1);
            Grid.SetColumnSpan(card, 2);
            root.Children.Add(card);

            var distance = new Label()
            {
                Text = "Distance: ",
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Constants.PrimaryText,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            var time = new Label()
            {
                Text = "Time: ",
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Constants.PrimaryText,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            var earned = new Label()
            {
                Text = "Earned: ",
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Constants.PrimaryText,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };

            Grid.SetRow(distance, 1);
            Grid.SetColumn(distance, 0);
            Grid.SetRow(time, 2);
            Grid.SetColumn(time, 0);
            Grid.SetRow(earned, 3);
            Grid.SetColumn(earned, 0);

            card.Children.Add(distance);
            card.Children.Add(time);
            card.Children.Add(earned);

            // The name spans both card columns in the top row.
            var client = new Label()
            {
                Text = j.Client.DisplayName,
                TextColor = Constants.PrimaryText,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            };
            // Values are drawn at 1.25 times the caption size so they stand out from the captions
            // in column 0.
            var distanceTraveled = new Label()
            {
                Text = GetDistanceTracked(),
                TextColor = Constants.PrimaryText,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) * 1.25,
            };
            var timeSpentTraveling = new Label()
            {
                Text = GetTimeTracked(),
                TextColor = Constants.PrimaryText,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) * 1.25,
            };
            // The C format shows Earned as currency in the current culture.
            var earnedForJob = new Label()
            {
                Text = $"{j.Earned:C}",
                TextColor = Constants.PrimaryText,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) * 1.25,
            };

            Grid.SetRow(client, 0);
            Grid.SetColumn(client, 0);
            Grid.SetColumnSpan(client, 2);
            Grid.SetRow(distanceTraveled, 1);
            Grid.SetColumn(distanceTraveled, 1);
            Grid.SetRow(timeSpentTraveling, 2);
            Grid.SetColumn(timeSpentTraveling, 1);
            Grid.SetRow(earnedForJob, 3);
            Grid.SetColumn(earnedForJob, 1);

            card.Children.Add(client);
            card.Children.Add(distanceTraveled);
            card.Children.Add(timeSpentTraveling);
            card.Children.Add(earnedForJob);

            var discardButton = new Button
            {
                Text = "Discard",
                BackgroundColor = Color.White,
                TextColor = Constants.PrimaryText,
            };
            var saveButton = new Button
            {
                Text = "Save",
                BackgroundColor = Constants.Primary,
                TextColor = Constants.TextIcons,
            };

            discardButton.Clicked += OnDiscard;
            saveButton.Clicked += OnSave;

            // Discard sits under the captions and Save under the values, both in the last row.
            Grid.SetRow(discardButton, 4);
            Grid.SetColumn(discardButton, 0);
            Grid.SetRow(saveButton, 4);
            Grid.SetColumn(saveButton, 1);
            card.Children.Add(discardButton);
            card.Children.Add(saveButton);

            Content = root;
        }

        /// <summary>
        /// Formats Duration, rounded to whole seconds, leaving out leading zero units and showing
        /// seconds only below one hour. Examples: 45 gives "45 s", 125 gives "2 m 5 s", 3725 gives
        /// "1 h 2 m" and 0 gives "0 s".
        /// </summary>
        string GetTimeTracked()
        {
            var ts = new TimeSpan(0, 0, (int)Math.Round(Job.Duration));
            var lst = new System.Collections.Generic.List<string>();
            if (ts.Days > 0)
            {
                lst.Add($"{ts.Days} d");
            }
            // Once a larger unit is shown, smaller ones appear even when zero, so 86400 s gives "1
            // d 0 h 0 m".
            if (ts.Hours > 0 || ts.Days > 0)
            {
                lst.Add($"{ts.Hours} h");
            }
            if (ts.Minutes > 0 || ts.Hours > 0 || ts.Days > 0)
            {
                lst.Add($"{ts.Minutes} m");
            }
            if (ts.Hours < 1 && ts.Days == 0)
            {
                lst.Add($"{ts.Seconds:F0} s");
            }
            return String.Join(" ", lst);
        }

        /// <summary>
        /// Job.Distance is in meters; the unit and precision depend on App.Units and on the size of
        /// the value.
        /// </summary>
        protected string GetDistanceTracked()
        {
            string unitTxt = "";
            double converter = Job.Distance;
            // Standard units: up to 500 ft shows whole feet, e.g. 100 m gives "328 ft". Beyond
            // that it shows miles, with one decimal up to 10 mi (1000 m → 3280.84 ft → "0.6 mi")
            // and whole miles above.
            if (App.Units == Units.Standard)
            {
                // Convert m to ft
                converter *= 3.28084;
                if (converter > 500)
                {
                    // Convert ft to mi
                    converter /= 5280;
                    if (converter > 10)
                    {
                        unitTxt = $"{converter:F0} mi";
                    }
                    else
                    {
                        unitTxt = $"{converter:F1} mi";
                    }
                }
                else
                {
                    unitTxt = $"{converter:F0} ft";
                }
            }
            else
            {
                // Metric: below 500 m shows whole meters. From 500 m on it shows kilometers, with
                // one decimal below 10 km (2500 m gives "2.5 km") and whole km from 10 up.
                if (converter < 500)
                {
                    // m
                    unitTxt = $"{converter:F0} m";
                }
                else
                {
                    // Convert m to km
                    converter /= 1000;
                    if (converter < 10)
                    {
                        unitTxt = $"{converter:F1} km";
                    }
                    else
                    {
                        unitTxt = $"{converter:F0} km";
                    }
                }
            }
            return unitTxt;
        }

        /// <summary>
        /// Only raises the event; with no subscriber, the tap does nothing.
        /// </summary>
        void OnSave(object sender, EventArgs e)
        {
            Saved?.Invoke(this, Job);
        }

        void OnDiscard(object sender, EventArgs e)
        {
            Discarded?.Invoke(this, EventArgs.Empty);
        }
    }
}
