/*
 * Exposes a Java two-finger gesture detector to C# through JNI: each property resolves a Java
 * field or method ID once, caches it in a static, and then reads, writes or calls through the
 * instance's Java handle. Calls can go either way. C# property getters call into Java, while the
 * static n_ methods, wrapped as delegates by the Get…Handler methods, let Java call back into C#
 * overrides. ThresholdType and ThresholdClass decide whether a call is dispatched virtually or
 * pinned to this Java class. The nested invoker type gives the abstract class a concrete managed
 * peer for Java objects that arrive without a more specific C# wrapper.
 */
using System;
using Android.Runtime;

namespace Mapbox.MultiTouch.GestureDetectors {
	[global::Android.Runtime.RegisterAttribute ("com/almeros/android/multitouch/gesturedetectors/TwoFingerGestureDetector", DoNotGenerateAcw=true)]
	public abstract partial class TwoFingerGestureDetector : global::Mapbox.MultiTouch.GestureDetectors.BaseGestureDetector {
		/// <summary>
		/// Filled in by JNIEnv.FindClass through the ref argument in class_ref, so the class lookup
		/// result is kept across calls.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Cached JNI field ID for the Java float field; IntPtr.Zero means it has not been looked
		/// up yet.
		/// </summary>
		static IntPtr mCurrFingerDiffX_jfieldId;

