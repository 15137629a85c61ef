// Stand-in for the rest of the map SDK's generated binding (the other half of the partial classes in
// src/): calls go through JNIEnv to the SDK's Java side (com.almeros...BaseGestureDetector), which no
// machine here has, so they return defaults.
using System;
using Android.Runtime;
using Android.Views;

namespace Mapbox.MultiTouch.GestureDetectors
{
	public abstract partial class BaseGestureDetector
	{
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouchEvent (MotionEvent evt)
		{
			if (id_onTouchEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_onTouchEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTouchEvent", "(Landroid/view/MotionEvent;)Z");
			IntPtr native_evt = JNIEnv.ToLocalJniHandle (evt);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_evt);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_onTouchEvent_Landroid_view_MotionEvent_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchEvent", "(Landroid/view/MotionEvent;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evt);
			}
		}

		[Register ("updateStateByEvent", "(Landroid/view/MotionEvent;)V", "GetUpdateStateByEvent_Landroid_view_MotionEvent_Handler")]
		protected virtual unsafe void UpdateStateByEvent (MotionEvent curr)
		{
			if (id_updateStateByEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_updateStateByEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "updateStateByEvent", "(Landroid/view/MotionEvent;)V");
			IntPtr native_curr = JNIEnv.ToLocalJniHandle (curr);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_curr);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_updateStateByEvent_Landroid_view_MotionEvent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateStateByEvent", "(Landroid/view/MotionEvent;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_curr);
			}
		}
	}

	internal partial class BaseGestureDetectorInvoker
	{
		// The Java object is of a concrete subclass; its implementation runs through a virtual call.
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
				JNIEnv.CallVoidMethod (Handle, id_handleInProgressEvent_ILandroid_view_MotionEvent_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evt);
			}
		}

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
				JNIEnv.CallVoidMethod (Handle, id_handleStartProgressEvent_ILandroid_view_MotionEvent_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_evt);
			}
		}
	}
}
