/*
 * Holds the menu entries shown in the master page's list. Each MasterPageItem setter stores its
 * value and raises PropertyChanged with the property's name, so bound views refresh. The view
 * model's constructor fills Items with five entries, each naming the page type it stands for. The
 * list order here is the order shown in the menu.
 */
using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Welvenix.Werk.CrossPlatform.Pages;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;

namespace Welvenix.Werk.CrossPlatform.Pages
{
	class MasterPageItem : BaseViewModel
	{
		string _Title;
		public string Title 
		{ 
			get 
			{ 
				return _Title; 
			}
			set 
			{ 
				_Title = value; 
				// The string must match the property name exactly, or bindings to Title will not
				// update.
				RaisePropertyChanged("Title"); 
			}
		}


		string _IconSource;
		public string IconSource 
		{ 
			get 
			{ 
				return _IconSource; 
			}
			set 
			{ 
				_IconSource = value; 
				RaisePropertyChanged("IconSource"); 
			}
		}

		Action _TargetAction;
		public Action TargetAction 
		{ 
			get 
			{ 
				return _TargetAction; 
			}
			set 
			{ 
				_TargetAction = value; 
				RaisePropertyChanged("TargetAction"); 
			}
		}

		Type _TargetType;
		public Type TargetType 
		{ 
			get 
			{ 
				return _TargetType; 
			}
			set 
			{ 
				_TargetType = value; 
				RaisePropertyChanged("TargetType"); 
			}
		}
	}

	class MasterPageViewModel : BaseViewModel
	{
		ObservableCollection<MasterPageItem> _Items;
		public ObservableCollection<MasterPageItem> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				RaisePropertyChanged("Items");
			}
		}

		public INavigation Navigation { get; set; }

		public MasterPageViewModel()
		{
			// A new collection is assigned through the setter, so a change notification is raised
			// before the entries are added. The ObservableCollection then reports each Add on its
			// own.
			Items = new ObservableCollection<MasterPageItem>();
			Items.Add(new MasterPageItem
			{
				Title = "Clients",
				TargetType = typeof(ContactChooser)
			});
			Items.Add(new MasterPageItem
			{
				Title = "Jobs",
				TargetType = typeof(JobsPage)
			});
			Items.Add(new MasterPageItem
			{
				Title = "Checkins",
				TargetType = typeof(CheckinsPage)
			});
			Items.Add(new MasterPageItem
			{
				Title = "Timesheet",
				TargetType = typeof(TimesheetPage)
			});
			Items.Add(new MasterPageItem
			{
				Title = "About",
				TargetType = typeof(About)
			});
		}
	}
}
