/*
 * Exposes a Java two-finger shove detector and its listener interface to managed code over JNI.
 * Calls run both ways. Managed members such as ShovePixelsDelta look up a Java method ID and
 * invoke it on the wrapped handle. Static n_ callbacks go the other way: the runtime reaches them
 * through the handler names in each Register attribute, and they turn Java calls into managed
 * calls on the matching object. The listener comes in three forms: an invoker that wraps a
 * Java-side listener, a Java-backed implementor that raises managed EventHandler delegates, and a
 * subclassable base class whose Java callbacks reach managed overrides. Class references and
 * method IDs are looked up on first use and cached in static fields.
 */
using Android.Runtime;
using Android.Views;
using Java.Lang;
using System;

namespace Mapbox.MultiTouch.GestureDetectors
{
	[global::Android.Runtime.Register("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector", DoNotGenerateAcw=true)]
	public partial class ShoveGestureDetector : global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector {

		/// <summary>
		/// Listener contract that the Java detector calls with itself as the argument. OnShove and
		/// OnShoveBegin return a bool to the Java caller, while OnShoveEnd returns nothing.
		/// </summary>
		[global::Android.Runtime.Register("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector$OnShoveGestureListener", "", "Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector/IOnShoveGestureListenerInvoker")]
		public interface IOnShoveGestureListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <summary>
			/// The third Register string names the static getter on the invoker that the runtime
			/// calls to obtain the native callback for this Java method.
			/// </summary>
			[global::Android.Runtime.Register ("onShove", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z", "GetOnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector/IOnShoveGestureListenerInvoker, MapboxSDK.Android")]
			bool OnShove (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector);

			[global::Android.Runtime.Register ("onShoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z", "GetOnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector/IOnShoveGestureListenerInvoker, MapboxSDK.Android")]
			bool OnShoveBegin (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector);

			[global::Android.Runtime.Register ("onShoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)V", "GetOnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler:Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector/IOnShoveGestureListenerInvoker, MapboxSDK.Android")]
			void OnShoveEnd (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector);

		}

		[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector$OnShoveGestureListener", DoNotGenerateAcw=true)]
		internal partial class IOnShoveGestureListenerInvoker : global::Java.Lang.Object, global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener {

			/// <summary>
			/// JNI global reference to the runtime class of the wrapped Java object. This instance
			/// owns it, and Dispose releases it.
			/// </summary>
			global::System.IntPtr class_ref;

			/// <summary>
			/// Validate runs inside the base-constructor argument, so a handle of the wrong Java
			/// type throws before the base class adopts it. The class is fetched as a local
			/// reference and promoted to a global one so it outlives the current JNI frame. The
			/// local reference is then deleted so it does not occupy a slot in the local reference
			/// table.
			/// </summary>
			public IOnShoveGestureListenerInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the managed peer for a Java handle typed as the listener interface; transfer
			/// says whether the caller's reference passes to that peer.
			/// </summary>
			public static global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener>(handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming the object's actual Java class, unless the
			/// handle is an instance of the listener interface. Otherwise it returns the same
			/// handle unchanged. It relies on java_class_ref having been resolved when the type was
			/// initialized.
			/// </summary>
			static global::System.IntPtr Validate (global::System.IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.almeros.android.multitouch.gesturedetectors.ShoveGestureDetector.OnShoveGestureListener"));
				}
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The zero check stops a second Dispose from deleting a reference that is already
				// freed. Zeroing afterwards makes every later call skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}



			/// <summary>
			/// Returns the object's concrete Java class rather than the interface, so lookups made
			/// through ThresholdClass resolve against the real implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnShoveGestureListenerInvoker); }
			}

			/// <summary>
			/// Callback delegate built on first request and then reused, so each call to the getter
			/// hands the runtime the same instance.
			/// </summary>
			static Delegate cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
#pragma warning disable 0169
			/// <summary>
			/// Wraps n_OnShove through JNINativeWrapper.CreateDelegate with a signature of JNIEnv
			/// pointer, this handle and detector handle, returning bool.
			/// </summary>
			static Delegate GetOnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler ()
			{
				if (cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == null)
					cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_);
				return cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
			}

			/// <summary>
			/// Entry point for Java calls to onShove. Both handles are wrapped with DoNotTransfer
			/// because the references belong to the Java call frame, not to the managed peers. The
			/// listener's bool result goes straight back to Java.
			/// </summary>
			static bool n_OnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = (bool) __this.OnShove (detector);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;

			static Delegate cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
#pragma warning disable 0169
			static Delegate GetOnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler ()
			{
				if (cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == null)
					cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_);
				return cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
			}

			/// <summary>
			/// Same routing as n_OnShove, but forwarding to OnShoveBegin and returning its result
			/// to the Java caller.
			/// </summary>
			static bool n_OnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = (bool) __this.OnShoveBegin (detector);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;

			static Delegate cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
#pragma warning disable 0169
			static Delegate GetOnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler ()
			{
				if (cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == null)
					cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_);
				return cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
			}

