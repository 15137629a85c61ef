/*
 * Exposes a Java rotation gesture detector and its listener interface to .NET through JNI, with
 * calls going both ways. RotateGestureDetector reads the rotation delta from its Java object, and
 * its static n_ callbacks let Java reach .NET overrides of that property and of the in-progress
 * and start-progress event handlers. The listener interface has three implementations: an invoker
 * that wraps an existing Java listener and forwards calls into Java, an implementor that turns
 * Java callbacks into .NET EventHandler calls carrying event-args objects, and
 * SimpleOnRotateGestureListener, whose virtual methods call into a Java base class unless a
 * subclass overrides them. JNI method IDs and callback delegates are looked up on first use and
 * then cached in fields.
 */
using System;
using Android.Runtime;
using Java;
using Java.Interop;

using Android.OS;
using Android.Views;

using Mapbox.MultiTouch.GestureDetectors;

namespace Mapbox.MultiTouch.GestureDetectors {
	[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector", DoNotGenerateAcw=true)]
	public partial class RotateGestureDetector : TwoFingerGestureDetector {

		/// <summary>
		/// Cached JNI class reference for this detector. It is declared `new` so it hides the base
		/// detector's field and this class keeps its own. It is passed by reference to FindClass in
		/// class_ref so the lookup result can be stored here and reused.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide how each wrapper calls Java. When the runtime
		/// type is exactly this class, the call is virtual. When the runtime type is a managed
		/// subclass, a virtual Java call could dispatch back into that subclass's override, which
		/// may call base and recurse without end. The wrappers therefore call non-virtually on this
		/// class instead.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RotateGestureDetector); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists. `transfer` says whether
		/// this wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected RotateGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_OnRotateGestureListener_;

		/// <summary>
		/// Holds the delegate that Java calls for getRotationDegreesDelta. It is created once and
		/// reused.
		/// </summary>
		static Delegate cb_getRotationDegreesDelta;

		/// <summary>
		/// Connector named in the Register attribute on RotationDegreesDelta. The runtime asks for
		/// it when it binds the Java method to managed code for a subclass. The delegate is built
		/// only on the first request.
		/// </summary>
		static Delegate GetGetRotationDegreesDeltaHandler ()
		{
			if (cb_getRotationDegreesDelta == null)
				cb_getRotationDegreesDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRotationDegreesDelta);
			return cb_getRotationDegreesDelta;
		}

		/// <summary>
		/// Entry point called from Java. It looks up the managed peer for `native__this` with
		/// DoNotTransfer, because the reference belongs to the JNI caller and must not be released
		/// here. It then reads RotationDegreesDelta, which runs a subclass override if there is
		/// one.
		/// </summary>
		static float n_GetRotationDegreesDelta (IntPtr jnienv, IntPtr native__this)
		{
			Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RotationDegreesDelta;
		}

		static IntPtr id_getRotationDegreesDelta;
		/// <summary>
		/// Reads the rotation delta, as a float, from the Java object. The property is virtual, and
		/// Java reaches an override through n_GetRotationDegreesDelta.
		/// </summary>
		public virtual float RotationDegreesDelta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector']/method[@name='getRotationDegreesDelta' and count(parameter)=0]"
			[Register ("getRotationDegreesDelta", "()F", "GetGetRotationDegreesDeltaHandler")]
			get {
				// A method ID of zero means it has not been looked up yet. "()F" is the JNI
				// signature for no parameters and a float result.
				if (id_getRotationDegreesDelta == IntPtr.Zero)
					id_getRotationDegreesDelta = JNIEnv.GetMethodID (class_ref, "getRotationDegreesDelta", "()F");
				try {

					// If this object is exactly a RotateGestureDetector, the call is virtual and
					// uses the cached ID. A subclass instead gets a non-virtual call on
					// ThresholdClass, so that a base call made from an override cannot loop back
					// into the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getRotationDegreesDelta);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRotationDegreesDelta", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's handleInProgressEvent callback, created once by the getter
		/// below.
		/// </summary>
		static Delegate cb_handleInProgressEvent_ILandroid_view_MotionEvent_;

		static Delegate GetHandleInProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleInProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleInProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleInProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Turns the detector handle and the MotionEvent handle into managed objects without taking
		/// ownership of either, then passes the action code and the event to HandleInProgressEvent
		/// on the managed detector.
		/// </summary>
		static void n_HandleInProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleInProgressEvent (actionCode, evt);
		}

		static IntPtr id_handleInProgressEvent_ILandroid_view_MotionEvent_;

		/// <summary>
		/// Cached delegate for Java's handleStartProgressEvent callback, built the same way as the
		/// in-progress delegate.
		/// </summary>
		static Delegate cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;

		static Delegate GetHandleStartProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleStartProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Same conversion as the in-progress callback, but it forwards to
		/// HandleStartProgressEvent.
		/// </summary>
		static void n_HandleStartProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleStartProgressEvent (actionCode, evt);
		}

		static IntPtr id_handleStartProgressEvent_ILandroid_view_MotionEvent_;

		/// <summary>
		/// Wraps a Java object that implements the listener interface but has no managed class of
		/// its own. Each interface method is forwarded through JNI to that Java object.
		/// </summary>
		[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector$OnRotateGestureListener", DoNotGenerateAcw=true)]
		internal class IOnRotateGestureListenerInvoker : Java.Lang.Object, IOnRotateGestureListener, Android.Runtime.IJavaObject, System.IDisposable {
			/// <summary>
			/// Looked up once, when the type is initialized. Validate checks every wrapped handle
			/// against this interface class.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector$OnRotateGestureListener");

			/// <summary>
			/// A global reference to the actual runtime class of the wrapped object. Each instance
			/// has its own, because different Java classes can implement the interface.
			/// </summary>
			IntPtr class_ref;

			public static IOnRotateGestureListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnRotateGestureListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs before the base constructor, so a handle of the wrong type throws
			/// before any wrapper takes ownership of it.
			/// </summary>
			public IOnRotateGestureListenerInvoker (IntPtr handle, JniHandleOwnership transfer)
				: base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which becomes invalid once the current
				// JNI frame ends. It is promoted to a global reference so that later calls can use
				// it. The local reference is then deleted so it does not hold a slot in the local
				// reference table.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Throws InvalidCastException, naming the actual Java class, when the handle does not
			/// implement the listener interface. Otherwise it returns the handle unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector.OnRotateGestureListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before the base dispose. Setting the field to
			/// zero makes a second Dispose skip DeleteGlobalRef rather than delete the same
			/// reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Returns the wrapped object's own class, so that a non-virtual call resolves against
			/// the class that actually implements the method.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnRotateGestureListenerInvoker); }
			}

			static Delegate cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;

			static Delegate GetOnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler ()
			{
				if (cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == null)
					cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_);
				return cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			}

			/// <summary>
			/// Called from Java when a managed listener implementation is invoked. It resolves both
			/// the listener and the detector without taking ownership and returns the listener's
			/// OnRotate result to Java.
			/// </summary>
			static bool n_OnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.IOnRotateGestureListener __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.IOnRotateGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnRotate (detector);
				return __ret;
			}

