// Stand-in for Android.Content, Android.Net, Android.Database and Android.Provider of Mono.Android:
// the app's context, intents, shared preferences kept in a file in the data folder, and the
// contacts provider answering from the phone's address book (see Android.Emulator.AddressBook).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Emulator;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        /// <summary>
        /// A fixed name, not read from any manifest.
        /// </summary>
        public string PackageName => "com.welvenix.werk";

        /// <summary>
        /// The mode is ignored and each call makes a new object over the same file, while Android
        /// keeps one cached instance per name.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(name);
        }
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionPick = "android.intent.action.PICK";

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }

        public Android.Net.Uri Data { get; set; }

        public Android.OS.Bundle Extras { get; set; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    /// <summary>
    /// Preferences live in $HOME/shared_prefs/NAME.xml, in Android's own XML form, and are read
    /// from the file on every call so that they persist between runs.
    /// </summary>
    class SharedPreferences : ISharedPreferences
    {
        readonly string path;

        public SharedPreferences(string name)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs", name + ".xml");
        }

        internal Dictionary<string, string> Load()
        {
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            return XDocument.Load(path).Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }

        internal void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, new XElement("map", values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value))).ToString());
        }

        public string GetString(string key, string defValue) => Load().TryGetValue(key, out var v) ? v : defValue;

        public bool Contains(string key) => Load().ContainsKey(key);

        public ISharedPreferencesEditor Edit() => new Editor(this);

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly List<(string key, string value, bool remove)> changes = new List<(string, string, bool)>();

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes.Add((key, value, false));
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                changes.Add((key, null, true));
                return this;
            }

            public bool Commit()
            {
                lock (typeof(SharedPreferences))
                {
                    var values = prefs.Load();
                    foreach (var c in changes)
                    {
                        if (c.remove)
                            values.Remove(c.key);
                        else
                            values[c.key] = c.value;
                    }
                    prefs.Save(values);
                }
                // Always true once the file is written; a failed write throws instead of returning
                // false as Android does.
                return true;
            }
        }
    }

    public class ContentResolver
    {
        /// <summary>
        /// Answers the contacts provider's URIs from the address book. The selection is a list of
        /// "column = ?" terms joined by AND, each matched against its argument.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // Unlike Android, no SQL runs: only equality terms work, sortOrder is ignored and rows
            // keep the address book's order.
            var rows = AddressBook.Rows(uri);
            if (!string.IsNullOrWhiteSpace(selection))
            {
                var terms = selection.Split(new[] { " AND ", " and " }, StringSplitOptions.None);
                int arg = 0;
                foreach (var term in terms)
                {
                    var parts = term.Split('=');
                    var column = parts[0].Trim();
                    var value = parts[1].Trim();
                    value = value == "?" ? selectionArgs[arg++] : value.Trim('\'');
                    rows = rows.Where(r => r.TryGetValue(column, out var v) && v == value).ToList();
                }
            }
            return new Android.Database.Cursor(projection, rows);
        }
    }
}

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        void Close();
    }

    class Cursor : ICursor
    {
        readonly string[] columns;
        readonly List<Dictionary<string, string>> rows;
        int position = -1;

        public Cursor(string[] columns, List<Dictionary<string, string>> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public bool MoveToFirst()
        {
            position = 0;
            return position < rows.Count;
        }

        public bool MoveToNext()
        {
            position++;
            return position < rows.Count;
        }

        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);

        public string GetString(int columnIndex) => rows[position].TryGetValue(columns[columnIndex], out var v) ? v : null;

        /// <summary>
        /// Releases nothing; the rows stay in memory.
        /// </summary>
        public void Close()
        {
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string LastPathSegment => text.TrimEnd('/').Split('/').Last();

        public override string ToString() => text;

        public override bool Equals(object obj) => obj is Uri u && u.text == text;

        public override int GetHashCode() => text.GetHashCode();
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public static class Contacts
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/contacts");

            public static class InterfaceConsts
            {
                public const string DisplayName = "display_name";
            }
        }

        public static class CommonDataKinds
        {
            public static class Email
            {
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/data/emails");
                public const string Address = "data1";
            }

            public static class Phone
            {
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/data/phones");
                public const string Number = "data1";
            }

            public static class StructuredPostal
            {
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/data/postals");

                public static class InterfaceConsts
                {
                    public const string Data1 = "data1";
                }
            }
        }
    }
}
