/*
 * Opens the app's SQLite database Werk.db3 in the personal folder, for Xamarin.Forms
 * DependencyService lookup.
 */
using SQLite;
using System;
using System.IO;
using Welvenix.Werk.CrossPlatform.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Welvenix.Werk.Droid.Services.SQLiteService))]

namespace Welvenix.Werk.Droid.Services
{
	public class SQLiteService : CrossPlatform.Services.ISQLite
	{
		public SQLiteService()
		{
		}

		/// <summary>
		/// Each call returns a new connection to the same file, and closing it is up to the caller.
		/// </summary>
		public SQLiteConnection GetConnection()
		{
			var sqliteFilename = "Werk.db3";
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), sqliteFilename);
			var conn = new SQLite.SQLiteConnection(path, true);
			return conn;
		}

	}

}