			/// <summary>
			/// Same routing as the other callbacks, but OnShoveEnd is void, so nothing is returned
			/// to Java.
			/// </summary>
			static void n_OnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				__this.OnShoveEnd (detector);
			}
#pragma warning restore 0169

			IntPtr id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;

			/// <summary>
			/// Resolved once when the invoker type is initialized. Validate tests every incoming
			/// handle against this class.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector$OnShoveGestureListener");
		}

		/// <summary>
		/// Cache slot that FindClass fills on the first lookup of the detector's Java class and
		/// reuses afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class_ref so that lookups from this type resolve against the shove
		/// detector's own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector", ref java_class_handle);
			}
		}
		/// <summary>
		/// Used together with ThresholdType to choose between virtual and non-virtual Java calls in
		/// ShovePixelsDelta.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ShoveGestureDetector); }
		}

		static IntPtr id_ctor_Landroid_content_Context_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_OnShoveGestureListener_;

		static Delegate cb_getShovePixelsDelta;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native callback for getShovePixelsDelta once and caches it for the runtime.
		/// </summary>
		static Delegate GetGetShovePixelsDeltaHandler ()
		{
			if (cb_getShovePixelsDelta == null)
				cb_getShovePixelsDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetShovePixelsDelta);
			return cb_getShovePixelsDelta;
		}

		/// <summary>
		/// Java calls to getShovePixelsDelta on a managed subclass land here and read the managed
		/// property, which may be overridden.
		/// </summary>
		static float n_GetShovePixelsDelta (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShovePixelsDelta;
		}
#pragma warning restore 0169

		static IntPtr id_getShovePixelsDelta;
		/// <summary>
		/// Returns the float produced by the Java getShovePixelsDelta method of the wrapped
		/// detector.
		/// </summary>
		public virtual unsafe float ShovePixelsDelta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='ShoveGestureDetector']/method[@name='getShovePixelsDelta' and count(parameter)=0]"
			[Register ("getShovePixelsDelta", "()F", "GetGetShovePixelsDeltaHandler")]
			get {
				// The method ID is looked up on first use and cached in a static field, so later
				// reads skip the JNI lookup.
				if (id_getShovePixelsDelta == IntPtr.Zero)
					id_getShovePixelsDelta = JNIEnv.GetMethodID (class_ref, "getShovePixelsDelta", "()F");
				try {

					// If the object is exactly this type, a virtual Java call is made. For a
					// managed subclass, a non-virtual call on ThresholdClass runs the Java
					// implementation directly. A virtual call there would dispatch back into the
					// subclass's override, and that override calling base would loop without end.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_getShovePixelsDelta);
					else
						return JNIEnv.CallNonvirtualFloatMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShovePixelsDelta", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the runtime with a cached delegate for the Java handleInProgressEvent method,
		/// taking an int action code and a MotionEvent handle.
		/// </summary>
		static Delegate GetHandleInProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleInProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleInProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleInProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleInProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the detector and the MotionEvent without taking ownership of their references,
		/// then passes the action code through unchanged to the managed HandleInProgressEvent.
		/// </summary>
		static void n_HandleInProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleInProgressEvent (actionCode, evt);
		}
#pragma warning restore 0169

		static IntPtr id_handleInProgressEvent_ILandroid_view_MotionEvent_;

		static Delegate cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the runtime with a cached delegate for handleStartProgressEvent, which has the
		/// same shape as the in-progress callback.
		/// </summary>
		static Delegate GetHandleStartProgressEvent_ILandroid_view_MotionEvent_Handler ()
		{
			if (cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ == null)
				cb_handleStartProgressEvent_ILandroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleStartProgressEvent_ILandroid_view_MotionEvent_);
			return cb_handleStartProgressEvent_ILandroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the detector and the MotionEvent without taking ownership, then forwards to the
		/// managed HandleStartProgressEvent.
		/// </summary>
		static void n_HandleStartProgressEvent_ILandroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, int actionCode, IntPtr native_evt)
		{
			global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			__this.HandleStartProgressEvent (actionCode, evt);
		}
