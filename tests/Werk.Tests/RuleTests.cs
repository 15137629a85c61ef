/*
 * Checks the rules the app's jobs rest on: geodesic math and polyline coding in PositionUtils,
 * earnings per rate type, growth of map bounds, unit switching in distance and time texts, rate
 * conversion across cultures, timesheet date ranges, and how the Jobs and Checkins database
 * classes link positions and check-ins. Some tests call these classes directly with no app
 * running. Others start a Session so that the database file, culture and UI thread are set up, and
 * then read rows back through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welvenix.Werk.CrossPlatform;
using Welvenix.Werk.CrossPlatform.Controls;
using Welvenix.Werk.CrossPlatform.Database;
using Welvenix.Werk.CrossPlatform.Pages.ViewModels;
using Welvenix.Werk.CrossPlatform.Views;
using Xunit;
using GeoPosition = Plugin.Geolocator.Abstractions.Position;

namespace Werk.Tests
{
    /// <summary>
    /// The rules the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds the geolocator plugin's position type, which PositionUtils takes, as distinct
        /// from the app's stored Position.
        /// </summary>
        static GeoPosition Geo(double lat, double lng) => new GeoPosition { Latitude = lat, Longitude = lng };

        [Fact]
        public void PositionUtils_DistanceHeadingOffsetAndPolyline()
        {
            // 0.01 degrees of latitude is 1113.19 m to two decimals.
            Assert.Equal(1113.19, PositionUtils.Distance(Geo(52.37, 4.89), Geo(52.38, 4.89)), 2);
            Assert.Equal(90, PositionUtils.Heading(Geo(0, 0), Geo(0, 1)), 6);
            // Legs heading 350 and 10 degrees average to north, not south.
            var p = Geo(0, 0.1);
            // Two 1000 m legs, heading 350 and then 10 degrees.
            var c = PositionUtils.AddDistanceInDirection(p, 1000, PositionUtils.ToRadian(350));
            var n = PositionUtils.AddDistanceInDirection(c, 1000, PositionUtils.ToRadian(10));
            // The average is rounded and taken mod 360, so a result of 360 also counts as north.
            Assert.Equal(0, Math.Round(PositionUtils.Heading(p, c, n), 6) % 360);
            var east = PositionUtils.AddDistanceInDirection(Geo(52, 5), 1000, Math.PI / 2);
            // Walking 1000 m east and measuring back must give 1000 m to six decimals.
            Assert.Equal(1000, PositionUtils.Distance(Geo(52, 5), east), 6);
            // An eastward heading at 52 degrees north is checked only to a whole degree.
            Assert.Equal(90, PositionUtils.Heading(Geo(52, 5), east), 0);

            var path = new List<GeoPosition> { Geo(38.5, -120.2), Geo(40.7, -120.95), Geo(43.252, -126.453) };
            // Encodes from index 0 for all three points.
            var encoded = PositionUtils.PolylineEncode(path, 0, path.Count);
            Assert.Equal("_p~iF~ps|U_ulLnnqC_mqNvxq`@", encoded);
            // Points are compared at five decimals, because decoding does not give back the exact
            // doubles.
            IEnumerable<(double, double)> Points(IEnumerable<GeoPosition> ps) => ps.Select(x => (Math.Round(x.Latitude, 5), Math.Round(x.Longitude, 5)));
            Assert.Equal(Points(path), Points(PositionUtils.PolylineDecode(encoded)));
            // Offset 1 with count 2 encodes only the last two points.
            Assert.Equal(Points(path.Skip(1)), Points(PositionUtils.PolylineDecode(PositionUtils.PolylineEncode(path, 1, 2))));
        }

        [Fact]
        public void JobEarned_ByRateType()
        {
            // Hourly: 5400 s is 1.5 h × 20 = 30, and the distance is ignored.
            Assert.Equal(30m, new Job { RateType = RateType.Hourly, Rate = 20, Duration = 5400, Distance = 9999 }.Earned);
            // Distance: the rate is per km, so 2.5 km × 2 = 5, and the duration is ignored.
            Assert.Equal(5m, new Job { RateType = RateType.Distance, Rate = 2, Distance = 2500, Duration = 9999 }.Earned);
            // Job: a flat 7, whatever the time or distance.
            Assert.Equal(7m, new Job { RateType = RateType.Job, Rate = 7, Duration = 5400, Distance = 2500 }.Earned);
        }

        [Fact]
        public void BoundsInclude_GrowsOneEdgePerAxis_AndLeavesTheCornersGiven()
        {
            var high = new Position { Latitude = 10, Longitude = 20 };
            var b = new Bounds(high, new Position { Latitude = 5, Longitude = 15 });
            // Latitude 12 raises High's latitude and longitude 10 lowers Low's longitude; the
            // other edges stay.
            b.Include(new Position { Latitude = 12, Longitude = 10 });
            // Latitude 3 lowers Low's latitude and longitude 25 raises High's longitude, giving
            // (12, 25, 3, 10).
            b.Include(new Position { Latitude = 3, Longitude = 25 });
            Assert.Equal((12, 25, 3, 10), (b.High.Latitude, b.High.Longitude, b.Low.Latitude, b.Low.Longitude));
            // Growing the bounds leaves the position passed to the constructor unchanged.
            Assert.Equal((10, 20), (high.Latitude, high.Longitude));
        }

        /// <summary>
        /// Sets an origin while not tracking, then turns tracking on and moves north; the expected
        /// texts show that each call reports only its own step, not a running sum.
        /// </summary>
        static string Tracked(MapViewModel vm, double metres)
        {
            vm.Tracking = false;
            vm.UpdatePosition(Geo(0, 0));
            vm.Tracking = true;
            // The requested metres are scaled by PositionUtils.Radius over the fixed constant
            // before the offset is applied.
            vm.UpdatePosition(PositionUtils.AddDistanceInDirection(Geo(0, 0), metres * PositionUtils.Radius / 6371008.8, 0));
            return vm.DistanceTracked;
        }

        static string[] Summary(double metres, double seconds)
        {
            // Builds the summary view for a job and collects the text of every label under it.
            var view = new JobCompletedView(new Job { Client = new Contact { DisplayName = "A" }, Distance = metres, Duration = seconds });
            return view.Descendants().OfType<Xamarin.Forms.Label>().Select(l => l.Text).ToArray();
        }

        [Fact]
        public void DistanceAndTimeTexts_SwitchUnitsAtTheirThresholds()
        {
            using (var s = new Session())
            {
                // The view model and the views are built on the phone's looper thread.
                s.Phone.Looper.Invoke(() =>
                {
                    var vm = new MapViewModel { SelectedContact = new Contact { RateType = RateType.Distance, Rate = 1 } };
                    App.Units = Units.Standard;
                    // Standard units: 100 m is 328 ft, 1000 m is 0.62 mi shown with one decimal,
                    // and 20000 m is 12.4 mi shown as a whole 12.
                    Assert.Equal(new[] { "328 ft", "0.6 mi", "12 mi" }, new[] { 100, 1000, 20000.0 }.Select(m => Tracked(vm, m)));
                    Assert.Contains("1.0 mi", Summary(1609, 0));
                    Assert.Contains("492 ft", Summary(150, 0));
                    App.Units = Units.Metric;
                    // Metric: 100 m stays in metres, 501 m is 0.5 km, and 12000 m is shown as a
                    // whole 12 km.
                    Assert.Equal(new[] { "100 m", "0.5 km", "12 km" }, new[] { 100, 501, 12000.0 }.Select(m => Tracked(vm, m)));
                    Assert.Contains("1.6 km", Summary(1609, 0));
                    Assert.Contains("499 m", Summary(499, 0));
                    Assert.Contains("12 km", Summary(12000, 0));
                    // Durations drop the smallest unit once hours appear: 3725 s is 1 h 2 m, not 1
                    // h 2 m 5 s.
                    Assert.Contains("1 h 2 m", Summary(0, 3725));
                    Assert.Contains("2 m 5 s", Summary(0, 125));
                    Assert.Contains("0 s", Summary(0, 0));
                    // Stops tracking before the session ends.
                    vm.Tracking = false;
                });
            }
        }

        [Fact]
        public void RateConversion_PerMileRateSurvivesSaving_AndEarnsPerMile()
        {
            using (var s = new Session())
            {
                s.OpenMenu("Clients");
                // A per-mile rate of 1.00 is typed in the US culture.
                s.AddClient("B", "pick RateTypePicker Distance", "type Rate 1.00");
                Assert.Contains("[Rate] entry \"1.00\"", s.Send("tap B"));
                var rate = s.Rows<Contact>().Single().Rate;
                // The stored value earns $1.00 over 1609.344 m, one mile.
                Assert.Equal(1.00m, Math.Round(new Job { RateType = RateType.Distance, Rate = rate, Distance = 1609.344 }.Earned, 2));
                s.Send("tap Save");
                // Re-saving unchanged keeps the stored decimal exactly.
                Assert.Equal(rate, s.Rows<Contact>().Single().Rate);
            }
            using (var s = new Session("nl-NL"))
            {
                s.OpenMenu("Clients");
                // The Dutch culture uses a comma as its decimal separator, and the value is stored
                // as exactly 1.00.
                s.AddClient("B", "pick RateTypePicker Distance", "type Rate 1,00");
                Assert.Equal(1.00m, s.Rows<Contact>().Single().Rate);
                s.Send("tap B", "tap Save");
                Assert.Equal(1.00m, s.Rows<Contact>().Single().Rate);
            }
        }

        [Fact]
        public void TimesheetRanges_WeekMonthAndYearBoundaries()
        {
            var today = DateTime.Today;
            // Steps back to Monday; on a Sunday, (0-1+7)%7 = 6 days, and on a Wednesday, 2.
            var weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7));
            // The first day of this month.
            var monthStart = today.AddDays(1 - today.Day);
            // Each job sits one minute to one side of a range edge, and ContactIds 1 to 5 are the
            // contacts A to E seeded below in Names order.
            var jobs = new[]
            {
                new Job { ContactId = 1, StartTime = weekStart.AddMinutes(1) },
                new Job { ContactId = 2, StartTime = weekStart.AddMinutes(-1) },
                new Job { ContactId = 3, StartTime = monthStart.AddMonths(-1).AddMinutes(1) },
                new Job { ContactId = 4, StartTime = new DateTime(today.Year - 1, 1, 1, 0, 1, 0) },
                new Job { ContactId = 5, StartTime = new DateTime(today.Year, 1, 1, 0, 1, 0) },
            };
            // The British culture is used for the ranges, and its weeks start on Monday, matching
            // weekStart.
            using (var s = new Session("en-GB", p =>
            {
                using (var db = p.Db())
                {
                    db.CreateTable<Contact>();
                    db.CreateTable<Job>();
                    foreach (var n in Session.Names)
                        db.Insert(new Contact { DisplayName = n });
                    db.InsertAll(jobs);
                }
            }))
            {
                // Picks a range and returns the sorted first letters of the client rows shown.
                string Range(string name) => string.Join(",", System.Text.RegularExpressions.Regex.Matches(s.Send("pick RangePicker " + name), @"row: (\w)").Select(m => m.Groups[1].Value).OrderBy(x => x));
                s.OpenMenu("Timesheet");
                Assert.Equal("A", Range("This week"));
                Assert.Contains("B", Range("Last week"));
                Assert.DoesNotContain("A", Range("Last week"));
                Assert.Contains("C", Range("Last month"));
                Assert.DoesNotContain("C", Range("This month"));
                Assert.Equal("D", Range("Last year"));
                Assert.Equal("A,B,C,D,E", Range("All time"));
            }
        }

        /// <summary>
        /// A stored position identified by its latitude, with an optional preset Id.
        /// </summary>
        static Position At(double lat, int? id = null) => new Position { Latitude = lat, Longitude = 1, Id = id };

        [Fact]
        public void Database_InsertRulesAndInclusiveRange()
        {
            using (var s = new Session())
            {
                var jobs = new Jobs();
                var job = new Job { ContactId = 7, StartTime = new DateTime(2026, 1, 1) };
                // A route position whose Id is already set is still stored.
                job.Positions.AddRange(new[] { At(1), At(2, 99) });
                // A check-in copies the job's ContactId of 7.
                job.Checkins.Add(new Checkin { Position = At(3) });
                // A check-in whose position already has an Id gets no new position row, so
                // latitude 4 is missing below.
                job.Checkins.Add(new Checkin { Position = At(4, 98) });
                jobs.AddJob(job);

                var rows = s.Rows<Position>();
                Assert.Equal(new double[] { 1, 2, 3 }, rows.Select(p => p.Latitude));
                Assert.All(rows, p => Assert.Equal(job.Id, p.JobId));
                var checkins = s.Rows<Checkin>();
                Assert.All(checkins, c => Assert.Equal((job.Id, 7), (c.JobId, c.ContactId)));
                // The position from the first check-in points back to it.
                Assert.Equal(checkins[0].Id, rows[2].CheckinId);

                job.Positions.Add(At(5));
                job.Checkins.Add(new Checkin { ContactId = 1, Position = At(6) });
                // UpdateJob stores only what is new: positions 5 and 6 are added, and 1 to 3 are
                // not written again.
                jobs.UpdateJob(job);
                Assert.Equal(new double[] { 1, 2, 3, 5, 6 }, s.Rows<Position>().Select(p => p.Latitude));
                // A new check-in takes the job's ContactId, which replaces the 1 it was given.
                Assert.Equal(7, s.Rows<Checkin>().Last().ContactId);

                var alone = new Checkin { ContactId = 2, Position = At(8) };
                new Checkins().AddCheckin(alone);
                new Checkins().AddCheckin(new Checkin { ContactId = 2, Position = At(9, 97) });
                // A check-in added on its own gets its position stored and linked to it.
                Assert.Equal(alone.Id, s.Rows<Position>().Single(p => p.Latitude == 8).CheckinId);
                // A position that already has an Id is skipped here too.
                Assert.DoesNotContain(s.Rows<Position>(), p => p.Latitude == 9);

                jobs.AddJob(new Job { StartTime = new DateTime(2026, 1, 2) });
                jobs.AddJob(new Job { StartTime = new DateTime(2026, 1, 2).AddTicks(1) });
                // The end of the range is inclusive: the job at the end instant counts and the one
                // a tick later does not, so 2 jobs match, with the first job at the start instant.
                Assert.Equal(2, jobs.GetJobs(new DateTime(2026, 1, 1), new DateTime(2026, 1, 2)).Count);
            }
        }
    }
}
