using Android.Runtime;

namespace Mapbox.Location {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/interface[@name='LocationListener']"
	[Register ("com/mapbox/mapboxsdk/location/LocationListener", "", "Mapbox.Location.ILocationListenerInvoker")]
	public interface ILocationListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/interface[@name='LocationListener']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler:Mapbox.Location.ILocationListenerInvoker, MapboxSDK.Android")]
		void OnLocationChanged (global::Android.Locations.Location location);

	}

}
