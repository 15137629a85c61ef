// Stand-in for the rest of the map SDK's generated binding (the other half of the partial class in
// src/): calls go through JNIEnv to the SDK's Java side (TwoFingerGestureDetector), which no machine
// here has, so they return defaults.
using System;
using Android.Runtime;
using Android.Views;

namespace Mapbox.MultiTouch.GestureDetectors
{
	public abstract partial class TwoFingerGestureDetector
	{
		[Register ("isSloppyGesture", "(Landroid/view/MotionEvent;)Z", "GetIsSloppyGesture_Landroid_view_MotionEvent_Handler")]
		protected virtual unsafe bool IsSloppyGesture (MotionEvent evt)
		{
			if (id_isSloppyGesture_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_isSloppyGesture_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "isSloppyGesture", "(Landroid/view/MotionEvent;)Z");
			IntPtr native_evt = JNIEnv.ToLocalJniHandle (evt);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_evt);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isSloppyGesture_Landroid_view_MotionEvent_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSloppyGesture", "(Landroid/view/MotionEvent;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evt);
			}
		}

		// The two progress handlers are abstract in Java; here they call the Java object's own
		// implementation, which the TwoFingerGestureDetectorInvoker in src/ relies on.
		static IntPtr id_handleInProgressEvent_ILandroid_view_MotionEvent_;
		[Register ("handleInProgressEvent", "(ILandroid/view/MotionEvent;)V", "GetHandleInProgressEvent_ILandroid_view_MotionEvent_Handler")]
		protected override unsafe void HandleInProgressEvent (int actionCode, MotionEvent evt)
		{
			if (id_handleInProgressEvent_ILandroid_view_MotionEvent_ == IntPtr.Zero)
				id_handleInProgressEvent_ILandroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "handleInProgressEvent", "(ILandroid/view/MotionEvent;)V");
			IntPtr native_evt = JNIEnv.ToLocalJniHandle (evt);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (actionCode);
				__args [1] = new JValue (native_evt);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_handleInProgressEvent_ILandroid_view_MotionEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleInProgressEvent", "(ILandroid/view/MotionEvent;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evt);
			}
		}

		static IntPtr id_handleStartProgressEvent_ILandroid_view_MotionEvent_;
		[Register ("handleStartProgressEvent", "(ILandroid/view/MotionEvent;)V", "GetHandleStartProgressEvent_ILandroid_view_MotionEvent_Handler")]
		protected override unsafe void HandleStartProgressEvent (int actionCode, MotionEvent evt)
		{
			if (id_handleStartProgressEvent_ILandroid_view_MotionEvent_ == IntPtr.Zero)
				id_handleStartProgressEvent_ILandroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "handleStartProgressEvent", "(ILandroid/view/MotionEvent;)V");
			IntPtr native_evt = JNIEnv.ToLocalJniHandle (evt);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (actionCode);
				__args [1] = new JValue (native_evt);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_handleStartProgressEvent_ILandroid_view_MotionEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleStartProgressEvent", "(ILandroid/view/MotionEvent;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evt);
			}
		}
	}
}
