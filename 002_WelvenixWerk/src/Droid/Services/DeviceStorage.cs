/*
 * Persists string settings in a private Android SharedPreferences file named "settings", for
 * Xamarin.Forms DependencyService lookup. Reading or removing an absent key throws
 * KeyNotFoundException, so callers check Contains first; each write goes through a fresh editor
 * and is committed at once.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Welvenix.Werk.CrossPlatform.Services;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Welvenix.Werk.Droid.Services.DeviceStorage))]

namespace Welvenix.Werk.Droid.Services
{
	class DeviceStorage : IDeviceStorage
	{
		private readonly string SETTINGS_PREFS_FILE = "settings";

		private ISharedPreferences settings;

		/// <summary>
		/// Reading through the indexer throws like Get on a missing key; assigning overwrites any
		/// existing value.
		/// </summary>
		public string this[string key]
		{
			get => Get(key);
			set => Put(key, value);
		}

		public DeviceStorage()
		{
			settings = Forms.Context.GetSharedPreferences(SETTINGS_PREFS_FILE, FileCreationMode.Private);
		}

		public string Get(string key)
		{
			if (!Contains(key))
				throw new KeyNotFoundException($"{key} not found");

			// The null default cannot be returned for an absent key, because of the Contains check
			// above.
			return settings.GetString(key, null);
		}

		public void Put(string key, string value)
		{
			var editor = settings.Edit();
			editor.PutString(key, value);
			// Commit writes synchronously, so the value is stored by the time Put returns.
			editor.Commit();
		}

		public bool Contains(string key)
		{
			return settings.Contains(key);
		}

		public void Remove(string key)
		{
			if (!Contains(key))
				throw new KeyNotFoundException($"{key} not found");

			var editor = settings.Edit();
			editor.Remove(key);
			editor.Commit();
		}
	}
}
