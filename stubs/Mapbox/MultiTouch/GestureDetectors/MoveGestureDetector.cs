// Stand-in for the rest of the map SDK's generated binding (the other half of the partial classes in
// src/): calls go through JNIEnv to the SDK's Java side (MoveGestureDetector and its listeners),
// which no machine here has, so they return defaults.
using System;
using Android.Runtime;
using Android.Views;

namespace Mapbox.MultiTouch.GestureDetectors
{
	public partial class MoveGestureDetector
	{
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

		internal partial class IOnMoveGestureListenerInvoker
		{
			[Register ("onMove", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z", "GetOnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler")]
			public unsafe bool OnMove (global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
			{
				if (id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == IntPtr.Zero)
					id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onMove", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_, __args);
			}

			[Register ("onMoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z", "GetOnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler")]
			public unsafe bool OnMoveBegin (global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
			{
				if (id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == IntPtr.Zero)
					id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onMoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_, __args);
			}

			[Register ("onMoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)V", "GetOnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler")]
			public unsafe void OnMoveEnd (global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
			{
				if (id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == IntPtr.Zero)
					id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onMoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_, __args);
			}
		}

		public partial class SimpleOnMoveGestureListener
		{
			[Register ("onMove", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z", "GetOnMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler")]
			public virtual unsafe bool OnMove (global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
			{
				if (id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == IntPtr.Zero)
					id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onMove", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_onMove_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMove", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z"), __args);
			}

			[Register ("onMoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z", "GetOnMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler")]
			public virtual unsafe bool OnMoveBegin (global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
			{
				if (id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == IntPtr.Zero)
					id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onMoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_onMoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)Z"), __args);
			}

			[Register ("onMoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)V", "GetOnMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_Handler")]
			public virtual unsafe void OnMoveEnd (global::Mapbox.MultiTouch.GestureDetectors.MoveGestureDetector detector)
			{
				if (id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ == IntPtr.Zero)
					id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onMoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onMoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_MoveGestureDetector_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/MoveGestureDetector;)V"), __args);
			}
		}
	}
}
