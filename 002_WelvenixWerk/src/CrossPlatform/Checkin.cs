/*
 * SQLite row for the Checkins table, linked to a contact and a job through ContactId and JobId;
 * Position and Client are not stored as columns.
 */
using SQLite;

namespace Welvenix.Werk.CrossPlatform
{
	[Table("Checkins")]
	public class Checkin
	{
		#region DB Model
		[PrimaryKey, AutoIncrement, Column("_id")]
		public int? Id { get; set; }
		#endregion

		#region Join Objects
		[Ignore]
		public Position Position { get; set; }
		[Ignore]
		public Contact Client { get; set; }
		#endregion

		#region Foreign Keys
		public int? ContactId { get; set; }
		public int? JobId { get; set; }
		#endregion
	}
}
