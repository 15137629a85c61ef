/*
 * Drives the app end to end, one test per user-facing job, by sending text commands to a Session
 * and checking the screen text it returns, the rows read back from the app's SQLite database and
 * the stored preferences. Each test builds its own Session, and its prepare callback seeds
 * contacts, jobs or preferences before the app starts, so the app finds them at launch. Seed order
 * fixes row ids: the first seeded contact becomes row 1, and seeded jobs and expected ContactId
 * values refer to it. Store and analytics counters are read as static members after the steps run.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Welvenix.Werk.CrossPlatform;
using Xunit;
using Store = Xamarin.InAppBilling.Store;

namespace Werk.Tests
{
    /// <summary>
    /// One test for each job, run on the stand-in phone through the app's own code.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// OsId is the 1-based place of the name in Session.Names, which matches the Id that
        /// Session writes for that address-book entry; for example, "B" gets "2", and a name not in
        /// the list gets "0".
        /// </summary>
        static Contact Client(string name, RateType type, decimal rate) =>
            new Contact { OsId = $"{Array.IndexOf(Session.Names, name) + 1}", DisplayName = name, RateType = type, Rate = rate, Email = "", Phone = "", Address = "" };

        /// <summary>
        /// Runs inside a prepare callback, before the app starts, so the app sees the rows on
        /// launch.
        /// </summary>
        static void Seed(Session s, params object[] rows)
        {
            using (var db = s.Db())
                foreach (var row in rows)
                {
                    // Each row's table is created from its runtime type, so contacts and jobs can
                    // be mixed in one call.
                    db.CreateTable(row.GetType());
                    db.Insert(row);
                }
        }

        static Position At(double lat, double lng, DateTimeOffset time) => new Position { Latitude = lat, Longitude = lng, Timestamp = time };

        /// <summary>
        /// The "menu" command opens the main page, which shows today's earnings and the three
        /// action buttons.
        /// </summary>
        [Fact]
        public void Start_ShowsTheMapPageAndConnectsTheStore()
        {
            using (var s = new Session())
            {
                var screen = s.Send("menu");
                Assert.Contains("== Werk: $0.00 earned today ==", screen);
                Assert.Contains("Finding your location...", screen);
                Assert.Contains("[ContactPicker] button \"Client\"", screen);
                Assert.Contains("[TrackBtn] button \"Start Tracking\"", screen);
                Assert.Contains("[CheckinBtn] button \"Check in\"", screen);
                foreach (var item in new[] { "Clients", "Jobs", "Checkins", "Timesheet", "About" })
                    Assert.Contains("row: " + item, screen);
                // The location notice stays until the first GPS fix arrives.
                Assert.DoesNotContain("Finding your location...", s.Send("back", "gps 52.3702 4.8952"));
                // The store has been connected once by the time the app has started.
                Assert.Equal(1, Store.Connections);
            }
        }

        /// <summary>
        /// The seeded contact spends no credit, so the count still shows the new-user default of 5.
        /// </summary>
        [Fact]
        public void Clients_ListsStoredClientsAndFiveCreditsForANewUser()
        {
            using (var s = new Session(prepare: p => Seed(p, Client("C", RateType.Job, 5))))
            {
                var screen = s.OpenMenu("Clients");
                Assert.Contains("New client credits: 5", screen);
                Assert.Contains("row: C", screen);
            }
        }

        [Fact]
        public void AddClient_StoresThePickedContactAndSpendsACredit_TwiceInOneVisit_ButNotADuplicate()
        {
            using (var s = new Session())
            {
                s.OpenMenu("Clients");
                // Picking A from the address book opens the editor with A's first email chosen and
                // a default rate of 10.00.
                var editor = s.Send("tap Add", "tap A");
                Assert.Contains("[EmailPicker] picker Email: a@x.example", editor);
                Assert.Contains("[Rate] entry \"10.00\"", editor);
                Assert.Contains("New client credits: 4", s.Send("tap Save"));
                var screen = s.AddClient("B");
                Assert.Contains("row: B", screen);
                Assert.Contains("New client credits: 3", screen);
                // Adding A a second time is refused, and after Ok the count is still 3, so a
                // duplicate spends no credit.
                Assert.Contains("Client already exists", s.AddClient("A"));
                Assert.Contains("New client credits: 3", s.Send("tap Ok"));
                s.AddClient("A");
                // Backing out of the repeated duplicate dialog must not leave the page in its busy
                // state.
                Assert.DoesNotContain("(busy)", s.Send("back"));
                Assert.Equal(new[] { "A", "B" }, s.Rows<Contact>().Select(c => c.DisplayName).OrderBy(n => n));
                var a = s.Rows<Contact>().Single(c => c.DisplayName == "A");
                // Each field is copied from A's address-book entry: id 1, first email, phone and
                // street.
                Assert.Equal(("1", "a@x.example", "101", "Street 1", 10.00m), (a.OsId, a.Email, a.Phone, a.Address, a.Rate));
                // Credits are stored as a string preference, so the spent count reads back as "3".
                Assert.Equal("3", s.Pref("ClientCredits"));
            }
        }

        [Fact]
        public void BuyCredits_UnpaidStoreAddsNoClient()
        {
            using (var s = new Session(prepare: p => p.SetPref("ClientCredits", "0")))
            {
                // With the credit preference seeded at 0, the Clients page shows the empty-credits
                // message, and adding a client asks to buy more.
                Assert.Contains("No new client credits. Add a client to get more.", s.OpenMenu("Clients"));
                Assert.Contains("You've used all your client credits. Add more?", s.AddClient("A"));
                // Dismissing the purchase prompt with back must leave the page usable, so a second
                // add asks again.
                Assert.DoesNotContain("(busy)", s.Send("back"));
                Assert.Contains("You've used all your client credits. Add more?", s.AddClient("A"));
                // The store has not been told to pay, so the purchase fails.
                Assert.Contains("Purchase was unsuccessful, please try again.", s.Send("tap Yes"));
                Assert.Contains("list: no rows", s.Send("tap Ok"));
                // The failed purchase adds no contact and leaves the credits at 0.
                Assert.Empty(s.Rows<Contact>());
                Assert.Equal("0", s.Pref("ClientCredits"));
            }
        }

        [Fact]
        public void BuyCredits_PaidPurchaseGivesTenCreditsAndOneIsSpent()
        {
            using (var s = new Session(prepare: p => p.SetPref("ClientCredits", "0")))
            {
                // Lets exactly one purchase succeed.
                Store.PayNextPurchases = 1;
                s.OpenMenu("Clients");
                s.AddClient("A");
                var screen = s.Send("tap Yes");
                Assert.Contains("row: A", screen);
                // The purchase adds 10 credits to the seeded 0, and adding A spends one, giving 9.
                Assert.Contains("New client credits: 9", screen);
                Assert.Equal("9", s.Pref("ClientCredits"));
                // The successful purchase records exactly one analytics event.
                Assert.Single(App.AnalyticsManager.Events);
            }
        }

        [Fact]
        public void EditClient_KeepsAPerMileRateAndStoresChanges()
        {
            // Stored distance rates are per kilometre (see JobEarned_ByRateType), so 1/1.60934 per
            // km shows as 1.00 in the $/mi editor.
            using (var s = new Session(prepare: p => Seed(p, Client("B", RateType.Distance, 1 / 1.60934m))))
            {
                s.OpenMenu("Clients");
                var editor = s.Send("tap B");
                Assert.Contains("Rate ($/mi):", editor);
                Assert.Contains("[Rate] entry \"1.00\"", editor);
                // Saving without changes and reopening must still show 1.00, so the per-mile
                // conversion does not drift on a round trip.
                s.Send("tap Save");
                Assert.Contains("[Rate] entry \"1.00\"", s.Send("tap B"));
                // A non-numeric rate blocks the save, and Ok returns to the editor.
                Assert.Contains("Please enter a rate", s.Send("type Rate abc", "tap Save"));
                Assert.Contains("== Client ==", s.Send("tap Ok"));
                // Switching to Hourly replaces the per-mile display; the rounding options and the
                // second address-book email are stored as chosen.
                s.Send("pick RateTypePicker Hourly", "type Rate 20.00", "toggle RoundUp", "pick Rounding Fifteen minutes", "pick EmailPicker b2@x.example", "tap Save");
                var b = s.Rows<Contact>().Single();
                Assert.Equal((RateType.Hourly, 20.00m, true, RateRoundingType.FifteenMinutes, "b2@x.example"), (b.RateType, b.Rate, b.RoundRateUp, b.RateRounding, b.Email));
                Assert.Contains("[Rate] entry \"20.00\"", s.Send("tap B"));
            }
        }

        [Fact]
        public void DeleteClient_RemovesItFromTheDatabase_AndItsJobsStillOpen()
        {
            // A is row 1 because it is seeded first, so the job belongs to A.
            using (var s = new Session(prepare: p => Seed(p, Client("A", RateType.Hourly, 20), Client("B", RateType.Job, 5), new Job { ContactId = 1, StartTime = DateTime.Now, Duration = 3600, RateType = RateType.Hourly, Rate = 20 })))
            {
                s.OpenMenu("Clients");
                // Holding a row offers its actions.
                Assert.Contains("-- actions: [Delete]", s.Send("hold A"));
                Assert.DoesNotContain("row: A", s.Send("tap Delete"));
                Assert.Equal(new[] { "B" }, s.Rows<Contact>().Select(c => c.DisplayName));
                Assert.DoesNotContain("row: A", s.Send("back", "menu", "tap Clients"));
                // The job survives the delete; with its contact gone, the Jobs list and the
                // Timesheet show it as Unknown, and its 3600 s show as 1.0 hrs.
                Assert.Contains("row: Unknown", s.Send("back", "menu", "tap Jobs"));
                Assert.Contains("row: Unknown | 1.0 | hrs", s.Send("back", "menu", "tap Timesheet"));
            }
        }

        [Fact]
        public void ChooseClient_TheButtonShowsTheChosenName()
        {
            using (var s = new Session(prepare: p => Seed(p, Client("B", RateType.Job, 5))))
            {
                // The Client button opens the Clients list as a picker, and picking a row returns
                // to the map.
                Assert.Contains("== Clients ==", s.Send("tap Client"));
                Assert.Contains("[ContactPicker] button \"Client: B\"", s.Send("tap B"));
            }
        }

        [Fact]
        public void TrackJob_SavesRouteCheckinsAndEarnings_DiscardSavesNothing()
        {
            // B is seeded first, so it is row 1, with $1/mi held as a per-km rate; A is row 2 and
            // earns 3600 per hour, which is 1 per second.
            using (var s = new Session(prepare: p => Seed(p, Client("B", RateType.Distance, 1 / 1.60934m), Client("A", RateType.Hourly, 3600))))
            {
                // Starting without a chosen client only shows a prompt.
                Assert.Contains("Please select a client", s.Send("gps 52.3702 4.8952", "tap Start Tracking"));
                s.Send("tap Ok", "tap Client", "tap B");
                Assert.Contains("== Werking for B ==", s.Send("tap Start Tracking"));
                // Moving 0.01 degrees north is about 1113 m (see
                // PositionUtils_DistanceHeadingOffsetAndPolyline), shown as 0.7 mi, and the 1.2 s
                // wait makes the elapsed time at least 1 s.
                var moving = s.Send("gps 52.3802 4.8952", "tap Check in", "wait 1.2");
                Assert.Contains("line: 52.37020,4.89520 52.38020,4.89520", moving);
                Assert.Contains("0.7 mi", moving);
                // The elapsed time sits on its own line as a whole number of seconds above zero.
                Assert.Matches(@"\n[1-9]\d* s\n", moving);
                var summary = s.Send("tap Stop Tracking");
                Assert.Contains("button \"Discard\"", summary);
                // 1.113 km × (1/1.60934) is about 0.692, shown as $0.69.
                Assert.Contains("$0.69", summary);
                // Once tracking stops, a later GPS fix is no longer added to the route.
                Assert.DoesNotContain("52.39020", s.Send("gps 52.3902 4.8952"));
                Assert.Contains("== Werk: $0.69 earned today ==", s.Send("tap Save"));
                var job = s.Rows<Job>().Single();
                Assert.InRange(job.Distance, 1110, 1114);
                Assert.InRange(job.Duration, 1.2, 10);
                Assert.Equal((1, RateType.Distance), (job.ContactId, job.RateType));
                var checkin = s.Rows<Checkin>().Single();
                Assert.Equal((job.Id, 1), (checkin.JobId, checkin.ContactId));
                // The route has the start and the moved fix; the third position is the check-in's,
                // stored with the same JobId.
                Assert.Equal(new[] { 52.3702, 52.3802, 52.3802 }, s.Rows<Position>().Where(p => p.JobId == job.Id).Select(p => p.Latitude));

                // Captures A's earnings from a job that starts and stops at once: the first dollar
                // amount directly above the Discard button.
                var earned = Regex.Match(s.Send("tap Client: B", "tap A", "tap Start Tracking", "tap Stop Tracking"), @"(\$[\d.]+)\nbutton ""Discard""").Groups[1].Value;
                // Discarding keeps today's total at the first job's $0.69 and stores no second
                // job.
                Assert.Contains("== Werk: $0.69 earned today ==", s.Send("tap Discard", "wait 2"));
                Assert.Contains($"\n{earned}\n", s.Send("tap Client: A", "back"));
                Assert.Single(s.Rows<Job>());
            }
        }

        [Fact]
        public void CheckIn_WithoutAJobIsStoredAtOnce()
        {
            using (var s = new Session(prepare: p => Seed(p, Client("B", RateType.Job, 5))))
            {
                // Checking in also needs a chosen client.
                Assert.Contains("Please select a client", s.Send("gps 52.3702 4.8952", "tap Check in"));
                s.Send("tap Ok", "tap Client", "tap B", "tap Check in");
                var checkin = s.Rows<Checkin>().Single();
                // Without a running job, the check-in is stored at once with no JobId, under B,
                // which is row 1.
                Assert.Equal((null, 1), (checkin.JobId, checkin.ContactId));
                // Its position row points back to the check-in and holds the last GPS fix.
                Assert.Equal(52.3702, s.Rows<Position>().Single(p => p.CheckinId == checkin.Id).Latitude);
                Assert.Contains("row: B", s.OpenMenu("Checkins"));
            }
        }

        [Fact]
        public void Jobs_NewestFirst_AndTheJobPageShowsRouteAndCheckins()
        {
            using (var s = new Session(prepare: p => Seed(p, Client("A", RateType.Hourly, 20), Client("B", RateType.Job, 5))))
            {
                // Jobs are added after the app has started, through the app's own Jobs class; the
                // Jobs list reads them when it is opened.
                var t = DateTimeOffset.Now.AddHours(-2);
                // 5400 s is 1.5 hrs, 8047 m is about 5.0 mi, and a flat Job rate earns $5.00
                // whatever the time and distance.
                var job = new Job { ContactId = 2, StartTime = t.LocalDateTime, Duration = 5400, Distance = 8047, RateType = RateType.Job, Rate = 5 };
                job.Positions.AddRange(new[] { At(52.37, 4.89, t), At(52.38, 4.90, t.AddMinutes(30)) });
                job.Checkins.Add(new Checkin { Position = At(52.372, 4.891, t.AddMinutes(10)) });
                new Welvenix.Werk.CrossPlatform.Database.Jobs().AddJob(job);
                new Welvenix.Werk.CrossPlatform.Database.Jobs().AddJob(new Job { ContactId = 1, StartTime = t.LocalDateTime.AddDays(-1), Duration = 3600, RateType = RateType.Hourly, Rate = 20 });

                var list = s.OpenMenu("Jobs");
                // Newest first: B's job from two hours ago comes before A's job from a day
                // earlier, which earns 1 h × $20.
                Assert.Matches(@"row: B \| [^|]+ \| 1\.5 hrs \| 5\.0 mi \| \$5\.00\s+row: A \| [^|]+ \| 1\.0 hrs \| 0\.0 mi \| \$20\.00", list);
                var page = s.Send("tap B");
                // The centre is the middle of the route's bounds, (52.37+52.38)/2 and
                // (4.89+4.90)/2; the check-in lies inside those bounds.
                Assert.Contains("map: centre 52.37500,4.89500 zoom 16.1", page);
                // The drawn line lists the route positions, then the check-in's position.
                Assert.Contains("line: 52.37000,4.89000 52.38000,4.90000 52.37200,4.89100", page);
                Assert.Contains("marker: 52.37200,4.89100", page);
                // Tapping the check-in row centres the map on it at a fixed zoom of 15.
                Assert.Contains("map: centre 52.37200,4.89100 zoom 15.0", s.Send("tap B"));
                Assert.Contains("== Job ==", s.Send("back", "tap A"));
            }
        }

        [Fact]
        public void Checkins_NewestFirst()
        {
            using (var s = new Session(prepare: p => Seed(p, Client("A", RateType.Job, 5), Client("B", RateType.Job, 5))))
            {
                var t = DateTimeOffset.Now;
                // Two check-ins for different clients, one hour apart, added after start-up.
                new Welvenix.Werk.CrossPlatform.Database.Checkins().AddCheckin(new Checkin { ContactId = 1, Position = At(1, 1, t.AddHours(-1)) });
                new Welvenix.Werk.CrossPlatform.Database.Checkins().AddCheckin(new Checkin { ContactId = 2, Position = At(1, 1, t) });
                // The date text in the pattern is replaced by t in the current culture's short
                // date format, so the test checks that B's newer row comes before A's.
                Assert.Matches(@"row: B \| 12/14/2026 [^\n]+\s+row: A \| ".Replace("12/14/2026", t.ToString("d")), s.OpenMenu("Checkins"));
            }
        }

        [Fact]
        public void Timesheet_TotalsPerClientForTheChosenRange()
        {
            // A has two jobs today, 5400 s + 1800 s = 2 h, at $20/h, giving $40, and 1609.34 m is
            // 1.0 mi; B has one flat $5 job last year.
            using (var s = new Session(prepare: p => Seed(p, Client("A", RateType.Hourly, 20), Client("B", RateType.Job, 5),
                new Job { ContactId = 1, StartTime = DateTime.Today, Duration = 5400, Distance = 1609.34, RateType = RateType.Hourly, Rate = 20 },
                new Job { ContactId = 1, StartTime = DateTime.Today, Duration = 1800, RateType = RateType.Hourly, Rate = 20 },
                new Job { ContactId = 2, StartTime = new DateTime(DateTime.Today.Year - 1, 6, 1), Duration = 3600, RateType = RateType.Job, Rate = 5 })))
            {
                var week = s.OpenMenu("Timesheet");
                // The range shown on opening includes today and excludes last year.
                Assert.Contains("row: A | 2.0 | hrs | 1.0 | mi | $40.00", week);
                Assert.DoesNotContain("row: B", week);
                var lastYear = s.Send("pick RangePicker Last year");
                Assert.Contains("row: B | 1.0 | hrs | 0.0 | mi | $5.00", lastYear);
                Assert.DoesNotContain("row: A", lastYear);
            }
        }

        [Fact]
        public void About_ShowsTheAppsPage()
        {
            using (var s = new Session())
                Assert.Contains("Werk is for people paid by the hour, the job or the distance.", s.OpenMenu("About"));
        }

        [Fact]
        public void BackgroundAndBack_StoreAndAnalyticsFollow()
        {
            using (var s = new Session())
            {
                // The analytics session is active as soon as the app starts.
                Assert.True(App.AnalyticsManager.SessionActive);
                s.Send("sleep");
                // Going to the background disconnects the store once and ends the analytics
                // session.
                Assert.Equal((1, false, false), (Store.Disconnections, App.AnalyticsManager.SessionActive, App.InAppBilling.IsConnected));
                s.Send("resume");
                // Resuming reconnects; the count of 2 includes the connection made at start-up.
                Assert.Equal((2, true, true), (Store.Connections, App.AnalyticsManager.SessionActive, App.InAppBilling.IsConnected));
            }
        }
    }
}
