/*
 * Exposes a Java move-gesture detector and its listener interface to .NET code through JNI.
 * Getters call into Java, and the static n_ functions let Java call back into managed overrides.
 * Java method IDs and delegates are created on first use and kept in static fields, so later calls
 * reuse them. Getters compare GetType() with ThresholdType: an exact-type object gets an ordinary
 * virtual Java call, while a managed subclass gets a nonvirtual call to this class's Java method.
 * Listener callbacks reach managed code in three ways: an invoker that wraps a Java-side listener,
 * an implementor that turns callbacks into EventHandler calls, or a SimpleOnMoveGestureListener
 * subclass.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Java.Interop;

namespace Mapbox.MultiTouch.GestureDetectors {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector']"
	[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector", DoNotGenerateAcw=true)]
	public partial class MoveGestureDetector : global::Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector {
		/// <summary>
		/// Holds the Java class handle that class_ref finds. It is declared new so this type keeps
		/// its own Java class instead of the base class's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass with a ref argument stores the class it finds in java_class_handle, so
		/// only the first read does a real lookup.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class at which this binding sits. A getter uses it as the target of its
		/// nonvirtual call when the object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type compared with GetType() to choose between a virtual and a nonvirtual
		/// Java call. Subclasses of MoveGestureDetector do not match it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MoveGestureDetector); }
		}

		static IntPtr id_ctor_Landroid_content_Context_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_OnMoveGestureListener_;
		/// <summary>
		/// Wraps an existing Java object handle. The transfer argument decides whether this wrapper
		/// takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected MoveGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static Delegate cb_getFocusDelta;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate named in the Register attribute on the FocusDelta getter. It is
		/// built once and kept in a static field, so every request gets the same delegate and it
		/// stays reachable while Java may call it.
		/// </summary>
		static Delegate GetGetFocusDeltaHandler ()
		{
			if (cb_getFocusDelta == null)
				cb_getFocusDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFocusDelta);
			return cb_getFocusDelta;
		}

		/// <summary>
		/// Java enters here when getFocusDelta runs on an object whose managed type overrides
		/// FocusDelta. It finds the managed wrapper without taking ownership of the handle, reads
		/// the property, and hands Java a new local reference to the resulting PointF.
		/// </summary>
		static IntPtr n_GetFocusDelta (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FocusDelta);
		}
#pragma warning restore 0169

		static IntPtr id_getFocusDelta;
		public virtual global::Android.Graphics.PointF FocusDelta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector']/method[@name='getFocusDelta' and count(parameter)=0]"
			[Register ("getFocusDelta", "()Landroid/graphics/PointF;", "GetGetFocusDeltaHandler")]
			get {
				// The method ID is looked up against class_ref once and cached. Every later read
				// skips the JNI lookup.
				if (id_getFocusDelta == IntPtr.Zero)
					id_getFocusDelta = JNIEnv.GetMethodID (class_ref, "getFocusDelta", "()Landroid/graphics/PointF;");
				try {

					// A virtual call from a managed subclass would reach its Java peer, which
					// would call back into the managed override and could loop, so a subclass
					// calls this class's Java method nonvirtually. That branch looks up its method
					// ID on every call. In both branches TransferLocalRef hands the returned local
					// reference to the PointF wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallObjectMethod (Handle, id_getFocusDelta), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocusDelta", "()Landroid/graphics/PointF;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getFocusX;
#pragma warning disable 0169
		static Delegate GetGetFocusXHandler ()
		{
			if (cb_getFocusX == null)
				cb_getFocusX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFocusX);
			return cb_getFocusX;
		}

		/// <summary>
		/// Java's path into a managed override of FocusX. The float goes back unchanged, so no
		/// reference handling is needed.
		/// </summary>
		static float n_GetFocusX (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FocusX;
		}
#pragma warning restore 0169

		static IntPtr id_getFocusX;
		/// <summary>
		/// Uses the same lookup and dispatch as FocusDelta but returns a primitive float. No object
		/// wrapper or reference transfer is involved.
		/// </summary>
		public virtual float FocusX {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector']/method[@name='getFocusX' and count(parameter)=0]"
			[Register ("getFocusX", "()F", "GetGetFocusXHandler")]
			get {
				// Cached after the first read, like the FocusDelta method ID.
				if (id_getFocusX == IntPtr.Zero)
					id_getFocusX = JNIEnv.GetMethodID (class_ref, "getFocusX", "()F");
				try {

					// The exact type gets a virtual call, and a subclass gets a nonvirtual call to
					// this class's getFocusX, as in FocusDelta.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getFocusX);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocusX", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getFocusY;
#pragma warning disable 0169
		static Delegate GetGetFocusYHandler ()
		{
			if (cb_getFocusY == null)
				cb_getFocusY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetFocusY);
			return cb_getFocusY;
		}

		/// <summary>
		/// Java's path into a managed override of FocusY, mirroring n_GetFocusX.
		/// </summary>
		static float n_GetFocusY (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FocusY;
		}
#pragma warning restore 0169

		static IntPtr id_getFocusY;
		/// <summary>
		/// Same pattern as FocusX for the y coordinate, with its own cached method ID.
		/// </summary>
		public virtual float FocusY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector']/method[@name='getFocusY' and count(parameter)=0]"
			[Register ("getFocusY", "()F", "GetGetFocusYHandler")]
			get {
				if (id_getFocusY == IntPtr.Zero)
					id_getFocusY = JNIEnv.GetMethodID (class_ref, "getFocusY", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getFocusY);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocusY", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetHandleInProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleInProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleInProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleInProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java enters here when handleInProgressEvent runs on a managed subclass. It wraps the
		/// detector and the MotionEvent without taking ownership of either handle, then passes the
		/// action code through unchanged to HandleInProgressEvent.
		/// </summary>
		static void n_HandleInProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleInProgressEvent (actionCode, evt);
		}
#pragma warning restore 0169

		static IntPtr id_handleInProgressEvent_ILandroid_view_MotionEvent_;

		static Delegate cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetHandleStartProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleStartProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Works like the in-progress entry point but forwards to HandleStartProgressEvent. The
		/// MotionEvent wrapper does not own the Java reference here either.
		/// </summary>
		static void n_HandleStartProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleStartProgressEvent (actionCode, evt);
		}
#pragma warning restore 0169

		static IntPtr id_handleStartProgressEvent_ILandroid_view_MotionEvent_;

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector']/interface[@name='MoveGestureDetector.OnMoveGestureListener']"
		[Register ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector$OnMoveGestureListener", "", "Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector/IOnMoveGestureListenerInvoker")]
		public interface IOnMoveGestureListener : IJavaObject, IDisposable {

			/// <summary>
			/// The Register attribute names the Java method, its signature, the handler getter, and
			/// the invoker type and assembly where that getter lives. The bool result passes back
			/// to Java unchanged.
			/// </summary>
			[Register ("onMove", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z", "GetOnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector/IOnMoveGestureListenerInvoker, MapboxSDK.Android")]
			bool OnMove (Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector);

			/// <summary>
			/// Same registration scheme as OnMove. Java also expects a bool result here.
			/// </summary>
			[Register ("onMoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z", "GetOnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector/IOnMoveGestureListenerInvoker, MapboxSDK.Android")]
			bool OnMoveBegin (Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector);

			/// <summary>
			/// The signature ends in V, so Java expects no result and implementations return
			/// nothing.
			/// </summary>
			[Register ("onMoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)V", "GetOnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector/IOnMoveGestureListenerInvoker, MapboxSDK.Android")]
			void OnMoveEnd (Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector);

		}

		[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector$OnMoveGestureListener", DoNotGenerateAcw=true)]
		internal partial class IOnMoveGestureListenerInvoker : global::Java.Lang.Object, IOnMoveGestureListener {
			/// <summary>
			/// A global reference to the runtime class of the wrapped Java object. It hides nothing
			/// static: each invoker owns its own reference, creates it in the constructor and
			/// releases it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to an IOnMoveGestureListener through the runtime. It is declared
			/// new because it hides Java.Lang.Object.GetObject.
			/// </summary>
			public static new IOnMoveGestureListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor's argument, so a handle that is not an instance of the
			/// listener interface throws InvalidCastException before any wrapper exists. The
			/// message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.almeros.android.multitouch.gesturedetectors.MoveGestureDetector.OnMoveGestureListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before the base disposal. Setting the field to
			/// zero makes a second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The runtime class of the wrapped object comes back as a local reference, which is
			/// valid only during the current JNI call. It is promoted to a global reference for the
			/// invoker's lifetime, and the local one is freed at once.
			/// </summary>
			public IOnMoveGestureListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			/// <summary>
			/// The interface class is looked up once, when the type is initialized. Validate uses
			/// it to check each incoming handle.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector$OnMoveGestureListener");
			/// <summary>
			/// Returns the class of this particular wrapped object, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnMoveGestureListenerInvoker); }
			}


			static Delegate cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
#pragma warning disable 0169
			/// <summary>
			/// Supplies the delegate registered for onMove on the interface. It is created on first
			/// request and cached.
			/// </summary>
			static Delegate GetOnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler ()
			{
				if (cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == null)
					cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_);
				return cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
			}

			/// <summary>
			/// Java enters here when onMove is called on a managed listener. Neither the listener
			/// handle nor the detector handle changes owner, and the listener's bool goes straight
			/// back to Java.
			/// </summary>
			static bool n_OnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnMove (detector);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;

			static Delegate cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
#pragma warning disable 0169
			static Delegate GetOnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler ()
			{
				if (cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == null)
					cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_);
				return cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
			}

			/// <summary>
			/// The same forwarding as onMove, for onMoveBegin.
			/// </summary>
			static bool n_OnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnMoveBegin (detector);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;

			static Delegate cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
#pragma warning disable 0169
			static Delegate GetOnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler ()
			{
				if (cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == null)
					cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_);
				return cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
			}

			/// <summary>
			/// The void counterpart for onMoveEnd. No result goes back to Java.
			/// </summary>
			static void n_OnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				__this.OnMoveEnd (detector);
			}
#pragma warning restore 0169

			IntPtr id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;

		}

		/// <summary>
		/// The Java class name registered for this managed type, which lets an implementor be
		/// passed to Java as a real listener object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector_OnMoveGestureListenerImplementor")]
		internal sealed class IOnMoveGestureListenerImplementor : global::Java.Lang.Object, Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener {
			/// <summary>
			/// Passed as the sender argument to every handler this implementor invokes.
			/// </summary>
			object sender;

			/// <summary>
			/// There is one handler field per callback. A null field means that callback does
			/// nothing on the managed side.
			/// </summary>
			public EventHandler<MoveGestureDetector.MoveEventArgs> OnMoveHandler;
			public EventHandler<MoveGestureDetector.MoveBeginEventArgs> OnMoveBeginHandler;
			public EventHandler<MoveGestureDetector.MoveEndEventArgs> OnMoveEndHandler;
/// <summary>
/// Creates the Java peer in two steps with the no-argument constructor signature. The base wrapper
/// owns the local reference through TransferLocalRef.
/// </summary>
public IOnMoveGestureListenerImplementor (object sender) : base (
	JNIEnv.StartCreateInstance ("mono/com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector_OnMoveGestureListenerImplementor", "()V"),
JniHandleOwnership.TransferLocalRef)
	{
		JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
		this.sender = sender;
	}

	/// <summary>
	/// Copies the handler into a local variable first, so a field reset to null between the check
	/// and the call cannot throw. With no handler the result is false. The event args start with
	/// Handled set to true. If the handler leaves it alone, OnMove returns true; if the handler
	/// sets e.Handled = false, OnMove returns false.
	/// </summary>
	public bool OnMove (Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
	{
		var h = OnMoveHandler;
		if (h == null)
			return default (bool);
		var __e = new Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.MoveEventArgs (true, detector);
		h (sender, __e);
		return __e.Handled;
	}

	/// <summary>
	/// Follows the same rules as OnMove. No handler returns false, and otherwise the result is
	/// whatever Handled holds after the handler runs, defaulting to true.
	/// </summary>
	public bool OnMoveBegin (Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
	{
		var h = OnMoveBeginHandler;
		if (h == null)
			return default (bool);
		var __e = new Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.MoveBeginEventArgs (true, detector);
		h (sender, __e);
		return __e.Handled;
	}

	/// <summary>
	/// Java expects no result, so a missing handler just means nothing is called, and the event
	/// args carry no Handled flag.
	/// </summary>
	public void OnMoveEnd (Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
	{
		var h = OnMoveEndHandler;
		if (h != null)
			h (sender, new Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.MoveEndEventArgs (detector));
	}

	/// <summary>
	/// Returns true only when all three handler fields are null. If any one handler is set, it
	/// returns false.
	/// </summary>
	internal static bool __IsEmpty (IOnMoveGestureListenerImplementor value)
	{
		return value.OnMoveHandler == null && value.OnMoveBeginHandler == null && value.OnMoveEndHandler == null;
	}
}

		/// <summary>
		/// Handled is writable so the handler can choose the value OnMove returns. Detector is
		/// read-only and gives the handler the detector that raised the callback.
		/// </summary>
		public class MoveEventArgs : EventArgs {
			public MoveEventArgs (bool handled, MoveGestureDetector detector)
			{
				this.handled = handled;
				this.detector = detector;
			}

			bool handled;
			MoveGestureDetector detector;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public MoveGestureDetector Detector {
				get { return detector; }
			}
		}

		/// <summary>
		/// Plays the same role for OnMoveBegin. Handled starts as true and is what OnMoveBegin
		/// returns.
		/// </summary>
		public class MoveBeginEventArgs : EventArgs {
			public MoveBeginEventArgs (bool handled, MoveGestureDetector detector)
			{
				this.handled = handled;
				this.detector = detector;
			}

			bool handled;
			MoveGestureDetector detector;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			public MoveGestureDetector Detector {
				get { return detector; }
			}
		}

		/// <summary>
		/// Has no Handled property because onMoveEnd returns void. Only the detector is passed
		/// along.
		/// </summary>
		public class MoveEndEventArgs : EventArgs {
			public MoveEndEventArgs (MoveGestureDetector detector)
			{
				this.detector = detector;
			}

			MoveGestureDetector detector;
			public MoveGestureDetector Detector {
				get { return detector; }
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector.SimpleOnMoveGestureListener']"
		[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector$SimpleOnMoveGestureListener", DoNotGenerateAcw=true)]
		public partial class SimpleOnMoveGestureListener : global::Java.Lang.Object, global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.IOnMoveGestureListener {
			/// <summary>
			/// This nested Java class has its own handle, separate from the outer detector's,
			/// because it is a different Java class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/MoveGestureDetector$SimpleOnMoveGestureListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used as the nonvirtual call target, in the same way as on the detector.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SimpleOnMoveGestureListener); }
			}

			/// <summary>
			/// Wraps an existing Java listener handle without creating a new Java object.
			/// </summary>
			protected SimpleOnMoveGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='MoveGestureDetector.SimpleOnMoveGestureListener']/constructor[@name='MoveGestureDetector.SimpleOnMoveGestureListener' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe SimpleOnMoveGestureListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor leaves the handle empty. If a handle is already set by this
				// point, the object is the managed side of a Java instance that already exists, so
				// no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass needs a Java peer of its own class, so that Java
					// callbacks reach its overrides. The peer is created by type, and the method
					// returns early.
					if (GetType () != typeof (SimpleOnMoveGestureListener)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}
					// The exact type uses a cached constructor ID on class_ref. The same class and
					// ID serve both creation steps.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static Delegate cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
#pragma warning disable 0169
			/// <summary>
			/// Supplies the onMove handler that Java uses for managed subclasses of this listener.
			/// It is built once and cached.
			/// </summary>
			static Delegate GetOnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler ()
			{
				if (cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == null)
					cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_);
				return cb_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
			}

			/// <summary>
			/// Resolves the listener and the detector without taking ownership of either handle,
			/// then returns the managed OnMove result to Java.
			/// </summary>
			static bool n_OnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.SimpleOnMoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.SimpleOnMoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnMove (detector);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;

			static Delegate cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
#pragma warning disable 0169
			static Delegate GetOnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler ()
			{
				if (cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == null)
					cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_);
				return cb_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
			}

			/// <summary>
			/// The same forwarding as onMove, with the bool from OnMoveBegin returned to Java.
			/// </summary>
			static bool n_OnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.SimpleOnMoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.SimpleOnMoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnMoveBegin (detector);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;

			static Delegate cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
#pragma warning disable 0169
			static Delegate GetOnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler ()
			{
				if (cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == null)
					cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_);
				return cb_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;
			}

			/// <summary>
			/// Forwards onMoveEnd to the managed listener. There is no result to return.
			/// </summary>
			static void n_OnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.SimpleOnMoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector.SimpleOnMoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				__this.OnMoveEnd (detector);
			}
#pragma warning restore 0169

			static IntPtr id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_;

		}
	}
}
