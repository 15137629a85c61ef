/*
 * Hosts the app's menu shell. Picking an entry in the menu list either pushes a new page of the
 * entry's type onto the detail navigation stack or runs the entry's action. In both cases the menu
 * then closes and the selection is cleared.
 */
using System;
using Xamarin.Forms;

namespace Welvenix.Werk.CrossPlatform.Pages
{
    public partial class MDPage : MasterDetailPage
    {
        public MDPage()
        {
            InitializeComponent();

            masterPage.ListView.ItemSelected += OnItemSelected;

            // The detail page must be a NavigationPage. The `as` cast yields null for any other
            // page type, and setting the bar colours would then throw.
            var navPage = this.Detail as NavigationPage;
            navPage.BarBackgroundColor = Constants.PrimaryDark;
            navPage.BarTextColor = Constants.TextIcons;
            IsPresented = false;
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as MasterPageItem;
            if (item != null)
            {
                // A page type takes precedence over an action, so an entry with both only
                // navigates. An entry with neither does nothing except clear the selection.
                if (item.TargetType != default(Type))
                {
                    // A fresh page instance is built on each selection. The target type must be a
                    // Page with a public parameterless constructor.
                    Detail.Navigation.PushAsync((Page)Activator.CreateInstance(item.TargetType));
                    IsPresented = false;
                }
                else if (item.TargetAction != null)
                {
                    item.TargetAction();
                    IsPresented = false;
                }
                // Clearing the selection lets the same entry fire ItemSelected again on its next
                // tap.
                masterPage.ListView.SelectedItem = null;
            }
        }
    }
}