			/// <summary>
			/// These method IDs are instance fields, not static ones, because each is looked up
			/// against this instance's class_ref, and that class can differ from one wrapped object
			/// to the next.
			/// </summary>
			IntPtr id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.OnRotateGestureListener']/method[@name='onRotate' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			[Register ("onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z", "GetOnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler")]
			public unsafe bool OnRotate (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector p0)
			{
				// The ID is resolved against the wrapped object's runtime class on first use. It
				// is then kept for later calls on this instance.
				if (id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == IntPtr.Zero)
					id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z");
				try {

					// The detector is passed as a JValue. JNI returns the Java boolean as a byte,
					// so any nonzero value is read as true.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_, new JValue (p0)) != 0;
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z"), new JValue (p0)) != 0;
				} finally {
				}
			}

			static Delegate cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;

			static Delegate GetOnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler ()
			{
				if (cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == null)
					cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_);
				return cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			}

			/// <summary>
			/// Java-to-managed entry point for onRotateBegin. It works like the onRotate callback
			/// and returns the listener's result.
			/// </summary>
			static bool n_OnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.IOnRotateGestureListener __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.IOnRotateGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnRotateBegin (detector);
				return __ret;
			}

			IntPtr id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.OnRotateGestureListener']/method[@name='onRotateBegin' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			[Register ("onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z", "GetOnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler")]
			public unsafe bool OnRotateBegin (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector p0)
			{
				// Resolves the ID against this instance's class on first use. The signature takes
				// the detector and returns a boolean.
				if (id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == IntPtr.Zero)
					id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_, new JValue (p0)) != 0;
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z"), new JValue (p0)) != 0;
				} finally {
				}
			}

			static Delegate cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;

			static Delegate GetOnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler ()
			{
				if (cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == null)
					cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_);
				return cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			}

			/// <summary>
			/// Java-to-managed entry point for onRotateEnd. There is no result, because the Java
			/// method returns void.
			/// </summary>
			static void n_OnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.IOnRotateGestureListener __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.IOnRotateGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				__this.OnRotateEnd (detector);
			}

			IntPtr id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.OnRotateGestureListener']/method[@name='onRotateEnd' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			[Register ("onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V", "GetOnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler")]
			public unsafe void OnRotateEnd (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector p0)
			{
				// The "V" at the end of the signature marks a void return, so the branches below
				// use CallVoidMethod or CallNonvirtualVoidMethod and return nothing.
				if (id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == IntPtr.Zero)
					id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V");
				try {

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V"), new JValue (p0));
				} finally {
				}
			}

		}

		// event args source: IOnRotateGestureListenerInvoker
		public class RotateEventArgs : EventArgs
		{

			/// <summary>
			/// `handled` is the value the implementor returns to Java unless a handler changes it.
			/// The implementor always passes true, so a subscriber that leaves it alone reports the
			/// gesture as consumed.
			/// </summary>
			public RotateEventArgs (bool handled, RotateGestureDetector detector)
			{
				this.handled = handled;
				this.detector = detector;
			}

			bool handled;
			/// <summary>
			/// Settable so that an event handler can decide which boolean goes back to the Java
			/// onRotate call.
			/// </summary>
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			RotateGestureDetector detector;
			public RotateGestureDetector Detector {
				get { return detector; }
			}
		}

		// event args source: IOnRotateGestureListenerInvoker
		public class RotateBeginEventArgs : EventArgs
		{

			/// <summary>
			/// Same contract as RotateEventArgs. Handled starts at the value given here and becomes
			/// the result of onRotateBegin.
			/// </summary>
			public RotateBeginEventArgs (bool handled, RotateGestureDetector detector)
			{
				this.handled = handled;
				this.detector = detector;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			RotateGestureDetector detector;
			public RotateGestureDetector Detector {
				get { return detector; }
			}
		}

		// event args source: IOnRotateGestureListenerInvoker
		public class RotateEndEventArgs : EventArgs
		{

			/// <summary>
			/// Carries only the detector. onRotateEnd returns void, so there is no Handled result
			/// to report back.
			/// </summary>
			public RotateEndEventArgs (RotateGestureDetector detector)
			{
				this.detector = detector;
			}

			RotateGestureDetector detector;
			public RotateGestureDetector Detector {
				get { return detector; }
			}
		}

		/// <summary>
		/// The Register attribute names IOnRotateGestureListenerInvoker as the wrapper to use when
		/// a Java object is seen through this interface without a managed peer.
		/// </summary>
		[Register ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector$OnRotateGestureListener", "", "Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector/IOnRotateGestureListenerInvoker")]
		public interface IOnRotateGestureListener : IJavaObject, IDisposable {

			/// <summary>
			/// The connector string names the invoker's static handler getter and its assembly.
			/// That lets a managed implementation of this interface be reached from Java through
			/// the invoker's n_ callbacks.
			/// </summary>
			[Register ("onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z", "GetOnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector/IOnRotateGestureListenerInvoker, MapboxSDK.Android")]
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.OnRotateGestureListener']/method[@name='onRotate' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			bool OnRotate (RotateGestureDetector detector);

			/// <summary>
			/// Same wiring as OnRotate, for the begin callback. Its boolean result is returned to
			/// Java.
			/// </summary>
			[Register ("onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z", "GetOnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector/IOnRotateGestureListenerInvoker, MapboxSDK.Android")]
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.OnRotateGestureListener']/method[@name='onRotateBegin' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			bool OnRotateBegin (RotateGestureDetector detector);

			/// <summary>
			/// Same wiring for the end callback, which returns nothing.
			/// </summary>
			[Register ("onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V", "GetOnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector/IOnRotateGestureListenerInvoker, MapboxSDK.Android")]
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.OnRotateGestureListener']/method[@name='onRotateEnd' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			void OnRotateEnd (RotateGestureDetector detector);

		}

		/// <summary>
		/// Java peer created under its own registered name. Each Java callback on it raises the
		/// matching EventHandler field, passing `sender` along. A field left null means that
		/// callback does nothing beyond returning false.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector_OnRotateGestureListenerImplementor")]
		internal sealed class IOnRotateGestureListenerImplementor : global::Java.Lang.Object, IOnRotateGestureListener {

			/// <summary>
			/// The object handed to subscribers as the event sender. It is fixed when the
			/// implementor is built.
			/// </summary>
			object sender;

			/// <summary>
			/// Two-phase creation: StartCreateInstance allocates the Java object, and
			/// TransferLocalRef gives its local reference to this wrapper. FinishCreateInstance
			/// then runs the no-argument Java constructor on that object.
			/// </summary>
			public IOnRotateGestureListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector_OnRotateGestureListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<RotateEventArgs> OnRotateHandler;
			public EventHandler<RotateBeginEventArgs> OnRotateBeginHandler;
			public EventHandler<RotateEndEventArgs> OnRotateEndHandler;
#pragma warning restore 0649

			public bool OnRotate (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector)
			{
				// Copying the delegate into a local first means that an unsubscribe between the
				// null check and the call cannot leave a null delegate to invoke.
				var __h = OnRotateHandler;
				// With no subscriber, Java gets false, meaning the gesture was not handled.
				if (__h == null)
					return default (bool);
				// Handled starts at true and every subscriber shares the same args object. With
				// two subscribers where the first sets Handled to false and the second leaves it,
				// the result is false; if the second then sets it to true, Java gets true, because
				// the last write wins.
				var __e = new RotateEventArgs (true, detector);
				__h (sender, __e);
				return __e.Handled;
			}

			public bool OnRotateBegin (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector)
			{
				var __h = OnRotateBeginHandler;
				if (__h == null)
					return default (bool);
				var __e = new RotateBeginEventArgs (true, detector);
				__h (sender, __e);
				return __e.Handled;
			}

			public void OnRotateEnd (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector)
			{
				var __h = OnRotateEndHandler;
				// End events are raised only when a handler exists. With no handler, the call does
				// nothing.
				if (__h != null)
					__h (sender, new RotateEndEventArgs (detector));
			}

			/// <summary>
			/// True only when all three handler fields are null. Passing a null `value` throws,
			/// because its fields are read without a check.
			/// </summary>
			internal static bool __IsEmpty (IOnRotateGestureListenerImplementor value)
			{
				return value.OnRotateHandler == null && value.OnRotateBeginHandler == null && value.OnRotateEndHandler == null;
			}
		}

		[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector$SimpleOnRotateGestureListener", DoNotGenerateAcw=true)]
		public partial class SimpleOnRotateGestureListener : global::Java.Lang.Object, IOnRotateGestureListener {

			/// <summary>
			/// Class reference for the Java base listener, cached through FindClass just like the
			/// detector's. It is declared `new` so it does not share the inherited field.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/RotateGestureDetector$SimpleOnRotateGestureListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the method wrappers to call the Java base class non-virtually when the
			/// instance is a managed subclass. This keeps a base call inside an override from
			/// recursing back into the override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SimpleOnRotateGestureListener); }
			}

			/// <summary>
			/// Wraps an existing Java instance. No new Java object is created.
			/// </summary>
			protected SimpleOnRotateGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the Java no-argument constructor. It is looked up on the first direct
			/// construction of this exact type.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.SimpleOnRotateGestureListener']/constructor[@name='RotateGestureDetector.SimpleOnRotateGestureListener' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public SimpleOnRotateGestureListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle is already attached when a Java instance created first is being bound
				// to this managed object. Returning here avoids creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the Java object is created from the subclass's own
					// registered Java type, so that Java calls reach its overrides. The exact base
					// type instead uses the cached constructor ID on class_ref.
					if (GetType () != typeof (SimpleOnRotateGestureListener)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// StartCreateInstance allocates the object, and the wrapper takes its local
					// reference. FinishCreateInstance then runs the "<init>" constructor with the
					// "()V" signature on it.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static Delegate cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;

			/// <summary>
			/// The delegate is created on the first request and cached. The runtime uses it to send
			/// Java's onRotate calls to a managed subclass override.
			/// </summary>
			static Delegate GetOnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler ()
			{
				if (cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == null)
					cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_);
				return cb_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			}

			/// <summary>
			/// Resolves the listener and the detector without taking ownership, then calls the
			/// virtual OnRotate. That runs the subclass override if there is one.
			/// </summary>
			static bool n_OnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.SimpleOnRotateGestureListener __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.SimpleOnRotateGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnRotate (detector);
				return __ret;
			}

			/// <summary>
			/// The IDs here can be static, unlike the invoker's, because class_ref is always the
			/// same Java base class.
			/// </summary>
			static IntPtr id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.SimpleOnRotateGestureListener']/method[@name='onRotate' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			[Register ("onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z", "GetOnRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler")]
			public unsafe virtual bool OnRotate (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector p0)
			{
				if (id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == IntPtr.Zero)
					id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_onRotate_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_, new JValue (p0)) != 0;
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRotate", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z"), new JValue (p0)) != 0;
				} finally {
				}
			}

			static Delegate cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;

			static Delegate GetOnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler ()
			{
				if (cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == null)
					cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_);
				return cb_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			}

			/// <summary>
			/// Java-to-managed entry point for onRotateBegin on subclasses. It returns the managed
			/// method's boolean.
			/// </summary>
			static bool n_OnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.SimpleOnRotateGestureListener __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.SimpleOnRotateGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnRotateBegin (detector);
				return __ret;
			}

			static IntPtr id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.SimpleOnRotateGestureListener']/method[@name='onRotateBegin' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			[Register ("onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z", "GetOnRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler")]
			public unsafe virtual bool OnRotateBegin (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector p0)
			{
				if (id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == IntPtr.Zero)
					id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_onRotateBegin_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_, new JValue (p0)) != 0;
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRotateBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)Z"), new JValue (p0)) != 0;
				} finally {
				}
			}

			static Delegate cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;

			static Delegate GetOnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler ()
			{
				if (cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == null)
					cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_);
				return cb_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			}

			/// <summary>
			/// Java-to-managed entry point for onRotateEnd on subclasses. There is no return value.
			/// </summary>
			static void n_OnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.SimpleOnRotateGestureListener __this = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector.SimpleOnRotateGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector detector = global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				__this.OnRotateEnd (detector);
			}

			static IntPtr id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='RotateGestureDetector.SimpleOnRotateGestureListener']/method[@name='onRotateEnd' and count(parameter)=1 and parameter[1][@type='com.almeros.android.multitouch.gesturedetectors.RotateGestureDetector']]"
			[Register ("onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V", "GetOnRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_Handler")]
			public unsafe virtual void OnRotateEnd (Mapbox.MultiTouch.GestureDetectors.RotateGestureDetector p0)
			{
				if (id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ == IntPtr.Zero)
					id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V");
				try {

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_onRotateEnd_Lcom_almeros_android_multitouch_gesturedetectors_RotateGestureDetector_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRotateEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/RotateGestureDetector;)V"), new JValue (p0));
				} finally {
				}
			}

		}
	}
}
