/*
 * Extends the geolocator plugin's position with SQLite keys, so fixes can be stored in the
 * Position table and tied to a job or a check-in. The copy constructor copies the eight location
 * fields and leaves Id, JobId and CheckinId null.
 */
using SQLite;
using Position = Plugin.Geolocator.Abstractions.Position;

namespace Welvenix.Werk.CrossPlatform
{
    [Table("Position")]
    public class Position : Plugin.Geolocator.Abstractions.Position
    {
        public Position()
        {
        }

        public Position(Plugin.Geolocator.Abstractions.Position p) : base()
        {
            this.Accuracy = p.Accuracy;
            this.Altitude = p.Altitude;
            this.AltitudeAccuracy = p.AltitudeAccuracy;
            this.Heading = p.Heading;
            this.Latitude = p.Latitude;
            this.Longitude = p.Longitude;
            this.Speed = p.Speed;
            this.Timestamp = p.Timestamp;
        }

        #region DB Model
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int? Id { set; get; }

        public int? JobId { set; get; }
        public int? CheckinId { set; get; }
        #endregion
    }
}
