/*
 * Wraps a Java object that implements the LocationListener interface, so managed code can hold it
 * as ILocationListener. It also routes Java calls to onLocationChanged back into managed code.
 * Construction first checks the handle's Java type, then keeps a global reference to the object's
 * own class, which ThresholdClass exposes and Dispose releases. The static callback path rebuilds
 * the managed peer and the location from raw JNI handles and forwards the call.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Mapbox.Location {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/interface[@name='LocationListener']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/location/LocationListener", DoNotGenerateAcw=true)]
	internal partial class ILocationListenerInvoker : Java.Lang.Object, ILocationListener {

		IntPtr class_ref;

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/mapbox/mapboxsdk/location/LocationListener");

		public ILocationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current JNI frame. It is
			// promoted to a global reference that lasts as long as the wrapper, and the local one
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public static new ILocationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ILocationListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. A mismatched object therefore
			// throws InvalidCastException naming its actual Java class instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.mapbox.mapboxsdk.location.LocationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete keeps a second Dispose from deleting the same
			// global reference again.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILocationListenerInvoker); }
		}

		IntPtr id_onLocationChanged_Landroid_location_Location_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/interface[@name='LocationListener']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			// The delegate is built once and kept in a static, so the same callback is handed out
			// each time. The interface's Register attribute names this method and this class, so
			// renaming either breaks registration.
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			// Both handles belong to the calling JNI frame, hence DoNotTransfer: the wrappers must
			// not delete them.
			global::Mapbox.Location.ILocationListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.ILocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (location);
		}
#pragma warning restore 0169
	}
}
