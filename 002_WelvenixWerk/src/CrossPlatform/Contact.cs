/*
 * SQLite row for the Contacts table: identity and contact details with MaxLength column limits,
 * plus per-contact billing settings (rate type, rounding, amount). Id is nullable, so it has no
 * value until the row is inserted.
 */
using SQLite;

namespace Welvenix.Werk.CrossPlatform
{
	[Table("Contacts")]
	public class Contact
	{
		#region DB Model
		[PrimaryKey, AutoIncrement, Column("_id")]
		public int? Id { get; set; }

		[MaxLength(255)]
		public string OsId { get; set; }
		[MaxLength(255)]
		public string Email { get; set; }
		[MaxLength(255)]
		public string DisplayName { get; set; }
		[MaxLength(1024)]
		public string Address { get; set; }
		[MaxLength(80)]
		public string Phone { get; set; }
		#endregion

		#region Rate
		public RateType RateType { get; set; }
		public bool RoundRateUp { get; set; }
		public RateRoundingType RateRounding { get; set; }
		public decimal Rate { get; set; }
		#endregion
	}
}
