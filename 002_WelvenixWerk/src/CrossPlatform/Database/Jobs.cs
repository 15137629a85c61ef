/*
 * Stores check-ins, contacts and jobs in SQLite through three small repository classes. Each
 * repository gets its own connection from the ISQLite dependency service, creates its table in the
 * constructor and serializes its calls with a per-instance lock. Jobs writes a job together with
 * its positions and check-ins, copying the job's Id and ContactId into the child rows. GetJob
 * rebuilds a job by loading its contact, positions and check-ins through new Contacts and Checkins
 * instances. Child rows whose Id is still null are treated as not yet stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Welvenix.Werk.CrossPlatform.Services;

namespace Welvenix.Werk.CrossPlatform.Database
{
    class Checkins
    {
        SQLite.SQLiteConnection db;
        /// <summary>
        /// This guards only this instance's calls, since every Checkins object has its own lock.
        /// </summary>
        object DbLock = new Object();

        public Checkins()
        {
                db = Xamarin.Forms.DependencyService.Get<ISQLite>().GetConnection();
                db.CreateTable<Checkin>();                
        }
        public void UpdateCheckin(Checkin j)
        {
            lock(DbLock)
            {
                db.Update(j);
            }
        }
        /// <summary>
        /// The check-in is inserted first so that j.Id can be copied into its position's CheckinId.
        /// j.Position must not be null. A position that already has an Id is left alone, and JobId
        /// is not set here.
        /// </summary>
        public void AddCheckin(Checkin j)
        {
            lock (DbLock)
            {
                db.Insert(j);
                // sqlite-net's CreateTable creates the table only when it is missing, so calling
                // it before each insert does no harm.
                db.CreateTable<Position>();
                if (j.Position.Id == null) { 
                    j.Position.CheckinId = j.Id;
                   
                    db.Insert(j.Position);
                }
            }
        }

        public IEnumerable<Checkin> GetCheckins()
        {
            lock (DbLock)
            {
                // ToList runs the query inside the lock rather than on later enumeration.
                return (from i in db.Table<Checkin>() select i).ToList();
            }
        }

        /// <summary>
        /// This reads without taking DbLock. FillPosition loads each check-in's position, and the
        /// sort by position timestamp is deferred until the result is first enumerated.
        /// </summary>
        public IEnumerable<Checkin> GetCheckins(Job j)
        {
            List<Checkin> _checkins = db.Query<Checkin>("SELECT * FROM [Checkins] WHERE [JobId] = ?", j.Id);
            foreach (Checkin c in _checkins)
            {
                FillPosition(c);
            }
            
            return from x in _checkins
                   orderby x.Position.Timestamp
                   select x;
        }

        /// <summary>
        /// Keeps the first matching Position row and ignores any others. With no row, j.Position
        /// keeps its current value.
        /// </summary>
        internal void FillPosition(Checkin j)
        {
            var _positions = db.Query<Position>("SELECT * FROM [Position] WHERE [CheckinId] = ?", j.Id);
            if (_positions.Count > 0)
            {
                j.Position = _positions[0];
            }
        }


        /// <summary>
        /// Returns null when no row matches, and the position is not loaded here.
        /// </summary>
        public Checkin GetCheckin(int id)
        {
            lock (DbLock)
            {
                return db.Table<Checkin>().FirstOrDefault(x => x.Id == id);

            }
        }

        /// <summary>
        /// Returns the number of rows removed; the check-in's Position row stays in its table.
        /// </summary>
        public int DeleteCheckin(int id)
        {
            lock (DbLock)
            {
                return (db.Delete<Checkin>(id));
            }
        }

    }


    class Contacts
    {
        SQLite.SQLiteConnection db;
        object DbLock = new Object();

        public Contacts()
        {
            db = Xamarin.Forms.DependencyService.Get<ISQLite>().GetConnection();
            db.CreateTable<Contact>();
        }
        public void UpdateContact(Contact j)
        {
            lock (DbLock)
            {
                db.Update(j);
            }
        }
        public void AddContact(Contact j)
        {
            lock (DbLock)
            {
                db.Insert(j);
            }
        }

        public IEnumerable<Contact> GetContacts()
        {
            lock (DbLock)
            {
                return (from i in db.Table<Contact>() select i).ToList();               
            }
        }
        public Contact GetContact(int id)
        {
            lock (DbLock)
            {
                return db.Table<Contact>().FirstOrDefault(x => x.Id == id);
            }
        }

        public int DeleteContact(int id)
        {
            lock (DbLock)
            {
                return (db.Delete<Contact>(id));
            }
        }

    }

    class Jobs
    {
        SQLite.SQLiteConnection db;
        object DbLock = new Object();

        public Jobs()
        {
            db = Xamarin.Forms.DependencyService.Get<ISQLite>().GetConnection();
            db.CreateTable<Job>();
        }
        /// <summary>
        /// Updates the job row, then inserts only positions and check-ins whose Id is null, so
        /// children already stored are not updated. New check-ins take the job's Id and ContactId.
        /// A new check-in's unsaved position gets both JobId and CheckinId.
        /// </summary>
        public void UpdateJob(Job j)
        {
            lock (DbLock)
            {
                db.Update(j);

                if (j.Positions.Count > 0)
                {
                    db.CreateTable<Position>();
                    foreach (Position p in j.Positions)
                    {
                        if (p.Id == null)
                        {
                            p.JobId = j.Id;
                            db.Insert(p);
                        }
                    }
                }

                if (j.Checkins.Count > 0)
                {
                    db.CreateTable<Checkin>();
                    foreach (Checkin c in j.Checkins)
                    {
                        if (c.Id == null)
                        {
                            c.JobId = j.Id;
                            c.ContactId = j.ContactId;
                            db.Insert(c);
                            if (c.Position != null)
                            {
                                if (c.Position.Id == null)
                                {
                                    db.CreateTable<Position>();
                                    c.Position.JobId = j.Id;                                    
                                    c.Position.CheckinId = c.Id;

                                    db.Insert(c.Position);
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike UpdateJob, this inserts every position and check-in in the lists, whatever its
        /// Id. Both lists must be non-null.
        /// </summary>
        public void AddJob(Job j)
        {
            lock (DbLock)
            {
                db.Insert(j);

                if (j.Positions.Count > 0)
                {
                    db.CreateTable<Position>();
                    foreach (Position p in j.Positions)
                    {
                        p.JobId = j.Id;
                        db.Insert(p);
                    }
                }

                if (j.Checkins.Count > 0)
                {
                    db.CreateTable<Checkin>();
                    foreach (Checkin c in j.Checkins)
                    {
                        c.JobId = j.Id;
                        c.ContactId = j.ContactId;
                        db.Insert(c);
                        if (c.Position != null)
                        {
                            if (c.Position.Id == null)
                            {
                                db.CreateTable<Position>();
                                c.Position.JobId = j.Id;
                                c.Position.CheckinId = c.Id;

                                db.Insert(c.Position);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// StartTime is compared with Ticks values, so the column must hold ticks. BETWEEN includes
        /// both ends, so a job starting exactly at end is returned.
        /// </summary>
        internal List<Job> GetJobs(DateTime start, DateTime end)
        {
            lock (DbLock)
            {
                return db.Query<Job>("SELECT * FROM [Jobs] WHERE [StartTime] BETWEEN ? AND ?", start.Ticks, end.Ticks);
            }
        }

        public IEnumerable<Job> GetJobs()
        {
            lock (DbLock)
            {
                return (from i in db.Table<Job>() select i).ToList();
            }
        }

        /// <summary>
        /// Matches on ContactId only, and positions and check-ins are not loaded.
        /// </summary>
        public IEnumerable<Job> GetJobForContact(Contact c)
        {
            lock (DbLock)
            {
                return db.Query<Job>("SELECT * FROM [Jobs] WHERE [ContactId] = ?", c.Id);
            }
        }


        /// <summary>
        /// The id must exist: a missing job gives null, and reading j.ContactId then throws.
        /// Positions are matched on JobId, which includes check-in positions written by AddJob or
        /// UpdateJob, because they set JobId too. The Contacts and Checkins instances use their own
        /// locks.
        /// </summary>
        public Job GetJob(int id)
        {
            lock (DbLock)
            {
                Job j = db.Table<Job>().FirstOrDefault(x => x.Id == id);
                Contacts cm = new Contacts();
                j.Client = cm.GetContact(j.ContactId);

                j.Positions = db.Query<Position>("SELECT * FROM [Position] WHERE [JobId] = ?", j.Id);
                Checkins chm = new Checkins();
                j.Checkins = chm.GetCheckins(j).ToList();
                
                return j;
                
            }
        }

        /// <summary>
        /// Deletes only the job row, so its positions and check-ins remain.
        /// </summary>
        public int DeleteJob(int id)
        {
            lock (DbLock)
            {
                return (db.Delete<Job>(id));
            }
        }

    }
}
