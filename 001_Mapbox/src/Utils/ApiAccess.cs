/*
 * Wraps a Java class as a .NET type: each instance holds a handle to a Java object, which the
 * public constructor creates through JNI and the internal one adopts from an existing reference.
 * The class reference is found by name through JNIEnv.FindClass, with java_class_handle passed by
 * reference to keep it. ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java
 * class and .NET type this wrapper stands for.
 */
using System;
using Android.Runtime;

namespace Mapbox.Utils {
	[global::Android.Runtime.RegisterAttribute ("com/mapbox/mapboxsdk/utils/ApiAccess", DoNotGenerateAcw=true)]
	public sealed class ApiAccess : global::Java.Lang.Object {

		static IntPtr id_ctor;

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ApiAccess () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			try {
			if (GetType () != typeof (ApiAccess)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor's method ID is found on first use and kept in id_ctor for every
			// later instance.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mapbox/mapboxsdk/utils/ApiAccess", ref java_class_handle);
			}
		}

		static IntPtr id_getToken_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.utils']/class[@name='ApiAccess']/method[@name='getToken' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiAccess); }
		}
		internal static IntPtr java_class_handle;

		internal ApiAccess (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
