/*
 * Exposes five instance fields of the Java CustomLayer class to C# as read-write properties,
 * reading and writing them straight through JNI instead of through Java methods. Each property
 * resolves its field ID against the shared class reference on first use and caches that ID in a
 * static, so every instance shares one lookup. Four fields are 64-bit longs passed through
 * unchanged. The string field is converted between Java and managed strings, and its local
 * reference is released on both paths.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Mapbox.Layers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.mapboxsdk.layers']/class[@name='CustomLayer']"
	[global::Android.Runtime.Register ("com/mapbox/mapboxsdk/layers/CustomLayer", DoNotGenerateAcw=true)]
	public class CustomLayer : global::Java.Lang.Object {
		
		/// <summary>
		/// Cached JNI class handle, filled by FindClass on the first read of class_ref and reused
		/// afterwards by every instance and every field lookup.
		/// </summary>
		internal	static	IntPtr	java_class_handle;
		/// <summary>
		/// Every field ID below is resolved against this class, so a wrong slash-separated name
		/// breaks every property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mapbox/mapboxsdk/layers/CustomLayer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CustomLayer); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.layers']/class[@name='CustomLayer']/field[@name='mContext']"
		[Register ("mContext")]
		public long MContext {
			get {
				// "J" is the JNI signature for a Java long, so the Java field must be declared
				// long. The ID is looked up only while the static is still IntPtr.Zero, and the
				// getter and setter share it, so either one may run first.
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "J");
				// Reads the raw 64-bit value from the Java object behind Handle on every access.
				// Nothing is cached on the managed side, so a change made by Java shows up at
				// once.
				return JNIEnv.GetLongField(Handle, mContext_jfieldId);
			}
			set {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "J");
				try {
					JNIEnv.SetField (Handle, mContext_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr mContext_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.layers']/class[@name='CustomLayer']/field[@name='mDeinitializeFunction']"
		[Register ("mDeinitializeFunction")]
		public long MDeinitializeFunction {
			get {
				if (mDeinitializeFunction_jfieldId == IntPtr.Zero)
					mDeinitializeFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "mDeinitializeFunction", "J");
				return JNIEnv.GetLongField(Handle, mDeinitializeFunction_jfieldId);
			}
			set {
				if (mDeinitializeFunction_jfieldId == IntPtr.Zero)
					mDeinitializeFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "mDeinitializeFunction", "J");
				try {
					JNIEnv.SetField (Handle, mDeinitializeFunction_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr mDeinitializeFunction_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.layers']/class[@name='CustomLayer']/field[@name='mID']"
		[Register ("mID")]
		public string MID {
			get {
				if (mID_jfieldId == IntPtr.Zero)
					mID_jfieldId = JNIEnv.GetFieldID (class_ref, "mID", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mID_jfieldId);
				// GetObjectField yields a local reference. TransferLocalRef lets GetString release
				// it after copying the characters into a managed string.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mID_jfieldId == IntPtr.Zero)
					mID_jfieldId = JNIEnv.GetFieldID (class_ref, "mID", "Ljava/lang/String;");
				// NewString creates a Java string as a local reference. The finally block deletes
				// it after SetField, because from then on the Java field holds its own reference
				// to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.layers']/class[@name='CustomLayer']/field[@name='mInitializeFunction']"
		[Register ("mInitializeFunction")]
		public long MInitializeFunction {
			get {
				if (mInitializeFunction_jfieldId == IntPtr.Zero)
					mInitializeFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "mInitializeFunction", "J");
				return JNIEnv.GetLongField(Handle, mInitializeFunction_jfieldId);
			}
			set {
				if (mInitializeFunction_jfieldId == IntPtr.Zero)
					mInitializeFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "mInitializeFunction", "J");
				try {
					JNIEnv.SetField (Handle, mInitializeFunction_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr mInitializeFunction_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.mapboxsdk.layers']/class[@name='CustomLayer']/field[@name='mRenderFunction']"
		[Register ("mRenderFunction")]
		public long MRenderFunction {
			get {
				if (mRenderFunction_jfieldId == IntPtr.Zero)
					mRenderFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "mRenderFunction", "J");
				return JNIEnv.GetLongField(Handle, mRenderFunction_jfieldId);
			}
			set {
				if (mRenderFunction_jfieldId == IntPtr.Zero)
					mRenderFunction_jfieldId = JNIEnv.GetFieldID (class_ref, "mRenderFunction", "J");
				try {
					JNIEnv.SetField (Handle, mRenderFunction_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr mRenderFunction_jfieldId;

		static IntPtr id_ctor_Ljava_lang_String_JJJJ;

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected CustomLayer(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	} /* class CustomLayer */
} /* namespace Mapbox.Layers */
