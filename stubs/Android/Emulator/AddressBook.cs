// Part of the stand-in phone: its address book, a JSON file named by the environment variable
// PHONE_CONTACTS: [{"id": "1", "name": "...", "emails": [...], "phones": [...], "addresses": [...]}].
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Android.Emulator
{
    public static class AddressBook
    {
        public const string Variable = "PHONE_CONTACTS";

        public class Entry
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public List<string> Emails { get; set; } = new List<string>();
            public List<string> Phones { get; set; } = new List<string>();
            public List<string> Addresses { get; set; } = new List<string>();
        }

        public static List<Entry> Load()
        {
            var path = Environment.GetEnvironmentVariable(Variable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return new List<Entry>();
            return JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        /// <summary>
        /// The contacts provider's table behind a URI: the contacts themselves, or one row per
        /// email, phone or postal address with the contact_id it belongs to.
        /// </summary>
        internal static List<Dictionary<string, string>> Rows(Android.Net.Uri uri)
        {
            var book = Load();
            var kinds = Android.Provider.ContactsContract.CommonDataKinds.Email.ContentUri.Equals(uri) ? book.Select(c => (c, c.Emails))
                : Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri.Equals(uri) ? book.Select(c => (c, c.Phones))
                : Android.Provider.ContactsContract.CommonDataKinds.StructuredPostal.ContentUri.Equals(uri) ? book.Select(c => (c, c.Addresses))
                : null;
            if (kinds == null)
                return book.Select(c => new Dictionary<string, string> { ["_id"] = c.Id, ["display_name"] = c.Name }).ToList();
            return kinds.SelectMany(k => k.Item2.Select(v => new Dictionary<string, string> { ["contact_id"] = k.c.Id, ["data1"] = v })).ToList();
        }
    }
}
