/*
 * Wraps a Java Icon object and exposes its bitmap and id as read-only properties. Each getter
 * resolves its JNI method ID on first use, caches it in a static field, then calls the Java method
 * on this object's Handle and converts the returned local reference into a managed Bitmap or
 * string.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Mapbox.Annotations
{
		[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/annotations/Icon", DoNotGenerateAcw=true)]
		public sealed class Icon : global::Java.Lang.Object {
			/// <summary>
			/// Zero until class_ref first runs; FindClass stores the class reference here through
			/// its ref parameter so later reads reuse it.
			/// </summary>
			internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mapbox/mapboxsdk/annotations/Icon", ref java_class_handle);
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Icon); }
		}

		/// <summary>
		/// Internal, so code outside the assembly never constructs an Icon directly; instances only
		/// wrap existing Java handles.
		/// </summary>
		internal Icon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static IntPtr id_getBitmap;
		static IntPtr id_getId;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.annotations']/class[@name='Icon']/method[@name='getBitmap' and count(parameter)=0]"
		public unsafe global::Android.Graphics.Bitmap Bitmap
		{
			[Register ("getBitmap", "()Landroid/graphics/Bitmap;", "GetGetBitmapHandler")]
			get {
				// Zero marks the method ID as not yet resolved; after the first call every read
				// reuses the cached ID.
				if (id_getBitmap == IntPtr.Zero)
					id_getBitmap = JNIEnv.GetMethodID (class_ref, "getBitmap", "()Landroid/graphics/Bitmap;");
				try {
					// TransferLocalRef hands the JNI local reference to the wrapper, which takes
					// ownership of it.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (Handle, id_getBitmap), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.mapboxsdk.annotations']/class[@name='Icon']/method[@name='getId' and count(parameter)=0]"
		public unsafe string Id
		{
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getId), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