		/// <summary>
		/// Reads and writes the Java field mCurrFingerDiffX on this object directly, with no Java
		/// getter or setter involved; the "F" signature marks it as a Java float.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("mCurrFingerDiffX")]
		protected float MCurrFingerDiffX {
			get {
				// Resolves the field ID on first use against class_ref, not the runtime class, so
				// subclasses share the same ID.
				if (mCurrFingerDiffX_jfieldId == IntPtr.Zero)
					mCurrFingerDiffX_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrFingerDiffX", "F");
				// Handle is this object's Java peer, so the value comes from the Java instance and
				// is not stored on the C# side.
				return JNIEnv.GetFloatField (Handle, mCurrFingerDiffX_jfieldId);
			}
			set {
				// The setter repeats the lazy lookup because either accessor may run first.
				if (mCurrFingerDiffX_jfieldId == IntPtr.Zero)
					mCurrFingerDiffX_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrFingerDiffX", "F");
				try {
					JNIEnv.SetField (Handle, mCurrFingerDiffX_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for mCurrFingerDiffY, resolved the same lazy way as the X field.
		/// </summary>
		static IntPtr mCurrFingerDiffY_jfieldId;

		/// <summary>
		/// Same pattern as MCurrFingerDiffX, for the Java field mCurrFingerDiffY.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("mCurrFingerDiffY")]
		protected float MCurrFingerDiffY {
			get {
				if (mCurrFingerDiffY_jfieldId == IntPtr.Zero)
					mCurrFingerDiffY_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrFingerDiffY", "F");
				return JNIEnv.GetFloatField (Handle, mCurrFingerDiffY_jfieldId);
			}
			set {
				if (mCurrFingerDiffY_jfieldId == IntPtr.Zero)
					mCurrFingerDiffY_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrFingerDiffY", "F");
				try {
					JNIEnv.SetField (Handle, mCurrFingerDiffY_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for mPrevFingerDiffX.
		/// </summary>
		static IntPtr mPrevFingerDiffX_jfieldId;

		/// <summary>
		/// Same pattern, for the Java field mPrevFingerDiffX.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("mPrevFingerDiffX")]
		protected float MPrevFingerDiffX {
			get {
				if (mPrevFingerDiffX_jfieldId == IntPtr.Zero)
					mPrevFingerDiffX_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevFingerDiffX", "F");
				return JNIEnv.GetFloatField (Handle, mPrevFingerDiffX_jfieldId);
			}
			set {
				if (mPrevFingerDiffX_jfieldId == IntPtr.Zero)
					mPrevFingerDiffX_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevFingerDiffX", "F");
				try {
					JNIEnv.SetField (Handle, mPrevFingerDiffX_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for mPrevFingerDiffY.
		/// </summary>
		static IntPtr mPrevFingerDiffY_jfieldId;

		/// <summary>
		/// Same pattern, for the Java field mPrevFingerDiffY.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("mPrevFingerDiffY")]
		protected float MPrevFingerDiffY {
			get {
				if (mPrevFingerDiffY_jfieldId == IntPtr.Zero)
					mPrevFingerDiffY_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevFingerDiffY", "F");
				return JNIEnv.GetFloatField (Handle, mPrevFingerDiffY_jfieldId);
			}
			set {
				if (mPrevFingerDiffY_jfieldId == IntPtr.Zero)
					mPrevFingerDiffY_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevFingerDiffY", "F");
				try {
					JNIEnv.SetField (Handle, mPrevFingerDiffY_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/constructor[@name='TwoFingerGestureDetector' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"

		private static Delegate cb_getCurrentSpan;
		#pragma warning disable 0169

		/// <summary>
		/// Calls the Java method getCurrentSpan; the Register attribute ties it to
		/// GetGetCurrentSpanHandler so Java can reach a C# override.
		/// </summary>
		public virtual unsafe float CurrentSpan {
			[Register ("getCurrentSpan", "()F", "GetGetCurrentSpanHandler")]
			get {
				// The method ID is looked up once against class_ref and reused for virtual calls.
				if (id_getCurrentSpan == IntPtr.Zero)
					id_getCurrentSpan = JNIEnv.GetMethodID (class_ref, "getCurrentSpan", "()F");
				try {
					// When the object is exactly the bound type, a virtual call lets Java choose
					// the implementation. For a C# subclass the call is pinned to ThresholdClass's
					// own getCurrentSpan instead. A plain virtual call there would land back in
					// n_GetCurrentSpan and then in the C# override, which may be the caller.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getCurrentSpan);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentSpan", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds the callback delegate once and caches it, so repeated registration requests
		/// return the same delegate instance.
		/// </summary>
		static Delegate GetGetCurrentSpanHandler ()
		{
			if (cb_getCurrentSpan == null)
				cb_getCurrentSpan = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, float>) n_GetCurrentSpan);
			return cb_getCurrentSpan;
		}

		/// <summary>
		/// Entry point when Java calls getCurrentSpan. It finds the C# peer for the Java reference
		/// without taking ownership, then reads the virtual property so any C# override supplies
		/// the value.
		/// </summary>
		static float n_GetCurrentSpan (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentSpan;
		}
		#pragma warning restore 0169

		static IntPtr id_getCurrentSpan;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='getCurrentSpan' and count(parameter)=0]"
		private static Delegate cb_getFocusX;
		#pragma warning disable 0169

		/// <summary>
		/// Same dispatch pattern as CurrentSpan, for the Java method getFocusX.
		/// </summary>
		public virtual unsafe float FocusX {
			[Register ("getFocusX", "()F", "GetGetFocusXHandler")]
			get {
				if (id_getFocusX == IntPtr.Zero)
					id_getFocusX = JNIEnv.GetMethodID (class_ref, "getFocusX", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getFocusX);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocusX", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates and caches the delegate Java uses to reach n_GetFocusX.
		/// </summary>
		static Delegate GetGetFocusXHandler ()
		{
			if (cb_getFocusX == null)
				cb_getFocusX = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, float>) n_GetFocusX);
			return cb_getFocusX;
		}

		/// <summary>
		/// Java-to-C# entry for getFocusX; it returns the FocusX property of the resolved peer.
		/// </summary>
		static float n_GetFocusX (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FocusX;
		}
		#pragma warning restore 0169

		static IntPtr id_getFocusX;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='getFocusX' and count(parameter)=0]"
		private static Delegate cb_getFocusY;
		#pragma warning disable 0169

		/// <summary>
		/// Same dispatch pattern, for the Java method getFocusY.
		/// </summary>
		public virtual unsafe float FocusY {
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

		/// <summary>
		/// Creates and caches the delegate for n_GetFocusY.
		/// </summary>
		static Delegate GetGetFocusYHandler ()
		{
			if (cb_getFocusY == null)
				cb_getFocusY = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, float>) n_GetFocusY);
			return cb_getFocusY;
		}

		/// <summary>
		/// Java-to-C# entry for getFocusY.
		/// </summary>
		static float n_GetFocusY (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FocusY;
		}
		#pragma warning restore 0169

		static IntPtr id_getFocusY;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='getFocusY' and count(parameter)=0]"
		private static Delegate cb_getPreviousSpan;
		#pragma warning disable 0169

		/// <summary>
		/// Same dispatch pattern, for the Java method getPreviousSpan.
		/// </summary>
		public virtual unsafe float PreviousSpan {
			[Register ("getPreviousSpan", "()F", "GetGetPreviousSpanHandler")]
			get {
				if (id_getPreviousSpan == IntPtr.Zero)
					id_getPreviousSpan = JNIEnv.GetMethodID (class_ref, "getPreviousSpan", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getPreviousSpan);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreviousSpan", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates and caches the delegate for n_GetPreviousSpan.
		/// </summary>
		static Delegate GetGetPreviousSpanHandler ()
		{
			if (cb_getPreviousSpan == null)
				cb_getPreviousSpan = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, float>) n_GetPreviousSpan);
			return cb_getPreviousSpan;
		}

		/// <summary>
		/// Java-to-C# entry for getPreviousSpan.
		/// </summary>
		static float n_GetPreviousSpan (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PreviousSpan;
		}
		#pragma warning restore 0169

		static IntPtr id_getPreviousSpan;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='getPreviousSpan' and count(parameter)=0]"
		static IntPtr id_determineFocalPoint_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='determineFocalPoint' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		static IntPtr id_getRawX_Landroid_view_MotionEvent_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='getRawX' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='int']]"
		static IntPtr id_getRawY_Landroid_view_MotionEvent_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='getRawY' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='int']]"
		private static Delegate cb_isSloppyGesture_Landroid_view_MotionEvent_;
		#pragma warning disable 0169

		/// <summary>
		/// Returns the cached delegate through which Java reaches
		/// n_IsSloppyGesture_Landroid_view_MotionEvent_, creating it on the first request.
		/// </summary>
		static Delegate GetIsSloppyGesture_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_isSloppyGesture_Landroid_view_MotionEvent_ == null)
				cb_isSloppyGesture_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func <IntPtr, IntPtr, IntPtr, bool>) n_IsSloppyGesture_Landroid_view_MotionEvent_);
			return cb_isSloppyGesture_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java-to-C# entry for isSloppyGesture. Both the detector and the MotionEvent are wrapped
		/// with DoNotTransfer, so the Java side keeps ownership of the references it passed in.
		/// </summary>
		static bool n_IsSloppyGesture_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_evt)
		{
			global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector __this = global::Java.Lang.Object.GetObject<global::Mapbox.MultiTouch.GestureDetectors.TwoFingerGestureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent evt = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_evt, JniHandleOwnership.DoNotTransfer);
			// Calls the C# IsSloppyGesture, so a managed override decides the result Java
			// receives.
			bool __ret = __this.IsSloppyGesture (evt);
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_isSloppyGesture_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']/method[@name='isSloppyGesture' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"

		internal static IntPtr class_ref {
			// Looks up the Java class by its JNI name, reusing java_class_handle once it is set.
			// Every field and method ID in this class is resolved against this reference.
			get {
				return JNIEnv.FindClass ("com/almeros/android/multitouch/gesturedetectors/TwoFingerGestureDetector", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the dispatch checks which Java class to pin nonvirtual calls to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every getter; only an object whose runtime type is exactly
		/// TwoFingerGestureDetector takes the plain virtual call.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (TwoFingerGestureDetector); }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer states whether this
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected TwoFingerGestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}

namespace Mapbox.MultiTouch.GestureDetectors {
	// The base type is abstract and java might try to instantiate it.
	// Metadata.xml XPath class reference: path="/api/package[@name='com.almeros.android.multitouch.gesturedetectors']/class[@name='TwoFingerGestureDetector']"
	[global::Android.Runtime.Register ("com/almeros/android/multitouch/gesturedetectors/TwoFingerGestureDetector", DoNotGenerateAcw=true)]
	internal class TwoFingerGestureDetectorInvoker : TwoFingerGestureDetector {
		static IntPtr id_handleInProgressEvent_ILandroid_view_MotionEvent_;
		static IntPtr id_handleStartProgressEvent_ILandroid_view_MotionEvent_;

		/// <summary>
		/// Lets an existing Java handle be wrapped in a concrete C# object, since the base class
		/// cannot be instantiated.
		/// </summary>
		public TwoFingerGestureDetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returns the invoker's own type, so for an invoker GetType() == ThresholdType holds. Its
		/// getters then take the virtual CallFloatMethod path and reach whatever Java subclass
		/// actually implements the method.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (TwoFingerGestureDetectorInvoker); }
		}
	}
}
