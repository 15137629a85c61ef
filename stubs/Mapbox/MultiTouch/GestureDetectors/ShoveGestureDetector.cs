// Stand-in for the rest of the map SDK's generated binding (the other half of the partial classes in
// src/): calls go through JNIEnv to the SDK's Java side (ShoveGestureDetector and its listeners),
// which no machine here has, so they return defaults.
using System;
using Android.Runtime;
using Android.Views;

namespace Mapbox.MultiTouch.GestureDetectors
{
	public partial class ShoveGestureDetector
	{
		internal partial class IOnShoveGestureListenerInvoker
		{
			[Register ("onShove", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z", "GetOnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler")]
			public unsafe bool OnShove (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				if (id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == IntPtr.Zero)
					id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onShove", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_, __args);
			}

			[Register ("onShoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z", "GetOnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler")]
			public unsafe bool OnShoveBegin (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				if (id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == IntPtr.Zero)
					id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onShoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_, __args);
			}

			[Register ("onShoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)V", "GetOnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler")]
			public unsafe void OnShoveEnd (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				if (id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == IntPtr.Zero)
					id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onShoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_, __args);
			}
		}

		public partial class SimpleOnShoveGestureListener
		{
			[Register ("onShove", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z", "GetOnShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler")]
			public virtual unsafe bool OnShove (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				if (id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == IntPtr.Zero)
					id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onShove", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_onShove_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onShove", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z"), __args);
			}

			[Register ("onShoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z", "GetOnShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler")]
			public virtual unsafe bool OnShoveBegin (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				if (id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == IntPtr.Zero)
					id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onShoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_onShoveBegin_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onShoveBegin", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)Z"), __args);
			}

			[Register ("onShoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)V", "GetOnShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_Handler")]
			public virtual unsafe void OnShoveEnd (global::Mapbox.MultiTouch.GestureDetectors.ShoveGestureDetector detector)
			{
				if (id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ == IntPtr.Zero)
					id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onShoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detector);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onShoveEnd_Lcom_almeros_android_multitouch_gesturedetectors_ShoveGestureDetector_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onShoveEnd", "(Lcom/almeros/android/multitouch/gesturedetectors/ShoveGestureDetector;)V"), __args);
			}
		}
	}
}
