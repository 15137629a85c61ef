/*
 * Registers an IBaseUrl for Xamarin.Forms DependencyService that points web content at Android's
 * bundled asset folder.
 */
[assembly: Xamarin.Forms.Dependency(typeof(Welvenix.Werk.Droid.LocalFileBaseUrl))]

namespace Welvenix.Werk.Droid
{
	public class LocalFileBaseUrl : CrossPlatform.Services.IBaseUrl
	{
		public string Get() => "file:///android_asset/";
	}
}
