/*
 * Wraps a Java class as a .NET type that can be subclassed: each instance holds a handle to a Java
 * object, created through JNI or adopted from an existing reference. The class reference is found
 * by name, with java_class_handle passed by reference to keep it, and ThresholdClass and
 * ThresholdType tell the base Java.Lang.Object which class and type these are.
 */
using System;
using Android.Runtime;

namespace Mapbox.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.utils']/class[@name='MathUtils']"
	[global::Android.Runtime.RegisterAttribute ("com/mapbox/mapboxsdk/utils/MathUtils", DoNotGenerateAcw=true)]
	public class MathUtils : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;

		static IntPtr id_ctor;

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe MathUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			try {
			// A .NET subclass is created from its own runtime type, so the new Java object is of
			// the class registered for that subclass and not of this one.
			if (GetType () != typeof (MathUtils)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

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
				return JNIEnv.FindClass ("com/mapbox/mapboxsdk/utils/MathUtils", ref java_class_handle);
			}
		}

		static IntPtr id_clamp_DDD;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.utils']/class[@name='MathUtils']/method[@name='clamp' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double']]"

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MathUtils); }
		}

		/// <summary>
		/// Lets subclasses wrap a Java object that already exists; transfer says what becomes of
		/// the reference.
		/// </summary>
		protected MathUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
