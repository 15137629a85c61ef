/*
 * SQLite row for the Jobs table: one trip for a contact with its distance, duration, start time
 * and a copy of the rate settings. Client, Positions and Checkins are kept in memory only.
 */
using SQLite;
using System;
using System.Collections.Generic;

namespace Welvenix.Werk.CrossPlatform
{
	[Table("Jobs")]
	public class Job
	{
		public Job ()
		{
			Checkins = new List<Checkin>();
			Positions = new List<Position>();
		}

		#region DB Model

		[PrimaryKey, AutoIncrement, Column("_id")]
		public int Id { get; set; }

		[Ignore]
        public Contact Client { get; set; }
		public int ContactId { get; set; }
		public double Distance { get; set; }
		public double Duration { get; set; }
		public DateTime StartTime { get; set; }

		[Ignore]
		public List<Position> Positions { get; set; }
		[Ignore]
		public List<Checkin> Checkins { get; set; }
		#endregion

		#region Convenience
		public RateType RateType { get; set; }
		public decimal Rate { get; set; }
		public RateRoundingType RoundingType { get; set; }
		public bool RoundUp { get; set; }

		[Ignore]
		public decimal Earned {
			get {
				// Hourly jobs bill Duration seconds divided by 3600, distance jobs bill Distance
				// meters divided by 1000, and other types bill Rate once; for example, 5400 s at
				// 20 gives 30. The rounding settings aren't applied.
				return (decimal)((this.RateType == RateType.Hourly) ? (this.Duration / 60d / 60d) : ((this.RateType == RateType.Distance) ? (this.Distance / 1000d) : 1d)) * this.Rate;
			}
		}
		#endregion
	}
}
