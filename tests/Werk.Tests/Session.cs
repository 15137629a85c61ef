/*
 * Starts the app on the emulated phone for one test, in its own temporary home folder with its own
 * address book and culture, and ends it on disposal. The constructor writes the address book, sets
 * the culture and runs the optional prepare callback before the phone starts, so seeded rows and
 * preferences exist at launch. The helpers then send screen commands through the phone and read
 * the app's SQLite file and settings XML straight from that folder. Tests run one at a time,
 * because each session sets process-wide environment variables and default cultures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;
using Android.Emulator;
using Welvenix.Werk.Droid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Werk.Tests
{
    /// <summary>
    /// The app started on the stand-in phone as the start command does, with its own data folder,
    /// address book and culture.
    /// </summary>
    sealed class Session : IDisposable
    {
        /// <summary>
        /// The address-book names; entry i gets Id i+1, phone "10" followed by i+1 and address
        /// "Street" followed by i+1.
        /// </summary>
        public static readonly string[] Names = { "A", "B", "C", "D", "E", "F" };

        public string Home { get; }
        public Phone Phone { get; }

        public Session(string culture = "en-US", Action<Session> prepare = null)
        {
            Home = Directory.CreateTempSubdirectory("werk-test-").FullName;
            // The Db and Pref helpers read the app's database and settings from this folder.
            Environment.SetEnvironmentVariable("HOME", Home);
            var book = Path.Combine(Home, "contacts.json");
            // Each entry has two emails, the lowercased name with and without a trailing 2, so an
            // email can be picked from two choices.
            var entries = Names.Select((n, i) => new AddressBook.Entry { Id = $"{i + 1}", Name = n, Emails = { $"{n.ToLower()}@x.example", $"{n.ToLower()}2@x.example" }, Phones = { $"10{i + 1}" }, Addresses = { $"Street {i + 1}" } });
            File.WriteAllText(book, JsonSerializer.Serialize(entries));
            Environment.SetEnvironmentVariable(AddressBook.Variable, book);
            var ci = new CultureInfo(culture);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = ci;
            // Clears cached culture data so that the number and date formats of the new culture
            // are used.
            ci.ClearCachedData();
            prepare?.Invoke(this);
            Phone = Phone.Start(typeof(MainActivity));
        }

        /// <summary>
        /// Sends the commands in order and returns the screen after the last one, or null when none
        /// are given.
        /// </summary>
        public string Send(params string[] commands)
        {
            string screen = null;
            foreach (var c in commands)
                screen = Phone.Send(c);
            return screen;
        }

        /// <summary>
        /// Adds a contact of the address book through the Clients page, which is left open.
        /// </summary>
        public string AddClient(string name, params string[] edits)
        {
            Send("tap Add", "tap " + name);
            Send(edits);
            return Send("tap Save");
        }

        public string OpenMenu(string item) => Send("menu", "tap " + item);

        /// <summary>
        /// The second argument is sqlite-net's storeDateTimeAsTicks flag.
        /// </summary>
        public SQLite.SQLiteConnection Db() => new SQLite.SQLiteConnection(Path.Combine(Home, "Werk.db3"), true);

        public List<T> Rows<T>() where T : new()
        {
            using (var db = Db())
            {
                // Creating the table first means a table the app never made reads as empty instead
                // of failing.
                db.CreateTable<T>();
                return db.Table<T>().ToList();
            }
        }

        public string Pref(string key)
        {
            var path = Path.Combine(Home, "shared_prefs", "settings.xml");
            // Returns null when the file or the key is missing.
            return File.Exists(path) ? XDocument.Load(path).Root.Elements("string").FirstOrDefault(e => (string)e.Attribute("name") == key)?.Value : null;
        }

        public void SetPref(string key, string value)
        {
            Directory.CreateDirectory(Path.Combine(Home, "shared_prefs"));
            // Writes the whole file again with one key, so any other preference in it is replaced.
            new XDocument(new XElement("map", new XElement("string", new XAttribute("name", key), value))).Save(Path.Combine(Home, "shared_prefs", "settings.xml"));
        }

        public void Dispose()
        {
            Phone.End();
            // Any crash the looper recorded during the test fails the test here.
            Assert.Empty(Phone.Looper.Crashes);
        }
    }
}
