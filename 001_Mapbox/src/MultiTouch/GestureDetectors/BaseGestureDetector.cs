/*
 * Exposes the Java gesture detector base class to managed code through JNI. The protected
 * properties read and write the Java object's fields directly, using field IDs that are looked up
 * once and cached. The public properties and ResetState call the Java methods, using method IDs
 * cached the same way. In the other direction, each Get...Handler builds a cached delegate to an
 * n_ static method, which Java calls with raw handles; that method wraps them as managed objects
 * and forwards to the virtual or abstract member, so managed overrides receive the call. Every
 * field and method ID lookup depends on class_ref, and the invoker subclass wraps Java instances
 * that have no managed type of their own.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Mapbox.MultiTouch.GestureDetectors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']"
	[Register("com/almeros/android/multitouch/gesturedetectors/BaseGestureDetector", DoNotGenerateAcw=true)]
	public abstract partial class BaseGestureDetector : Java.Lang.Object
	{
		// Java class based field info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='PRESSURE_THRESHOLD']"
		// Local field data
		[Register ("PRESSURE_THRESHOLD")]
		protected const float PressureThreshold = (float) 0.67;

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mContext']"
		// Local field info
		static IntPtr mContext_jfieldId;

		/// <summary>
		/// Wraps the Java field mContext, whose JNI type descriptor is Landroid/content/Context;.
		/// No value is kept on the managed side; each get or set goes through JNI to the live Java
		/// object named by Handle.
		/// </summary>
		[Register ("mContext")]
		protected Context MContext {
			get {
				// The field ID is the same for every instance, so it is looked up once and kept in
				// a static; zero means it has not been looked up yet.
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// GetObjectField returns a new local reference, or zero when the Java field holds
				// null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mContext_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which takes over its
				// release, so no DeleteLocalRef is needed here, unlike in the setter.
				return Java.Lang.Object.GetObject<Context>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// The managed value becomes a local JNI reference only for the duration of the
				// call; once SetField has stored it, the Java field holds the object on its own.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mContext_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even if SetField throws, so
					// repeated sets don't pile up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mCurrEvent']"
		// Local field info
		static IntPtr mCurrEvent_jfieldId;

		/// <summary>
		/// Same pattern as MContext, for the Java field mCurrEvent of type
		/// android.view.MotionEvent; each get asks JNI again rather than returning a cached managed
		/// copy.
		/// </summary>
		[Register ("mCurrEvent")]
		protected MotionEvent MCurrEvent {
			get {
				if (mCurrEvent_jfieldId == IntPtr.Zero)
					mCurrEvent_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrEvent", "Landroid/view/MotionEvent;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mCurrEvent_jfieldId);
				return Java.Lang.Object.GetObject<MotionEvent>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mCurrEvent_jfieldId == IntPtr.Zero)
					mCurrEvent_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrEvent", "Landroid/view/MotionEvent;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mCurrEvent_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mCurrPressure']"
		// Local field info
		static IntPtr mCurrPressure_jfieldId;

		/// <summary>
		/// Float field mCurrPressure, descriptor F. Primitive values cross JNI by value, so there
		/// is no reference to create or release and the finally block stays empty.
		/// </summary>
		[Register ("mCurrPressure")]
		protected float MCurrPressure {
			get {
				if (mCurrPressure_jfieldId == IntPtr.Zero)
					mCurrPressure_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrPressure", "F");
				return JNIEnv.GetFloatField (Handle, mCurrPressure_jfieldId);
			}
			set {
				if (mCurrPressure_jfieldId == IntPtr.Zero)
					mCurrPressure_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrPressure", "F");
				try {
					JNIEnv.SetField (Handle, mCurrPressure_jfieldId, value);
				} finally {
				}
			}
		}

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mGestureInProgress']"
		// Local field info
		static IntPtr mGestureInProgress_jfieldId;

		/// <summary>
		/// Boolean field mGestureInProgress, descriptor Z, read and written on the Java object with
		/// no managed copy.
		/// </summary>
		[Register ("mGestureInProgress")]
		protected bool MGestureInProgress {
			get {
				if (mGestureInProgress_jfieldId == IntPtr.Zero)
					mGestureInProgress_jfieldId = JNIEnv.GetFieldID (class_ref, "mGestureInProgress", "Z");
				return JNIEnv.GetBooleanField (Handle, mGestureInProgress_jfieldId);
			}
			set {
				if (mGestureInProgress_jfieldId == IntPtr.Zero)
					mGestureInProgress_jfieldId = JNIEnv.GetFieldID (class_ref, "mGestureInProgress", "Z");
				try {
					JNIEnv.SetField (Handle, mGestureInProgress_jfieldId, value);
				} finally {
				}
			}
		}

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mPrevEvent']"
		// Local field info
		static IntPtr mPrevEvent_jfieldId;

		/// <summary>
		/// Java field mPrevEvent, handled like MCurrEvent, including the release of the setter's
		/// local reference.
		/// </summary>
		[Register ("mPrevEvent")]
		protected MotionEvent MPrevEvent {
			get {
				if (mPrevEvent_jfieldId == IntPtr.Zero)
					mPrevEvent_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevEvent", "Landroid/view/MotionEvent;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mPrevEvent_jfieldId);
				return Java.Lang.Object.GetObject<MotionEvent>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mPrevEvent_jfieldId == IntPtr.Zero)
					mPrevEvent_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevEvent", "Landroid/view/MotionEvent;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mPrevEvent_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mPrevPressure']"
		// Local field info
		static IntPtr mPrevPressure_jfieldId;

		/// <summary>
		/// Float field mPrevPressure, handled like MCurrPressure.
		/// </summary>
		[Register ("mPrevPressure")]
		protected float MPrevPressure {
			get {
				if (mPrevPressure_jfieldId == IntPtr.Zero)
					mPrevPressure_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevPressure", "F");
				return JNIEnv.GetFloatField (Handle, mPrevPressure_jfieldId);
			}
			set {
				if (mPrevPressure_jfieldId == IntPtr.Zero)
					mPrevPressure_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevPressure", "F");
				try {
					JNIEnv.SetField (Handle, mPrevPressure_jfieldId, value);
				} finally {
				}
			}
		}

		// Java class based property info. Metadata.xml XPath field reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/field[@name='mTimeDelta']"
		// Local field info
		static IntPtr mTimeDelta_jfieldId;

		/// <summary>
		/// Java long field mTimeDelta, descriptor J, which maps to the 64-bit C# long.
		/// </summary>
		[Register ("mTimeDelta")]
		protected long MTimeDelta {
			get {
				if (mTimeDelta_jfieldId == IntPtr.Zero)
					mTimeDelta_jfieldId = JNIEnv.GetFieldID (class_ref, "mTimeDelta", "J");
				return JNIEnv.GetLongField (Handle, mTimeDelta_jfieldId);
			}
			set {
				if (mTimeDelta_jfieldId == IntPtr.Zero)
					mTimeDelta_jfieldId = JNIEnv.GetFieldID (class_ref, "mTimeDelta", "J");
				try {
					JNIEnv.SetField (Handle, mTimeDelta_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference once it is found; FindClass fills it through the ref
		/// parameter on first use and returns it on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every GetFieldID and GetMethodID in this file passes this class, so the first member
		/// used on any instance triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/BaseGestureDetector", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide, in each wrapper that calls into Java,
		/// between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (BaseGestureDetector); }
		}

		/// <summary>
		/// The runtime uses this when a Java object already exists and needs a managed wrapper;
		/// transfer states whether the wrapper takes over the given reference or must make its own.
		/// </summary>
		protected BaseGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		#pragma warning disable 0169
		static IntPtr id_ctor_Landroid_content_Context_;
		#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java methods, each filled on first use by the member that calls it
		/// and shared across all instances.
		/// </summary>
		static IntPtr id_getEventTime;
		static IntPtr id_isInProgress;
		static IntPtr id_getTimeDelta;
		static IntPtr id_onTouchEvent_Landroid_view_MotionEvent_;
		static IntPtr id_resetState;
		static IntPtr id_updateStateByEvent_Landroid_view_MotionEvent_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='getEventTime' and count(parameter)=0]"
		public virtual unsafe long EventTime {
			// The Register attribute names the Java method, its JNI signature ()J, and the static
			// handler that supplies the delegate Java calls when a managed subclass overrides this
			// getter.
			[Register ("getEventTime", "()J", "GetGetEventTimeHandler")]
			get {
				if (id_getEventTime == IntPtr.Zero)
					id_getEventTime = JNIEnv.GetMethodID (class_ref, "getEventTime", "()J");
				try {

					// When the object is exactly this binding type, a normal virtual Java call is
					// made. For a managed subclass, Java could dispatch a virtual call back into
					// that subclass's override, so an override calling base.EventTime would
					// recurse. The non-virtual call runs the Java base implementation instead. In
					// that branch the method ID is looked up on every call, not taken from the
					// cache.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getEventTime);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventTime", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed direction, created by GetGetEventTimeHandler on
		/// the first request and reused afterwards.
		/// </summary>
		static Delegate cb_getEventTime;
		#pragma warning disable 0169
		static Delegate GetGetEventTimeHandler ()
		{
			if (cb_getEventTime == null)
				cb_getEventTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetEventTime);
			return cb_getEventTime;
		}

		/// <summary>
		/// Entry point Java invokes for getEventTime on an object with a managed override; jnienv
		/// is the calling thread's JNI environment and native__this is the Java object.
		/// </summary>
		static long n_GetEventTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference passed in belongs to the Java caller's
			// frame, and JNI releases it when the call returns.
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property dispatches to the most derived managed override.
			return __this.EventTime;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='isInProgress' and count(parameter)=0]"
		public virtual unsafe bool IsInProgress {
			// Calls isInProgress, signature ()Z, with the same virtual or non-virtual choice as
			// EventTime.
			[Register ("isInProgress", "()Z", "GetIsInProgressHandler")]
			get {
				if (id_isInProgress == IntPtr.Zero)
					id_isInProgress = JNIEnv.GetMethodID (class_ref, "isInProgress", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isInProgress);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInProgress", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isInProgress;
		#pragma warning disable 0169
		static Delegate GetIsInProgressHandler ()
		{
			if (cb_isInProgress == null)
				cb_isInProgress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInProgress);
			return cb_isInProgress;
		}

		/// <summary>
		/// Java-side entry for isInProgress, forwarding to the managed IsInProgress so an
		/// override's answer is what Java sees.
		/// </summary>
		static bool n_IsInProgress (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInProgress;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='getTimeDelta' and count(parameter)=0]"
		public virtual unsafe long TimeDelta {
			// Calls the Java method getTimeDelta, signature ()J, rather than reading the field
			// behind MTimeDelta, so a Java or managed override of the method takes effect.
			[Register ("getTimeDelta", "()J", "GetGetTimeDeltaHandler")]
			get {
				if (id_getTimeDelta == IntPtr.Zero)
					id_getTimeDelta = JNIEnv.GetMethodID (class_ref, "getTimeDelta", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getTimeDelta);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeDelta", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getTimeDelta;
		#pragma warning disable 0169
		static Delegate GetGetTimeDeltaHandler ()
		{
			if (cb_getTimeDelta == null)
				cb_getTimeDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeDelta);
			return cb_getTimeDelta;
		}

		/// <summary>
		/// Java-side entry for getTimeDelta, unwrapping native__this the same way as
		/// n_GetEventTime.
		/// </summary>
		static long n_GetTimeDelta (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeDelta;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='handleInProgressEvent' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("handleInProgressEvent", "(ILandroid/view/MotionEvent;)V", "GetHandleInProgressEvent_ILandroid_view_MotionEvent_Handler")]
		protected abstract void HandleInProgressEvent (int actionCode, MotionEvent evt);

		/// <summary>
		/// The two abstract handlers have no managed body in this class, so only the
		/// Java-to-managed path exists. Java calls handleInProgressEvent with an int action code
		/// and a MotionEvent, and the delegate built below routes that call into the managed
		/// override.
		/// </summary>
		static Delegate cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
		#pragma warning disable 0169
		static Delegate GetHandleInProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleInProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleInProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleInProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
		}

		static void n_HandleInProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The event is wrapped without taking ownership, for the same reason as native__this.
			var evt = Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the concrete subclass's implementation of the abstract method.
			__this.HandleInProgressEvent (actionCode, evt);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='handleStartProgressEvent' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("handleStartProgressEvent", "(ILandroid/view/MotionEvent;)V", "GetHandleStartProgressEvent_ILandroid_view_MotionEvent_Handler")]
		protected abstract void HandleStartProgressEvent (int actionCode, MotionEvent evt);

		static Delegate cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
		#pragma warning disable 0169
		static Delegate GetHandleStartProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleStartProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Same routing as n_HandleInProgressEvent_ILandroid_view_MotionEvent_, but for
		/// handleStartProgressEvent.
		/// </summary>
		static void n_HandleStartProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var evt = Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleStartProgressEvent (actionCode, evt);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='onTouchEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		static Delegate cb_onTouchEvent_Landroid_view_MotionEvent_;

		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once; the runtime asks for it by this handler's name when a managed
		/// subclass overrides onTouchEvent, and later requests reuse the cached delegate.
		/// </summary>
		static Delegate GetOnTouchEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouchEvent_Landroid_view_MotionEvent_ == null)
				cb_onTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchEvent_Landroid_view_MotionEvent_);
			return cb_onTouchEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java-to-managed entry for onTouchEvent(MotionEvent); the Func signature carries the
		/// managed bool result back to the Java caller.
		/// </summary>
		static bool n_OnTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_evt)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var evt = Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouchEvent (evt);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='resetState' and count(parameter)=0]"
		[Register ("resetState", "()V", "GetResetStateHandler")]
		protected virtual unsafe void ResetState ()
		{
			// Follows the same call pattern as EventTime but with a void result, so a managed
			// override can call base.ResetState to run the Java reset without recursing.
			if (id_resetState == IntPtr.Zero)
				id_resetState = JNIEnv.GetMethodID (class_ref, "resetState", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_resetState);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetState", "()V"));
			} finally {
			}
		}

		static Delegate cb_resetState;
		#pragma warning disable 0169
		static Delegate GetResetStateHandler ()
		{
			if (cb_resetState == null)
				cb_resetState = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetState);
			return cb_resetState;
		}

		/// <summary>
		/// Lets Java's own calls to resetState reach a managed override.
		/// </summary>
		static void n_ResetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetState ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']/method[@name='updateStateByEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		static Delegate cb_updateStateByEvent_Landroid_view_MotionEvent_;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached delegate creation as the other handlers, for
		/// updateStateByEvent(MotionEvent).
		/// </summary>
		static Delegate GetUpdateStateByEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_updateStateByEvent_Landroid_view_MotionEvent_ == null)
				cb_updateStateByEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateStateByEvent_Landroid_view_MotionEvent_);
			return cb_updateStateByEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java passes the current event as native_curr; it is wrapped without ownership and handed
		/// to UpdateStateByEvent.
		/// </summary>
		static void n_UpdateStateByEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_curr)
		{
			var __this = Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var curr = Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_curr, JniHandleOwnership.DoNotTransfer);
			__this.UpdateStateByEvent (curr);
		}
		#pragma warning restore 0169
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='BaseGestureDetector']"
	[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/BaseGestureDetector", DoNotGenerateAcw=true)]
	internal partial class BaseGestureDetectorInvoker : BaseGestureDetector {

		/// <summary>
		/// Static slots for the method IDs of the two abstract handlers, kept per class like the
		/// IDs in the base.
		/// </summary>
		static IntPtr id_handleInProgressEvent_ILandroid_view_MotionEvent_;
		static IntPtr id_handleStartProgressEvent_ILandroid_view_MotionEvent_;

		/// <summary>
		/// The runtime creates this to wrap a Java instance for which no more specific managed type
		/// is registered, since the abstract base itself can't be instantiated.
		/// </summary>
		public BaseGestureDetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Returning the invoker's own type makes GetType() == ThresholdType true for invoker
		/// instances, so wrappers on them make ordinary virtual Java calls and the Java object's
		/// own implementations run.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (BaseGestureDetectorInvoker); }
		}
	}
}
