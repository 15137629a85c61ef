// Stand-in for Mono.Android's JNI surface (Android.Runtime): no Java VM here; handles are zero and
// calls return defaults.
using System;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        // Classes, members and instances: no VM, so every handle and ID is zero.
        public static IntPtr FindClass(string classname) => IntPtr.Zero;

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            // FindClass always gives zero here, so the cache never fills and every call looks the
            // class up again; in Mono.Android the first call stores a global class reference that
            // later calls reuse.
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;
        public static string GetClassNameFromInstance(IntPtr jobject) => null;

        /// <summary>
        /// Every overload gives a zero handle and the Finish calls do nothing, so a wrapper built
        /// through them holds a zero Handle, where Mono.Android would create a Java instance and
        /// return its reference.
        /// </summary>
        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

        // References.
        public static IntPtr NewGlobalRef(IntPtr jobject) => IntPtr.Zero;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static IntPtr ToLocalJniHandle(IJavaObject value) => IntPtr.Zero;

        // Strings: a zero handle is Java's null.
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
        public static IntPtr NewString(string text) => IntPtr.Zero;

        // Instance method calls.
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
        /// <summary>Gives the raw jboolean (0 or 1), as the code that calls it compares with 0.</summary>
        public static byte CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) => 0f;
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => 0L;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;

        // Non-virtual calls (the Java base body, for managed subclasses).
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
        /// <summary>Gives the raw jboolean (0 or 1), as the code that calls it compares with 0.</summary>
        public static byte CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0f;
        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0L;
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;

        // Static calls.
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;

        // Fields.
        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => false;
        public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) => 0f;
        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) => 0L;
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }
    }

    /// <summary>One JNI argument (jvalue): a union of the primitive types and object handles.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JValue
    {
        /// <summary>
        /// Only bool, int and object-handle slots and constructors exist here; Mono.Android's
        /// JValue also carries byte, char, short, long, float and double.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)] bool z;
        [System.Runtime.InteropServices.FieldOffset(0)] int i;
        [System.Runtime.InteropServices.FieldOffset(0)] IntPtr l;

        public JValue(bool value) : this()
        {
            z = value;
        }

        public JValue(int value) : this()
        {
            i = value;
        }

        public JValue(IntPtr value) : this()
        {
            l = value;
        }

        public JValue(IJavaObject value) : this()
        {
            l = value == null ? IntPtr.Zero : value.Handle;
        }
    }

    /// <summary>Maps a managed type or member to its Java name and signature.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor |
                    AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>Wraps the delegates Java calls into; with no VM nothing calls them, so it returns the delegate itself.</summary>
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