#pragma warning restore 0169

		static IntPtr id_handleStartProgressEvent_ILandroid_view_MotionEvent_;

		/// <summary>
		/// Wraps an existing Java detector handle. transfer decides whether this peer takes over
		/// the caller's reference.
		/// </summary>
		protected ShoveGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java-backed listener that turns each shove callback into a managed EventHandler call.
		/// The Java object is created through the registered mono class, so Java callbacks arrive
		/// at the methods below.
		/// </summary>
		[global::Android.Runtime.Register("mono/com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector_OnShoveGestureListenerImplementor")]
		internal sealed class IOnShoveGestureListenerImplementor : global::Java.Lang.Object, IOnShoveGestureListener {
			/// <summary>
			/// Object passed as the sender argument to every handler raised by this implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Public delegate fields, each of which may be null. A null field makes the matching
			/// callback do nothing and return false.
			/// </summary>
			public EventHandler<ShoveGestureDetector.ShoveEventArgs> OnShoveHandler;
			public EventHandler<ShoveGestureDetector.ShoveBeginEventArgs> OnShoveBeginHandler;
			public EventHandler<ShoveGestureDetector.ShoveEndEventArgs> OnShoveEndHandler;

			public IOnShoveGestureListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector_OnShoveGestureListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes the Java construction begun by StartCreateInstance in the
				// base-constructor argument, using the same no-argument signature.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			public bool OnShove (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				// The handler is copied to a local first, so a concurrent unsubscribe between the
				// null check and the call cannot leave a null delegate to invoke.
				var __h = OnShoveHandler;
				if (__h == null)
					return false;

				// Args start with Handled set to true. With one subscribed handler that leaves
				// Handled alone, OnShove returns true to Java; if that handler sets it to false,
				// false is returned.
				var __args = new ShoveGestureDetector.ShoveEventArgs (true, detector);
				__h (sender, __args);
				return __args.Handled;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Same contract as OnShove: false with no handler, otherwise whatever Handled holds
			/// after the handlers run, starting from true.
			/// </summary>
			public bool OnShoveBegin (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				var __h = OnShoveBeginHandler;
				if (__h == null)
					return false;

				var __args = new ShoveGestureDetector.ShoveBeginEventArgs (true, detector);
				__h (sender, __args);
				return __args.Handled;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Raised only when a handler is attached. The end args carry no Handled flag because
			/// Java expects no result.
			/// </summary>
			public void OnShoveEnd (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				var __h = OnShoveEndHandler;
				if (__h != null)
					__h (sender, new ShoveGestureDetector.ShoveEndEventArgs (detector));
			}
#pragma warning restore 0169

			/// <summary>
			/// True only when all three handler fields are null.
			/// </summary>
			internal static bool __IsEmpty (IOnShoveGestureListenerImplementor value)
			{
				return value.OnShoveHandler == null &&value.OnShoveBeginHandler == null &&value.OnShoveEndHandler == null;
			}
		}


		[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector$SimpleOnShoveGestureListener", DoNotGenerateAcw=true)]
		public partial class SimpleOnShoveGestureListener : global::Java.Lang.Object, global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.IOnShoveGestureListener {

			/// <summary>
			/// Static cache for the SimpleOnShoveGestureListener Java class, filled by the first
			/// class_ref read.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Cached ID of the Java no-argument constructor, looked up only when this exact type
			/// is constructed.
			/// </summary>
			static IntPtr id_ctor;

			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector$SimpleOnShoveGestureListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// Together with ThresholdType, this identifies the Java class that corresponds to this
			/// exact managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SimpleOnShoveGestureListener); }
			}

			/// <summary>
			/// Wraps an existing Java listener handle. transfer decides whether this peer takes
			/// over the caller's reference.
			/// </summary>
			protected SimpleOnShoveGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Base is called with a zero handle so that this constructor can create the Java
			/// object itself.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public SimpleOnShoveGestureListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object is already attached, so creating another
				// would orphan it.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass must be backed by the Java class registered for that
					// subclass, so the Java instance is created from GetType(). That lets Java
					// calls reach the subclass's overrides.
					if (GetType () != typeof (SimpleOnShoveGestureListener)) {
						this.SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// For the exact base type, the cached constructor ID is used to create an
					// instance of the Java SimpleOnShoveGestureListener class.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), 
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static Delegate cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the cached native callback that routes Java onShove calls on this class into
			/// managed code.
			/// </summary>
			static Delegate GetOnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler ()
			{
				if (cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == null)
					cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_);
				return cb_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
			}

			/// <summary>
			/// Routes a Java onShove call to the managed OnShove of the listener object, which may
			/// be a subclass override, and returns its bool to Java.
			/// </summary>
			static bool n_OnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.SimpleOnShoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.SimpleOnShoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = (bool) __this.OnShove (detector);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;

			static Delegate cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the cached native callback that routes Java onShoveBegin calls on this class
			/// into managed code.
			/// </summary>
			static Delegate GetOnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler ()
			{
				if (cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == null)
					cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_);
				return cb_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
			}

			/// <summary>
			/// Routes a Java onShoveBegin call to the managed OnShoveBegin and returns its bool to
			/// Java.
			/// </summary>
			static bool n_OnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.SimpleOnShoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.SimpleOnShoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				bool __ret = (bool) __this.OnShoveBegin (detector);
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;

			static Delegate cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the cached native callback that routes Java onShoveEnd calls on this class
			/// into managed code.
			/// </summary>
			static Delegate GetOnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler ()
			{
				if (cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == null)
					cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_);
				return cb_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;
			}

			/// <summary>
			/// Routes a Java onShoveEnd call to the managed OnShoveEnd, which returns nothing.
			/// </summary>
			static void n_OnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
			{
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.SimpleOnShoveGestureListener __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector.SimpleOnShoveGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer);
				__this.OnShoveEnd (detector);
			}
