/*
 * Shared color palette as hex values, for primary tones, text, accent and divider, plus the Google
 * Play license key string. All are static fields read without an instance, and since they aren't
 * readonly they can be reassigned.
 */
using Xamarin.Forms;

using Welvenix.Werk.CrossPlatform.Services;

namespace Welvenix.Werk.CrossPlatform
{
	public class Constants
	{
		public Constants ()
		{
		}

        public static Color Primary = Color.FromHex("#F44336");
        public static Color PrimaryDark = Color.FromHex("#D32F2F");
        public static Color PrimaryLight = Color.FromHex("#FFCDD2");

        public static Color TextIcons = Color.FromHex("#FFFFFF");
        public static Color Accent = Color.FromHex("#9E9E9E");

        public static Color PrimaryText = Color.FromHex("#212121");
        public static Color SecondaryText = Color.FromHex("#727272");
        public static Color Divider = Color.FromHex("#B6B6B6");

        public static string GooglePlayStoreLicenseKey = @"YOUR_GOOGLE_PLAY_LICENSE_KEY";
    }
}
