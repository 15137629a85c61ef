/*
 * Backs the contact editor form by copying a Contact's values into bindable properties that raise
 * change notifications. The constructor asks the IDeviceContacts service for the contact's emails,
 * addresses and phone numbers. It turns the contact's stored email, address and phone into indexes
 * in those lists, or -1 when absent. The rate type index drives the rate label and HourlyEnabled.
 * The rate is shown as two-decimal text and is multiplied into per-mile form when App.Units is not
 * its default value.
 */
using System;
using System.Collections.Generic;

namespace Welvenix.Werk.CrossPlatform.Pages.ViewModels
{
	class ContactEditorViewModel : BaseViewModel
	{
		protected string _RateLabelText;
		protected string _DisplayName;

		/// <summary>
		/// Indexes into EmailList, PhoneList and AddressList; -1 means the contact's stored value
		/// is not in the list.
		/// </summary>
		protected int _Email;
		protected int _Phone;
		protected int _Address;
		protected List<string> _EmailList;
		protected List<string> _PhoneList;
		protected List<string> _AddressList;

		/// <summary>
		/// 0 is hourly, 1 is per job and 2 is distance, as the RateTypeIndex setter maps them; the
		/// value is cast from the contact's RateType.
		/// </summary>
		protected int _RateTypeIndex;
		protected bool _HourlyEnabled;
		protected string _Rate;
		protected bool _RoundUp;
		protected int _RoundType;

		public Contact Contact { get; private set; }

		public ContactEditorViewModel(Contact c)
		{
			Contact = c;

			// Initial label assumes hourly; RateTypeIndex below replaces it to match the contact's
			// rate type.
			RateLabelText = $"Rate ({System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol}/hr): ";
			DisplayName = c.DisplayName;
			// The service must be given the contact before its list getters are called.
			var dc = Xamarin.Forms.DependencyService.Get<CrossPlatform.Services.IDeviceContacts>();
			dc.Contact = c;

			EmailList = dc.GetEmails();
			AddressList = dc.GetAddresses();
			PhoneList = dc.GetPhoneNumbers();

			Email = -1;
			Phone = -1;
			Address = -1;

			// The first exact match wins; a null stored value never matches, since CompareTo(null)
			// returns 1.
			for (int i = 0; i < EmailList.Count; i++) {
				if (EmailList[i].CompareTo(c.Email) == 0) {
					Email = i;
					break;
				}
			}

			for (int i = 0; i < AddressList.Count; i++) {
				if (AddressList[i].CompareTo(c.Address) == 0) {
					Address = i;
					break;
				}
			}

			for (int i = 0; i < PhoneList.Count; i++) {
				if (PhoneList[i].CompareTo(c.Phone) == 0) {
					Phone = i;
					break;
				}
			}

			RateTypeIndex = (int)c.RateType;
			decimal rateFinal = c.Rate;
			// Distance rates are stored per km; outside metric units they are shown per mile,
			// multiplied by 1.60934, e.g. 1.00 per km shows as 1.61.
			if (App.Units != default(Units) && c.RateType == RateType.Distance) {
				rateFinal *= 1.60934m;
			}
			// F2 formats with two decimals in the current culture, so 12.5 shows as 12.50.
			Rate = string.Format("{0:F2}", rateFinal);
			RoundUp = c.RoundRateUp;
			RoundType = (int)c.RateRounding;
		}
		#region Properties
		public string RateLabelText {
			get {
				return _RateLabelText;
			} set {
				_RateLabelText = value;
				RaisePropertyChanged(nameof(RateLabelText));
			}
		}

		public string DisplayName {
			get {
				return _DisplayName;
			} set {
				_DisplayName = value;
				RaisePropertyChanged(nameof(DisplayName));
			}
		}

		public int Email {
			get {
				return _Email;
			} set {
				_Email = value;
				RaisePropertyChanged(nameof(Email));
			}
		}

		public int Phone {
			get {
				return _Phone;
			} set {
				_Phone = value;
				RaisePropertyChanged(nameof(Phone));
			}
		}

		public int Address {
			get {
				return _Address;
			} set {
				_Address = value;
				RaisePropertyChanged(nameof(Address));
			}
		}

		public List<string> EmailList {
			get {
				return _EmailList;
			} set {
				_EmailList = value;
				RaisePropertyChanged(nameof(EmailList));
			}
		}

		public List<string> PhoneList {
			get {
				return _PhoneList;
			} set {
				_PhoneList = value;
				RaisePropertyChanged(nameof(PhoneList));
			}
		}

		public List<string> AddressList {
			get {
				return _AddressList;
			} set {
				_AddressList = value;
				RaisePropertyChanged(nameof(AddressList));
			}
		}

		/// <summary>
		/// Setting this also sets HourlyEnabled and RateLabelText. A value outside 0 to 2 throws
		/// ArgumentException after the change has been raised and HourlyEnabled has been set false.
		/// </summary>
		public int RateTypeIndex {
			get {
				return _RateTypeIndex;
			} set {
				_RateTypeIndex = value;
				RaisePropertyChanged(nameof(RateTypeIndex));
				HourlyEnabled = _RateTypeIndex == 0;
				if (_RateTypeIndex == 0) {
					RateLabelText = $"Rate ({System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol}/hr): ";
				} else if (_RateTypeIndex == 1) {
					RateLabelText = $"Rate ({System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol}/job): ";
				} else if (_RateTypeIndex == 2) {
					// The label's distance unit follows the region's IsMetric flag rather than
					// App.Units.
					if (System.Globalization.RegionInfo.CurrentRegion.IsMetric) {
						RateLabelText = $"Rate ({System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol}/km): ";
					} else {
						RateLabelText = $"Rate ({System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol}/mi): ";
					}
				} else {
					throw new ArgumentException("Unknown rate type to determine label text");
				}
			}
		}

		public bool HourlyEnabled {
			get {
				return _HourlyEnabled;
			} set {
				_HourlyEnabled = value;
				RaisePropertyChanged(nameof(HourlyEnabled));
			}
		}

		public string Rate {
			get {
				return _Rate;
			} set {
				_Rate = value;
				RaisePropertyChanged(nameof(Rate));
			}
		}

		public bool RoundUp {
			get {
				return _RoundUp;
			} set {
				_RoundUp = value;
				RaisePropertyChanged(nameof(RoundUp));
			}
		}

		public int RoundType {
			get {
				return _RoundType;
			} set {
				_RoundType = value;
				RaisePropertyChanged(nameof(RoundType));
			}
		}
		#endregion
	}
}
