/*
 * Reads the display name, postal addresses, emails and phone numbers of one device contact from
 * Android's contacts content provider, and registers itself for Xamarin.Forms DependencyService
 * lookup. Every method filters by the OsId of the Contact property, so Contact must be assigned
 * before any call. Each method opens its own cursor, copies the single projected column from every
 * matching row, and closes the cursor before returning.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Provider;
using Welvenix.Werk.CrossPlatform.Services;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Welvenix.Werk.Droid.Services.DeviceContacts))]

namespace Welvenix.Werk.Droid.Services
{
	class DeviceContacts : IDeviceContacts
	{
		/// <summary>
		/// Its OsId selects the rows in every query, so a null Contact makes each method throw.
		/// </summary>
		public CrossPlatform.Contact Contact { get; set; }

		public List<string> GetAddresses()
		{
			var addresses = new List<string>();
			var addrProjections = new[] { ContactsContract.CommonDataKinds.StructuredPostal.InterfaceConsts.Data1 };
			var addrCursor = Forms.Context.ContentResolver.Query(ContactsContract.CommonDataKinds.StructuredPostal.ContentUri, addrProjections, "contact_id = ?", new[] { Contact.OsId }, null);
			// MoveToFirst is false when no row matches, so the list comes back empty rather than
			// null.
			if (addrCursor.MoveToFirst())
			{
				do
				{
					addresses.Add(addrCursor.GetString(addrCursor.GetColumnIndex(ContactsContract.CommonDataKinds.StructuredPostal.InterfaceConsts.Data1)));
				} while (addrCursor.MoveToNext());
			}
			addrCursor.Close();
			return addresses;
		}

		public string GetDisplayName()
		{
			var nameProjections = new[] { ContactsContract.Contacts.InterfaceConsts.DisplayName };
			// Matches the contact row by its own _id, while the other three queries match data
			// rows by contact_id.
			var nameCursor = Forms.Context.ContentResolver.Query(ContactsContract.Contacts.ContentUri, nameProjections, "_id = ?", new[] { Contact.OsId }, null);
			// Returned unchanged when no contact row has that id.
			var name = "";
			if (nameCursor.MoveToFirst())
			{
				name = nameCursor.GetString(nameCursor.GetColumnIndex(ContactsContract.Contacts.InterfaceConsts.DisplayName));
			}
			nameCursor.Close();
			return name;
		}

		public List<string> GetEmails()
		{
			var emails = new List<string>();
			var emailProjections = new[] { ContactsContract.CommonDataKinds.Email.Address };
			var emailCursor = Forms.Context.ContentResolver.Query(ContactsContract.CommonDataKinds.Email.ContentUri, emailProjections, "contact_id = ?", new[] { Contact.OsId }, null);
			if (emailCursor.MoveToFirst())
			{
				do
				{
					emails.Add(emailCursor.GetString(emailCursor.GetColumnIndex(ContactsContract.CommonDataKinds.Email.Address)));
				} while (emailCursor.MoveToNext());
			}
			emailCursor.Close();
			return emails;
		}

		public List<string> GetPhoneNumbers()
		{
			var numbers = new List<string>();
			var numberProjections = new[] { ContactsContract.CommonDataKinds.Phone.Number };
			var numberCursor = Forms.Context.ContentResolver.Query(ContactsContract.CommonDataKinds.Phone.ContentUri, numberProjections, "contact_id = ?", new[] { Contact.OsId }, null);
			if (numberCursor.MoveToFirst())
			{
				do
				{
					numbers.Add(numberCursor.GetString(numberCursor.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.Number)));
				} while (numberCursor.MoveToNext());
			}
			numberCursor.Close();
			return numbers;
		}
	}
}
