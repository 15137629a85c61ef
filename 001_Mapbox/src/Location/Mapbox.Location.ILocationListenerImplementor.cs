/*
 * Turns the Java listener callback into a managed .NET event. The constructor creates the matching
 * Java object through its no-argument constructor and remembers the sender. Each callback then
 * raises Handler with that sender and the location wrapped in LocationEventArgs.
 */
using System;
using Android.Runtime;

namespace Mapbox.Location {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/interface[@name='LocationListener']"
	[global::Android.Runtime.Register ("mono/com/mapbox/mapboxsdk/location/LocationListenerImplementor")]
	sealed class ILocationListenerImplementor : global::Java.Lang.Object, ILocationListener {

		object sender;

		public ILocationListenerImplementor (object sender) : 
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/mapbox/mapboxsdk/location/LocationListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle,
				"()V");
			this.sender = sender;
		}

		public EventHandler<LocationEventArgs> Handler;

		public void OnLocationChanged (global::Android.Locations.Location location)
		{
			// Copying the delegate to a local first means a subscriber removed between the null
			// check and the call cannot cause a null invocation.
			EventHandler<LocationEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new LocationEventArgs (location));
		}

		/// <summary>
		/// True when no subscriber is attached.
		/// </summary>
		internal static bool __IsEmpty (ILocationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
	public class LocationEventArgs : global::System.EventArgs {

		public LocationEventArgs (global::Android.Locations.Location location)
		{
			this.location = location;
		}

		global::Android.Locations.Location location;
		public global::Android.Locations.Location Location {
			get { return location; }
		}
	}
}
