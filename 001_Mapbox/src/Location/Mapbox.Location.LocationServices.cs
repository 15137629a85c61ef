/*
 * Binds the Java LocationServices class, so C# can query GPS state and the last known location,
 * toggle GPS, and add or remove location listeners. It also lets managed subclasses override those
 * members for Java callers. Every instance member pairs an outgoing call with an incoming n_
 * callback. The outgoing call caches its JNI method ID in a static, turns reference arguments into
 * local references and frees them afterwards. The n_ callback rebuilds managed objects from JNI
 * handles and calls the virtual member. When the instance is a managed subclass, outgoing calls go
 * nonvirtually to ThresholdClass, so the Java implementation runs instead of re-entering the
 * override.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Java.Lang;

namespace Mapbox.Location {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/location/LocationServices", DoNotGenerateAcw=true)]
	public class LocationServices : global::Java.Lang.Object, global::Mapbox.Mapzen.Lost.Api.ILocationListener {
		
		/// <summary>
		/// Filled on the first read of class_ref and reused afterwards; every method ID here is
		/// resolved against it.
		/// </summary>
		internal	static	IntPtr	java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mapbox/mapboxsdk/location/LocationServices", ref java_class_handle);
			}
		}

		/// <summary>
		/// Fixed to the Java LocationServices class rather than the instance's runtime class.
		/// Nonvirtual calls made for a subclass therefore reach the Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares this with the runtime type. An exact match means no managed
		/// override exists, so a plain virtual JNI call is safe to use.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LocationServices); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='isGPSEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsGPSEnabled {
			[Register ("isGPSEnabled", "()Z", "GetIsGPSEnabledHandler")]
			get {
				const string __id = "isGPSEnabled.()Z";
				// On first use this resolves the zero-argument, boolean-returning isGPSEnabled and
				// keeps the ID for all instances.
				if (id_isGPSEnabled == IntPtr.Zero)
					id_isGPSEnabled = JNIEnv.GetMethodID (class_ref, "isGPSEnabled", "()Z");
				try {
					// For a managed subclass, a virtual call would let Java dispatch back into the
					// override through n_IsGPSEnabled and recurse, so the call is made
					// nonvirtually. That branch looks up its method ID on every call instead of
					// using the cache.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isGPSEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isGPSEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Marshalling delegate, null until GetIsGPSEnabledHandler first runs.
		/// </summary>
		static Delegate cb_isGPSEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute. The delegate is wrapped by
		/// JNINativeWrapper once and then returned from cb_isGPSEnabled on every later request.
		/// </summary>
		static Delegate GetIsGPSEnabledHandler ()
		{
			if (cb_isGPSEnabled == null)
				cb_isGPSEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGPSEnabled);
			return cb_isGPSEnabled;
		}

		/// <summary>
		/// Java's entry into an overriding managed subclass. The peer is found from native__this
		/// without taking ownership, and its property value is returned to Java.
		/// </summary>
		static bool n_IsGPSEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Location.LocationServices __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGPSEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared method ID; IntPtr.Zero until the first call resolves it.
		/// </summary>
		static IntPtr id_isGPSEnabled;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='getLastLocation' and count(parameter)=0]"
		public virtual unsafe global::Android.Locations.Location LastLocation {
			[Register ("getLastLocation", "()Landroid/location/Location;", "GetGetLastLocationHandler")]
			get {
				const string __id = "getLastLocation.()Landroid/location/Location;";
				if (id_getLastLocation == IntPtr.Zero)
					id_getLastLocation = JNIEnv.GetMethodID (class_ref, "getLastLocation", "()Landroid/location/Location;");
				try {
					// The Location comes back as a local reference. TransferLocalRef hands it to
					// the managed wrapper, which then owns and releases it.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallObjectMethod (Handle, id_getLastLocation), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastLocation", "()Landroid/location/Location;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLastLocation;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getLastLocation, caching its delegate in cb_getLastLocation in the same
		/// way.
		/// </summary>
		static Delegate GetGetLastLocationHandler ()
		{
			if (cb_getLastLocation == null)
				cb_getLastLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastLocation);
			return cb_getLastLocation;
		}

		static IntPtr n_GetLastLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Location.LocationServices __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a JNI reference back, so the managed Location is converted into a new
			// local reference that passes to the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.LastLocation);
		}
#pragma warning restore 0169

		static IntPtr id_getLastLocation;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='addLocationListener' and count(parameter)=1 and parameter[1][@type='com.mapbox.mapboxsdk.location.LocationListener']]"
		[Register ("addLocationListener", "(Lcom/mapbox/mapboxsdk/location/LocationListener;)V", "GetAddLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_Handler")]
		public virtual unsafe void AddLocationListener (global::Mapbox.Location.ILocationListener locationListener)
		{
			const string __id = "addLocationListener.(Lcom/mapbox/mapboxsdk/location/LocationListener;)V";
			// Resolved once for addLocationListener and reused by every instance.
			if (id_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ == IntPtr.Zero)
				id_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ = JNIEnv.GetMethodID (class_ref, "addLocationListener", "(Lcom/mapbox/mapboxsdk/location/LocationListener;)V");
			// The listener becomes a local JNI reference for this call only. The finally block
			// deletes it whether the Java call returns or throws; if Java keeps the listener, it
			// holds its own reference.
			IntPtr native_locationListener = JNIEnv.ToLocalJniHandle (locationListener);
			try {
				// A single JValue on the stack carries the one argument and lives only for this
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_locationListener);
				// Same exact-type test as IsGPSEnabled: a subclass calls the Java method
				// nonvirtually, so the call is not dispatched back into its override.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addLocationListener", "(Lcom/mapbox/mapboxsdk/location/LocationListener;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_locationListener);
			}
		}

		static Delegate cb_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_;
#pragma warning disable 0169
		static Delegate GetAddLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_Handler ()
		{
			if (cb_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ == null)
				cb_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_);
			return cb_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_;
		}

		static void n_AddLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locationListener)
		{
			global::Mapbox.Location.LocationServices __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming handle is resolved to an ILocationListener. For an object implemented
			// in Java, the interface's registration leads to ILocationListenerInvoker.
			global::Mapbox.Location.ILocationListener locationListener = global::Java.Lang.Object.GetObject<global::Mapbox.Location.ILocationListener> (native_locationListener, JniHandleOwnership.DoNotTransfer);
			__this.AddLocationListener (locationListener);
		}
#pragma warning restore 0169

		static IntPtr id_addLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='getLocationServices' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public new static unsafe global::Mapbox.Location.LocationServices GetLocationServices (global::Android.Content.Context context)
		{
			const string __id = "getLocationServices.(Landroid/content/Context;)Lcom/mapbox/mapboxsdk/location/LocationServices;";
			// getLocationServices is static, so its ID comes from GetStaticMethodID. The call
			// below goes straight to class_ref, with no virtual or nonvirtual choice.
			if (id_getLocationServices_Landroid_content_Context_ == IntPtr.Zero)
				id_getLocationServices_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getLocationServices", "(Landroid/content/Context;)Lcom/mapbox/mapboxsdk/location/LocationServices;");
			// The Context reference is freed in the finally block once the Java call has returned
			// or thrown.
			IntPtr native_context = JNIEnv.ToLocalJniHandle (context);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_context);
				IntPtr __rm = JNIEnv.CallStaticObjectMethod  (class_ref, id_getLocationServices_Landroid_content_Context_, __args);
				// The returned local reference is wrapped as LocationServices, and the wrapper
				// takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (__rm, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_context);
			}
		}

		static IntPtr id_getLocationServices_Landroid_content_Context_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnLocationChanged (global::Android.Locations.Location location)
		{
			const string __id = "onLocationChanged.(Landroid/location/Location;)V";
			// onLocationChanged is the Lost listener method this class implements. Calling it here
			// passes a location into the Java object.
			if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
			// Same local-reference handling as AddLocationListener, released in the finally block
			// below.
			IntPtr native_location = JNIEnv.ToLocalJniHandle (location);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_location);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onLocationChanged_Landroid_location_Location_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLocationChanged", "(Landroid/location/Location;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_location);
			}
		}

		static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// Runs when Java delivers a location to a managed subclass. Both handles are borrowed from
		/// the Java caller, hence DoNotTransfer.
		/// </summary>
		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::Mapbox.Location.LocationServices __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (location);
		}
#pragma warning restore 0169

		static IntPtr id_onLocationChanged_Landroid_location_Location_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='removeLocationListener' and count(parameter)=1 and parameter[1][@type='com.mapbox.mapboxsdk.location.LocationListener']]"
		[Register ("removeLocationListener", "(Lcom/mapbox/mapboxsdk/location/LocationListener;)Z", "GetRemoveLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_Handler")]
		public virtual unsafe bool RemoveLocationListener (global::Mapbox.Location.ILocationListener locationListener)
		{
			const string __id = "removeLocationListener.(Lcom/mapbox/mapboxsdk/location/LocationListener;)Z";
			// The trailing Z in the signature marks a boolean return, which is why the Boolean
			// call variants are used below.
			if (id_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ == IntPtr.Zero)
				id_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ = JNIEnv.GetMethodID (class_ref, "removeLocationListener", "(Lcom/mapbox/mapboxsdk/location/LocationListener;)Z");
			IntPtr native_locationListener = JNIEnv.ToLocalJniHandle (locationListener);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_locationListener);
				// Both branches write the Java result here. The finally block still frees the
				// listener reference before the value reaches the caller.
				bool __rm;
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod (Handle, id_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeLocationListener", "(Lcom/mapbox/mapboxsdk/location/LocationListener;)Z"), __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_locationListener);
			}
		}

		static Delegate cb_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_;
#pragma warning disable 0169
		static Delegate GetRemoveLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_Handler ()
		{
			if (cb_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ == null)
				cb_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_);
			return cb_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_;
		}

		/// <summary>
		/// The boolean from the managed override is handed back to Java unchanged.
		/// </summary>
		static bool n_RemoveLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locationListener)
		{
			global::Mapbox.Location.LocationServices __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Mapbox.Location.ILocationListener locationListener = global::Java.Lang.Object.GetObject<global::Mapbox.Location.ILocationListener> (native_locationListener, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveLocationListener (locationListener);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_removeLocationListener_Lcom_mapbox_mapboxsdk_location_LocationListener_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.location']/class[@name='LocationServices']/method[@name='toggleGPS' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("toggleGPS", "(Z)V", "GetToggleGPS_ZHandler")]
		public virtual unsafe void ToggleGPS (bool enableGPS)
		{
			const string __id = "toggleGPS.(Z)V";
			if (id_toggleGPS_Z == IntPtr.Zero)
				id_toggleGPS_Z = JNIEnv.GetMethodID (class_ref, "toggleGPS", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// A primitive bool goes straight into the JValue, so unlike the reference-taking
				// members there is no local reference to free.
				__args [0] = new JValue (enableGPS);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_toggleGPS_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toggleGPS", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_toggleGPS_Z;
#pragma warning disable 0169
		static Delegate GetToggleGPS_ZHandler ()
		{
			if (cb_toggleGPS_Z == null)
				cb_toggleGPS_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ToggleGPS_Z);
			return cb_toggleGPS_Z;
		}

		/// <summary>
		/// Java's entry for toggleGPS. The bool arrives already converted and is passed to the
		/// override as it is.
		/// </summary>
		static void n_ToggleGPS_Z (IntPtr jnienv, IntPtr native__this, bool enableGPS)
		{
			global::Mapbox.Location.LocationServices __this = global::Java.Lang.Object.GetObject<global::Mapbox.Location.LocationServices> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToggleGPS (enableGPS);
		}
#pragma warning restore 0169

		static IntPtr id_toggleGPS_Z;

		/// <summary>
		/// Activation constructor: wraps a Java reference that already exists, with transfer saying
		/// whether this wrapper owns it.
		/// </summary>
		protected LocationServices(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	} /* class LocationServices */
} /* namespace Mapbox.Location */
