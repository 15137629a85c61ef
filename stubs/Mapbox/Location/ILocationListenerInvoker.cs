// Stand-in for the rest of the map SDK's generated binding (the other half of the partial class in
// src/): the call goes through JNIEnv to the SDK's Java side (a LocationListener), which no machine
// here has, so it does nothing.
using System;
using Android.Runtime;

namespace Mapbox.Location
{
	internal partial class ILocationListenerInvoker
	{
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public unsafe void OnLocationChanged (global::Android.Locations.Location location)
		{
			if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
			IntPtr native_location = JNIEnv.ToLocalJniHandle (location);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_location);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLocationChanged_Landroid_location_Location_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_location);
			}
		}
	}
}
