/*
 * List cell for a contact with a destructive Delete context action. Clicking it calls Delete on
 * the ContactViewModel binding context; a context of any other type makes the as-cast null and
 * throws.
 */
using Xamarin.Forms;

using Welvenix.Werk.CrossPlatform.Pages.ViewModels;

namespace Welvenix.Werk.CrossPlatform.Views
{
    class ContactCellView : TextCell
    {
        public ContactCellView()
        {
            MenuItem deleteAction = new MenuItem
            {
                Text = "Delete",
                IsDestructive = true
            };
            deleteAction.SetBinding(MenuItem.CommandParameterProperty, new Binding("."));
            deleteAction.Clicked += (sender, e) =>
            {
                (this.BindingContext as ContactViewModel).Delete();
            };
            this.ContextActions.Add(deleteAction);

        }
    }
}
