/*
 * Semi-transparent black overlay that shows a spinner above a white busy message. The content is
 * kept centred by star-sized grid rows and columns around auto-sized ones. The overlay's
 * visibility and the spinner both bind to IsBusy on the binding context, so it shows only while
 * that context reports busy, and the message binds to BusyText.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace Welvenix.Werk.CrossPlatform.Views
{
	public class LoadingView : ContentView
	{
		protected ActivityIndicator ai;
		protected Label label;
		protected Label progress;

		private Grid layout;
		public LoadingView()
		{
			layout = new Grid()
			{
				RowDefinitions = { new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) },
								   new RowDefinition() { Height = GridLength.Auto },
								   new RowDefinition() { Height = GridLength.Auto },
								   new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) }
				},
				ColumnDefinitions = { new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) },
										new ColumnDefinition() { Width = GridLength.Auto },
										new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);
			ai = new ActivityIndicator();
			label = new Label() { TextColor = Color.White };
			progress = new Label();

			label.SetBinding(Label.TextProperty, "BusyText");
			progress.SetBinding(Label.TextProperty, "ProgressString");
			this.SetBinding(IsVisibleProperty, "IsBusy");
			ai.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
			// The spinner is fixed at 50 by 50 and sits in column 1, row 1, with the message below
			// it in row 2.
			ai.HeightRequest = ai.WidthRequest = 50;


			layout.Children.Add(ai, 1, 1);
			layout.Children.Add(label, 1, 2);

			Content = layout;
		}
	}
}