#pragma warning restore 0169

			static IntPtr id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_;

		}

		/// <summary>
		/// Event data for OnShove. Handlers set Handled to choose the bool returned to the Java
		/// detector, and Detector is the instance that raised the event.
		/// </summary>
		public class ShoveEventArgs : global::System.EventArgs
		{
			public ShoveEventArgs(bool handled, ShoveGestureDetector detector)
			{
				this.handled = handled;
				this.detector = detector;
			}

			/// <summary>
			/// Settable so that handlers can override the initial value supplied by the
			/// implementor.
			/// </summary>
			bool handled;
			public bool Handled
			{
				get { return handled; }
				set { handled = value; }
			}

			ShoveGestureDetector detector;
			public ShoveGestureDetector Detector {
				get { return detector; }
			}
		}

		/// <summary>
		/// Event data for OnShoveBegin. It works like ShoveEventArgs: Handled becomes the return
		/// value of onShoveBegin.
		/// </summary>
		public class ShoveBeginEventArgs : global::System.EventArgs
		{
			public ShoveBeginEventArgs(bool handled, ShoveGestureDetector detector)
			{
				this.handled = handled;
				this.detector = detector;
			}

			bool handled;
			public bool Handled
			{
				get { return handled; }
				set { handled = value; }
			}

			ShoveGestureDetector detector;
			public ShoveGestureDetector Detector {
				get { return detector; }
			}
		}

		/// <summary>
		/// Event data for OnShoveEnd. It carries only the detector, since the Java callback has no
		/// result to report.
		/// </summary>
		public class ShoveEndEventArgs : global::System.EventArgs
		{
			public ShoveEndEventArgs(ShoveGestureDetector detector)
			{
				this.detector = detector;
			}

			ShoveGestureDetector detector;
			public ShoveGestureDetector Detector {
				get { return detector; }
			}
		}
	}
}
